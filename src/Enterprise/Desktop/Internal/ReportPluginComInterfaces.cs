namespace AlraLios.Enterprise.Desktop.Internal
{
    // Native interfaces that the wrappers call; members as the wrappers use them.
    public interface ISProcessingExtension
    {
        // Members the wrappers call that the type library import left out.
        string Description { get; set; }
        string Name { get; }
        string Path { get; set; }
    }
    public interface ISProcessingExtensions
    {
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension Add(string name, string path, string description);
        int Count { get; }
        void Delete(object index);
        System.Collections.IEnumerator GetEnumerator();
        AlraLios.Enterprise.Desktop.Internal.ISProcessingExtension this[object p0] { get; }
    }
    public interface ISReportPrinterOptions
    {
        // Members the wrappers call that the type library import left out.
        bool AlwaysPrintToPDF { get; set; }
        int Copies { get; set; }
        bool Enabled { get; set; }
        bool FitHorizontalPages { get; set; }
        int FromPage { get; set; }
        bool LandscapeMode { get; set; }
        short PageHeight { get; set; }
        AlraLios.Enterprise.Desktop.CeReportLayout PageLayout { get; set; }
        AlraLios.Enterprise.Desktop.CePageSize PageSize { get; set; }
        short PageWidth { get; set; }
        bool PrintCenter { get; set; }
        AlraLios.Enterprise.Desktop.CePrintCollateType PrintCollationType { get; set; }
        string PrinterName { get; set; }
        int PrintScaleOption { get; set; }
        int ToPage { get; set; }
    }
    public interface ISReportHyperlink
    {
        // Members the wrappers call that the type library import left out.
        string HyperlinkString { get; }
        bool IsFormula { get; }
        object Type { get; }
    }
    public interface ISReportHyperlinkResolve
    {
        // Members the wrappers call that the type library import left out.
        string HyperlinkName { get; }
        bool IsCuid { get; }
        string ResolveID { get; }
    }
    public interface ISReportLogon
    {
        // Members the wrappers call that the type library import left out.
        int ConnectionInfoKind { get; }
        string CustomDatabaseDLLName { get; set; }
        string CustomDatabaseName { get; set; }
        string CustomPassword { get; set; }
        string CustomServerName { get; set; }
        AlraLios.Enterprise.Desktop.CeReportServerType CustomServerType { get; set; }
        string CustomUserName { get; set; }
        string DatabaseName { get; set; }
        bool DisplayOriginalDBConfiguration { get; }
        bool IsCustomizable { get; }
        bool OLAPDataSource { get; }
        string Password { get; set; }
        bool PromptOnDemandViewing { get; set; }
        AlraLios.Enterprise.Desktop.CeReportLogonMode ReportLogonMode { get; set; }
        string ServerName { get; set; }
        AlraLios.Enterprise.Desktop.CeReportServerType ServerType { get; }
        bool SSOEnabled { get; set; }
        string SubReportName { get; set; }
        AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes TableLocationPrefixes { get; }
        bool UseOriginalDataSource { get; set; }
        string UserName { get; set; }
    }
    public interface ISTablePrefix
    {
        // Members the wrappers call that the type library import left out.
        string MappedTablePrefix { get; set; }
        string TablePrefix { get; }
        bool UseMappedTablePrefix { get; set; }
    }
    public interface IDocumentReader
    {
        // Members the wrappers call that the type library import left out.
        void create(string bstrFileName);
        bool processUsingJavaEngine();
    }
    public interface ISExcelDataOnlyFormat
    {
        // Members the wrappers call that the type library import left out.
        short BaseAreaGroupNum { get; set; }
        AlraLios.Enterprise.Desktop.CeSectionType BaseAreaType { get; set; }
        double ConstColWidth { get; set; }
        bool ExportImage { get; set; }
        bool ExportPageHeader { get; set; }
        bool MaintainColAlignment { get; set; }
        bool MaintainRelativeObjPosition { get; set; }
        bool ShowGroupOutlines { get; set; }
        bool SimplifyPageHeader { get; set; }
        bool UseConstColWidth { get; set; }
        bool UseFormat { get; set; }
        bool UseWorksheetFunc { get; set; }
    }
    public interface ISExcelFormat
    {
        // Members the wrappers call that the type library import left out.
        short BaseAreaGroupNum { get; set; }
        AlraLios.Enterprise.Desktop.CeSectionType BaseAreaType { get; set; }
        double ConstColWidth { get; set; }
        bool ConvertDateToString { get; set; }
        bool CreatePageBreak { get; set; }
        int EndPageNumber { get; set; }
        bool ExportAllPages { get; set; }
        bool ExportPageHeader { get; set; }
        AlraLios.Enterprise.Desktop.CeReportHeaderFooterOption ExportPageHeaderFooter { get; set; }
        bool ExportShowGridlines { get; set; }
        bool HasColumnHeadings { get; set; }
        bool IsTabularFormat { get; set; }
        int StartPageNumber { get; set; }
        bool UseConstColWidth { get; set; }
    }
    public interface ISLocales
    {
        // Members the wrappers call that the type library import left out.
        void Add(string localeName);
        void Clear();
        object Count { get; }
        void Delete(object index);
        object GetEnumerator();
        object this[object p0] { get; }
    }
    public interface ISPDFFormat
    {
        // Members the wrappers call that the type library import left out.
        bool CreateBookmarksFromGroupTree { get; set; }
        int EndPageNumber { get; set; }
        bool ExportAllPages { get; set; }
        int StartPageNumber { get; set; }
    }
    public interface ISPlainTextFormat
    {
        // Members the wrappers call that the type library import left out.
        int CharactersPerInch { get; set; }
    }
    public interface ISReportAlert
    {
        // Members the wrappers call that the type library import left out.
        int AlertSetSize { get; set; }
        object Enabled { get; }
        object Name { get; }
        string ViewerURL { get; set; }
    }
    public interface ISReportGlobal
    {
        // Members the wrappers call that the type library import left out.
        string EmbeddedLinkURL { get; set; }
        object ProcessingExtensions { get; }
    }
    public interface ISReportXMLItem
    {
        // Members the wrappers call that the type library import left out.
        string XMLDescription { get; }
        string XMLFileExtension { get; }
        string XMLName { get; }
    }
    public interface ISRichTextEditableFormat
    {
        // Members the wrappers call that the type library import left out.
        int EndPageNumber { get; set; }
        bool ExportAllPages { get; set; }
        bool PageBreakAfterEachReportPage { get; set; }
        int StartPageNumber { get; set; }
    }
    public interface ISRichTextFormat
    {
        // Members the wrappers call that the type library import left out.
        int EndPageNumber { get; set; }
        bool ExportAllPages { get; set; }
        int StartPageNumber { get; set; }
    }
    public interface ISTextFormatCharacterSeparated
    {
        // Members the wrappers call that the type library import left out.
        string Delimiter { get; set; }
        AlraLios.Enterprise.Desktop.CeSVExportMode ExportMode { get; set; }
        AlraLios.Enterprise.Desktop.CeGroupSectionsOption GroupSectionsOption { get; set; }
        bool IsSameDate { get; set; }
        bool IsSameNumber { get; set; }
        string Quote { get; set; }
        AlraLios.Enterprise.Desktop.CeReportSectionsOption ReportSectionsOption { get; set; }
        string Separator { get; set; }
    }
    public interface ISTextFormatPaginated
    {
        // Members the wrappers call that the type library import left out.
        int CharactersPerInch { get; set; }
        int LinesPerPage { get; set; }
    }
    public interface ISTextFormatTabSeparated
    {
        // Members the wrappers call that the type library import left out.
        bool IsSameDate { get; set; }
        bool IsSameNumber { get; set; }
    }
    public interface ISWordFormat
    {
        // Members the wrappers call that the type library import left out.
        int EndPageNumber { get; set; }
        bool ExportAllPages { get; set; }
        int StartPageNumber { get; set; }
    }
    public interface ISPaginatedTextFormat
    {
        // Members the wrappers call that the type library import left out.
        int CharactersPerInch { get; set; }
        int EndPageNumber { get; set; }
        bool ExportAllPages { get; set; }
        AlraLios.Enterprise.Desktop.CeExportCharsetType ExportCharsetType { get; set; }
        bool InsertFormFeedCharacter { get; set; }
        int LinesPerInch { get; set; }
        int MinimumLinesPerPage { get; set; }
        AlraLios.Enterprise.Desktop.CePageAreaExportType PageAreaExportType { get; set; }
        int StartPageNumber { get; set; }
    }
}
