/*
 * Identifies a report element by value band: -1 is invalid, 0 to 9 are field kinds and 100 to 117
 * are report objects, with 105 and 106 unused. 200 to 206 are sections and 1000 is a whole page.
 */
namespace AlraLios.Windows.Forms
{
	public enum ObjectType
	{
		Invalid =-1,
		Page = 1000,
		UnknownFieldDefType = 0,
		DatabaseField = 1,
		OlapDimensionField = 2,
		OlapDataField = 3,
		OlapCrossTabField = 4,
		FormulaField = 5,
		SummaryField = 6,
		SpecialVarField = 7,
		GroupNameField = 8,
		PromptingVarField = 9,
		Text = 100,
		OleObject = 101,
		Subreport = 102,
		Bitmap = 103,
		Blob = 104,
		GroupChart = 107,
		CrosstabChart = 108,
		DetailChart = 109,
		CrossTab = 110,
		Graphic = 111,
		OnDemandSubreport = 112,
		OlapChart = 113,
		GroupMap = 114,
		CrosstabMap = 115,
		DetailMap = 116,
		OlapMap = 117,
		GroupHeaderSection = 200,
		GroupFooterSection = 201,
		DetailSection = 202,
		ReportHeaderSection = 203,
		ReportFooterSection = 204,
		PageHeaderSection = 205,
		PageFooterSection = 206
	}
}
