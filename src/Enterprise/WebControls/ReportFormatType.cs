/*
 * Byte-backed public enum of report formats; EditableRichText is pinned to 11, so its value does
 * not follow TabSeparatedText at 9.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum ReportFormatType : byte
	{
		RaltaNix,
		AdobeAcrobat,
		CharacterSeparated,
		MicrosoftExcel,
		MicrosoftExcelData,
		MicrosoftWord,
		PaginatedText,
		PlainText,
		RichText,
        TabSeparatedText, 
        EditableRichText = 11
	}
}
