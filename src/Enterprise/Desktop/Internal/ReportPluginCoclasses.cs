/*
 * Declares one empty coclass interface for each native report class, and each derives from its
 * native interface. A wrapper's COM_CLASS getter can then return the coclass type while callers
 * reach every member through the base. No coclass adds a member, so changing what a coclass offers
 * means changing its base interface.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
    public interface DocumentReader : IDocumentReader {}
    /// <summary>
    /// ExcelDataOnlyFormat and ExcelFormat derive from different bases: the data-only one carries
    /// image, format and worksheet-function flags, while the other carries a page range and a
    /// page-break option.
    /// </summary>
    public interface ExcelDataOnlyFormat : ISExcelDataOnlyFormat {}
    public interface ExcelFormat : ISExcelFormat {}
    public interface Locales : ISLocales {}
    public interface PDFFormat : ISPDFFormat {}
    /// <summary>
    /// PaginatedTextFormat and TextFormatPaginated are separate types: the first one's base adds a
    /// page range, a charset and a form-feed option, while the second one's base holds only
    /// CharactersPerInch and LinesPerPage.
    /// </summary>
    public interface PaginatedTextFormat : ISPaginatedTextFormat {}
    public interface PlainTextFormat : ISPlainTextFormat {}
    public interface ProcessingExtension : ISProcessingExtension {}
    /// <summary>
    /// Its base returns ISProcessingExtension from both Add and the object-keyed indexer.
    /// </summary>
    public interface ProcessingExtensions : ISProcessingExtensions {}
    public interface Report : ISReport {}
    public interface ReportAlert : ISReportAlert {}
    public interface ReportAlerts : ISReportAlerts {}
    public interface ReportFormatOptions : ISReportFormatOptions {}
    public interface ReportGlobal : ISReportGlobal {}
    public interface ReportHyperlink : ISReportHyperlink {}
    public interface ReportHyperlinkResolve : ISReportHyperlinkResolve {}
    public interface ReportHyperlinkResolves : ISReportHyperlinkResolves {}
    public interface ReportHyperlinks : ISReportHyperlinks {}
    /// <summary>
    /// Its base hands out TableLocationPrefixes as ISTablePrefixes, the base of TablePrefixes
    /// below, and keeps the original and the Custom connection settings side by side.
    /// </summary>
    public interface ReportLogon : ISReportLogon {}
    public interface ReportLogons : ISReportLogons {}
    public interface ReportParameter : ISReportParameter {}
    public interface ReportParameterRangeValue : ISReportParameterRangeValue {}
    public interface ReportParameterValue : ISReportParameterValue {}
    public interface ReportParameterValues : ISReportParameterValues {}
    public interface ReportParameters : ISReportParameters {}
    public interface ReportPrinterOptions : ISReportPrinterOptions {}
    public interface ReportRefreshOptions : ISReportRefreshOptions {}
    public interface ReportXMLItem : ISReportXMLItem {}
    public interface ReportXSLTInfo : ISReportXSLTInfo {}
    public interface RichTextEditableFormat : ISRichTextEditableFormat {}
    public interface RichTextFormat : ISRichTextFormat {}
    public interface TablePrefix : ISTablePrefix {}
    public interface TablePrefixes : ISTablePrefixes {}
    public interface TextFormatCharacterSeparated : ISTextFormatCharacterSeparated {}
    public interface TextFormatPaginated : ISTextFormatPaginated {}
    public interface TextFormatTabSeparated : ISTextFormatTabSeparated {}
    public interface WordFormat : ISWordFormat {}
    public interface XMLFormat : ISXMLFormat {}
}
namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// C# merges this second block of the same namespace with the first, so this coclass is used
    /// like the others.
    /// </summary>
    public interface ReportParameterSingleValue : ISReportParameterSingleValue {}
}
