namespace AlraLios.Web.HtmlReportRender
{
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;

	#region Class ReportMobileRender
	/// <summary>
	/// Renders a report page with the parts render matching the output schema.
	/// </summary>
	public class ReportMobileRender : ReportPartsRender
	{
		// Constructor
		public ReportMobileRender() {}

		/// <summary>
		/// Only a PageObject is rendered; any other content produces no output.
		/// </summary>
		protected internal override void RenderContent(object reportContent, CrystalHtmlTextWriter writer)
		{
			if (reportContent is PageObject)
			{
				PageObject page = (PageObject)reportContent;
				PartsRender partsRender;
				// The parts renderer is chosen by output schema: WML and compact HTML get their
				// own renderers, and every other schema uses the default PartsRender.
				if (OutputSchema == HtmlOutputSchema.Wml)
					partsRender = new WmlPartsRender();
				else if (OutputSchema == HtmlOutputSchema.Chtml)
					partsRender = new ChtmlPartsRender();
				else
					partsRender = new PartsRender();
				partsRender.Render(page, this, writer);
			}
		}
	}//End of Class ReportMobileRender
	#endregion //Class ReportMobileRender

}//End of namespace
