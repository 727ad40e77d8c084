namespace AlraLios.Enterprise.Desktop.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISProcessingExtension
	{
	}
	public interface ISProcessingExtensions
	{
	}
	public interface ISReportPrinterOptions
	{
	}
	public interface ISReportHyperlink
	{
	}
	public interface ISReportHyperlinkResolve
	{
	}
	public interface ISReportLogon
	{
	}
	public interface ISTablePrefix
	{
	}
	public interface IDocumentReader
	{
	}
	public interface ISExcelDataOnlyFormat
	{
	}
	public interface ISExcelFormat
	{
	}
	public interface ISLocales
	{
	}
	public interface ISPDFFormat
	{
	}
	public interface ISPlainTextFormat
	{
	}
	public interface ISReportAlert
	{
	}
	public interface ISReportGlobal
	{
	}
	public interface ISReportXMLItem
	{
	}
	public interface ISRichTextEditableFormat
	{
	}
	public interface ISRichTextFormat
	{
	}
	public interface ISTextFormatCharacterSeparated
	{
	}
	public interface ISTextFormatPaginated
	{
	}
	public interface ISTextFormatTabSeparated
	{
	}
	public interface ISWordFormat
	{
	}
	public interface ISPaginatedTextFormat
	{
	}
}
