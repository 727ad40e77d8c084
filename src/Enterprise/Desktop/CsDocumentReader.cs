#if !BASIC_CODE_MSIL_STRIP
using System;
using ConcreteTypeATTR = System.Runtime.InteropServices.GuidAttribute;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop.Internal;

#pragma warning disable 1591

namespace AlraLios.Enterprise.Desktop
  {
   public partial class DocumentReader : MarshalByRefObject, IDisposable, IDocumentReader
     {
     private AlraLios.Enterprise.Desktop.Internal.IDocumentReader m_Impl;

     internal DocumentReader(Internal.IDocumentReader impl)
       {
       m_Impl = impl;
       }

     internal IDocumentReader Interface
       {
       get
         {
         IntPtr p = Marshal.GetIUnknownForObject(m_Impl);
         object o = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(p, m_Impl.GetType()) : m_Impl);
         Marshal.Release(p);
         return new DocumentReader((Internal.IDocumentReader) o);
         }
       }

     public DocumentReader(AlraLios.Enterprise.Desktop.IDocumentReader impl)
       {
       Internal.IDocumentReader src = ((DocumentReader) impl).COM_INTERFACE;
       // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
       if(src != null && Marshal.IsComObject(src))
         {
         IntPtr unk = Marshal.GetIUnknownForObject(src);
         src = (Internal.IDocumentReader) Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
         Marshal.Release(unk);
         }
       m_Impl = src;
       }

     ~DocumentReader()
       {
       Dispose();
       }

     public virtual void Dispose()
       {
       if(m_Impl != null)
         {
         if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
         m_Impl = null;
         }
       GC.SuppressFinalize(this);
       }

     public AlraLios.Enterprise.Desktop.Internal.DocumentReader COM_CLASS
       {
       get
         {
         return (Internal.DocumentReader) m_Impl;
         }
       }

     public AlraLios.Enterprise.Desktop.Internal.IDocumentReader COM_INTERFACE
       {
       get
         {
         return m_Impl;
         }
       }

     public void create(string bstrFileName)
       {
       if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
       m_Impl.create(bstrFileName);
       GC.KeepAlive(m_Impl);
       }

     public bool processUsingJavaEngine()
       {
       if(m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
       bool ret__ = m_Impl.processUsingJavaEngine();
       GC.KeepAlive(m_Impl);
       return ret__;
       }

     }

   }

namespace AlraLios.Enterprise.Desktop
  {
   public enum CeExportCharsetType 
     {
     ceExportCharsetTypeUTF8 = 0x00000000, 
     ceExportCharsetTypeUTF16LE = 0x00000001, 
     ceExportCharsetTypeUTF16BE = 0x00000002 
     }

   public enum CeGroupSectionsOption 
     {
     ceGroupSectionsExport = 0x00000000, 
     ceGroupSectionsExportIsolated = 0x00000001, 
     ceGroupSectionsDoNotExport = 0x00000002 
     }

   public enum CeHyperlinkType 
     {
     ceHTWebSite = 0x00000000, 
     ceHTEmail = 0x00000001, 
     ceHTHtml = 0x00000002, 
     ceHTRaltaNix = 0x00000003, 
     ceHTWebSiteFieldValue = 0x00000004, 
     ceHTEmailFieldValue = 0x00000005, 
     ceHTUndefined = 0x00000006, 
     ceHTDrillDown = 0x00000007, 
     ceHTReportObject = 0x00000008, 
     ceHTReserved = 0x00000009, 
     ceHTDisabled = 0x0000000a, 
     ceHTReportObjectAbsolute = 0x0000000b, 
     ceHTReportObjectRelative = 0x0000000c 
     }

   public enum CePageAreaExportType 
     {
     cePageAreaExportTypeAsInReport = 0x00000000, 
     cePageAreaExportTypeOncePerReport = 0x00000001, 
     cePageAreaExportTypeDoNotExport = 0x00000002 
     }

   public enum CePageSize 
     {
     ceCustomPageSize = 0x00000000, 
     cePageSizeLetter = 0x00000001, 
     cePageSizeLegal = 0x00000005, 
     cePageSizeA4 = 0x00000009, 
     cePageSizeA5 = 0x0000000b, 
     cePageSizeB5 = 0x0000000d 
     }

   public enum CeParameterPickListSortMethod 
     {
     cePickLSortNoSort = 0x00000000, 
     cePickLSortAlphanumericAscending = 0x00000001, 
     cePickLSortAlphanumericDescending = 0x00000002, 
     cePickLSortNumericAscending = 0x00000003, 
     cePickLSortNumericDescending = 0x00000004 
     }

   public enum CePrintCollateType 
     {
     cePrintCollateTypeUncollated = 0x00000000, 
     cePrintCollateTypeCollated = 0x00000001, 
     cePrintCollateTypeDefault = 0x00000002 
     }

   public enum CeProcType 
     {
     ceProcTypeOutProc = 0x00000000, 
     ceProcTypeInProc = 0x00000001, 
     ceProcTypeOutProcAsUserFromThreadToken = 0x00000002, 
     ceProcTypeRemoteServerCommit = 0x00000003, 
     ceProcTypeRemoteClientCommit = 0x00000004 
     }

   public enum CeReportCustomActions 
     {
     ACTION_ID_REPORT_REFRESH_PROPERTIES = 0x00000064 
     }

   public enum CeReportEngineType 
     {
     ceEngineTypeJRC = 0x00000000, 
     ceEngineTypeCRPE = 0x00000001 
     }

   public enum CeReportFormat 
     {
     ceFormatRaltaNix = 0x00000000, 
     ceFormatExcel = 0x00000001, 
     ceFormatWord = 0x00000002, 
     ceFormatPDF = 0x00000003, 
     ceFormatRTF = 0x00000004, 
     ceFormatTextPlain = 0x00000005, 
     ceFormatTextPaginated = 0x00000006, 
     ceFormatTextTabSeparated = 0x00000007, 
     ceFormatTextCharacterSeparated = 0x00000008, 
     ceFormatExcelDataOnly = 0x00000009, 
     ceFormatTextTabSeparatedText = 0x0000000a, 
     ceFormatRTFEditable = 0x0000000b, 
     ceFormatMHTML = 0x0000000c, 
     ceFormatXML = 0x0000000d, 
     ceFormatPaginatedTxt = 0x0000000e, 
     ceFormatPaginatedTtx = 0x0000000f, 
     ceFormatXLSX = 0x00000010, 
     ceFormatRPTR = 0x00000011, 
     ceFormatUserDefined = 0x000003e8 
     }

   public enum CeReportHeaderFooterOption 
     {
     ceReportHeaderFooterNone = 0x00000000, 
     ceReportHeaderFooterOnce = 0x00000001, 
     ceReportHeaderFooterForEachPage = 0x00000002 
     }

   public enum CeReportLayout 
     {
     ceReportFileSettings = 0x00000000, 
     ceDefaultPrinterSettings = 0x00000001, 
     ceNoPrinterSettings = 0x00000002, 
     ceSpecifiedPrinterSettings = 0x00000003, 
     ceCustomSettings = 0x00000004 
     }

   public enum CeReportLogonMode 
     {
     ceLogonModePromptUser = 0x00000000, 
     ceLogonModeUseSpecifiedLogon = 0x00000001, 
     ceLogonModeUseSSO = 0x00000002, 
     ceLogonModeUseUserCredentials = 0x00000003 
     }

   public enum CeReportRefreshOption 
     {
     ceRefreshTitle = 0x00000000, 
     ceRefreshDescription = 0x00000001, 
     ceRefreshPromptValues = 0x00000002, 
     ceRefreshRecordFormula = 0x00000003, 
     ceRefreshGroupFormula = 0x00000004, 
     ceRefreshDefaultLogon = 0x00000005, 
     ceRefreshPrinterOptions = 0x00000006, 
     ceRefreshTranslation = 0x00000007, 
     ceRefreshKeyword = 0x00000008, 
     ceRefreshAll = unchecked((int)0xffffffff) 
     }

   public enum CeReportRights 
     {
     ceReportRightRefreshOnDemandReport = 0x0002003B, 
     ceReportRightExportReport = 0x0002003C, 
     ceReportRightPrintReport = 0x0002000F 
     }

   public enum CeReportSectionsOption 
     {
     ceReportSectionsExport = 0x00000000, 
     ceReportSectionsExportIsolated = 0x00000001, 
     ceReportSectionsDoNotExport = 0x00000002 
     }

   public enum CeReportServerType 
     {
     ceServerTypeInvalid = 0x00000000, 
     ceServerTypeODBC = 0x00000001, 
     ceServerTypeOracle = 0x00000002, 
     ceServerTypeDB2 = 0x00000003, 
     ceServerTypeSybase = 0x00000004, 
     ceServerTypeInformix = 0x00000005, 
     ceServerTypeUserSpecified = 0x000003e8 
     }

   public enum CeReportVariableValueType 
     {
     ceRVNumber = 0x00000000, 
     ceRVCurrency = 0x00000001, 
     ceRVBoolean = 0x00000002, 
     ceRVDate = 0x00000003, 
     ceRVTime = 0x00000004, 
     ceRVDateTime = 0x00000005, 
     ceRVString = 0x00000006 
     }

   public enum CeSectionType 
     {
     ceReportHeader = 0x00000001, 
     cePageHeader = 0x00000002, 
     ceGroupHeader = 0x00000003, 
     ceDetail = 0x00000004, 
     ceGroupFooter = 0x00000005, 
     cePageFooter = 0x00000007, 
     ceReportFooter = 0x00000008, 
     ceWholeReport = 0x000000ff 
     }

   public enum CeSVExportMode 
     {
     ceSVExportModeLegacy = 0x00000000, 
     ceSVExportModeStandard = 0x00000001 
     }

   public interface IDocumentReader
     {
     void create(string bstrFileName);

     bool processUsingJavaEngine();

     }

   public interface ISExcelDataOnlyFormat
     {
     CeSectionType BaseAreaType { get; set; }

     short BaseAreaGroupNum { get; set; }

     double ConstColWidth { get; set; }

     bool ExportPageHeader { get; set; }

     bool SimplifyPageHeader { get; set; }

     bool UseWorksheetFunc { get; set; }

     bool ExportImage { get; set; }

     bool UseFormat { get; set; }

     bool MaintainColAlignment { get; set; }

     bool MaintainRelativeObjPosition { get; set; }

     bool ShowGroupOutlines { get; set; }

     bool UseConstColWidth { get; set; }

     }

   public interface ISExcelFormat
     {
     bool HasColumnHeadings { get; set; }

     bool UseConstColWidth { get; set; }

     double ConstColWidth { get; set; }

     bool IsTabularFormat { get; set; }

     CeSectionType BaseAreaType { get; set; }

     short BaseAreaGroupNum { get; set; }

     bool CreatePageBreak { get; set; }

     bool ConvertDateToString { get; set; }

     bool ExportPageHeader { get; set; }

     bool ExportAllPages { get; set; }

     int StartPageNumber { get; set; }

     int EndPageNumber { get; set; }

     CeReportHeaderFooterOption ExportPageHeaderFooter { get; set; }

     bool ExportShowGridlines { get; set; }

     }

   public interface ISLocales
     {
     string this [ object index ] { get; }

     void Add( string localeName );

     void Delete( object index );

     void Clear();

     int Count { get; }

     }

   public interface ISPDFFormat
     {
     bool ExportAllPages { get; set; }

     int StartPageNumber { get; set; }

     int EndPageNumber { get; set; }

     bool CreateBookmarksFromGroupTree { get; set; }

     }

   public interface ISPaginatedTextFormat
     {
     CePageAreaExportType PageAreaExportType { get; set; }

     int MinimumLinesPerPage { get; set; }

     int CharactersPerInch { get; set; }

     int LinesPerInch { get; set; }

     CeExportCharsetType ExportCharsetType { get; set; }

     bool InsertFormFeedCharacter { get; set; }

     bool ExportAllPages { get; set; }

     int StartPageNumber { get; set; }

     int EndPageNumber { get; set; }

     }

   public interface ISPlainTextFormat
     {
     int CharactersPerInch { get; set; }

     }

   public interface ISProcessingExtension
     {
     string Path { get; set; }

     string Description { get; set; }

     string Name { get; }

     }

   public interface ISProcessingExtensions
     {
     AlraLios.Enterprise.Desktop.ProcessingExtension this [ object index ] { get; }

     AlraLios.Enterprise.Desktop.ProcessingExtension Add( string name, string path, string description );

     AlraLios.Enterprise.Desktop.ProcessingExtension Add( string name, string path );

     AlraLios.Enterprise.Desktop.ProcessingExtension Add( string name );

     void Delete( object index );

     int Count { get; }

     }

   public interface ISReportAlert
     {
     string ViewerURL { get; set; }

     int AlertSetSize { get; set; }

     string Name { get; }

     bool Enabled { get; }

     }

   public interface ISReportFormatOptions
     {
     CeReportFormat Format { get; set; }

     bool UseOptionsInReportFile { get; set; }

     void SetExtraObject( object extraObject );

     void SetObjects( InfoObject pInfoObj, Properties pProps, int llocale );

     AlraLios.Enterprise.Desktop.ExcelFormat ExcelFormat { get; }

     AlraLios.Enterprise.Desktop.TextFormatCharacterSeparated TextFormatCharacterSeparated { get; }

     AlraLios.Enterprise.Desktop.TextFormatTabSeparated TextFormatTabSeparated { get; }

     AlraLios.Enterprise.Desktop.TextFormatPaginated TextFormatPaginated { get; }

     AlraLios.Enterprise.Desktop.ExcelDataOnlyFormat ExcelDataOnlyFormat { get; }

     AlraLios.Enterprise.Desktop.WordFormat WordFormat { get; }

     AlraLios.Enterprise.Desktop.PDFFormat PDFFormat { get; }

     AlraLios.Enterprise.Desktop.RichTextFormat RichTextFormat { get; }

     AlraLios.Enterprise.Desktop.PlainTextFormat PlainTextFormat { get; }

     AlraLios.Enterprise.Desktop.RichTextEditableFormat RichTextEditableFormat { get; }

     AlraLios.Enterprise.Desktop.XMLFormat GetXMLFormat( InfoObject pInfoObj );

     AlraLios.Enterprise.Desktop.PaginatedTextFormat PaginatedTextFormat { get; }

     }

   public interface ISReportGlobal
     {
     string EmbeddedLinkURL { get; set; }

     AlraLios.Enterprise.Desktop.ProcessingExtensions ProcessingExtensions { get; }

     }

   public interface ISReportHyperlink
     {
     string HyperlinkString { get; }

     CeHyperlinkType Type { get; }

     bool IsFormula { get; }

     }

   public interface ISReportHyperlinkResolve
     {
     string HyperlinkName { get; }

     string ResolveID { get; }

     bool IsCuid { get; }

     }

   public interface ISReportHyperlinkResolves
     {
     AlraLios.Enterprise.Desktop.ReportHyperlinkResolve this [ object index ] { get; }

     AlraLios.Enterprise.Desktop.ReportHyperlinkResolve Add( string hyperlinkName, string resolveID, bool isCuid );

     void Merge( AlraLios.Enterprise.Desktop.ReportHyperlinkResolves pHyperlinkResolves );

     void Delete( object index );

     int Count { get; }

     }

   public interface ISReportHyperlinks
     {
     AlraLios.Enterprise.Desktop.ReportHyperlink this [ object index ] { get; }

     int Count { get; }

     }

   public interface ISReportLogon
     {
     string ServerName { get; set; }

     string DatabaseName { get; set; }

     string UserName { get; set; }

     string Password { get; set; }

     string SubReportName { get; set; }

     bool PromptOnDemandViewing { get; set; }

     string CustomServerName { get; set; }

     string CustomDatabaseName { get; set; }

     string CustomUserName { get; set; }

     string CustomPassword { get; set; }

     CeReportServerType CustomServerType { get; set; }

     string CustomDatabaseDLLName { get; set; }

     bool UseOriginalDataSource { get; set; }

     bool SSOEnabled { get; set; }

     CeReportLogonMode ReportLogonMode { get; set; }

     CeReportServerType ServerType { get; }

     bool OLAPDataSource { get; }

     AlraLios.Enterprise.Desktop.TablePrefixes TableLocationPrefixes { get; }

     bool IsCustomizable { get; }

     int ConnectionInfoKind { get; }

     bool DisplayOriginalDBConfiguration { get; }

     }

   public interface ISReportLogons
     {
     AlraLios.Enterprise.Desktop.ReportLogon this [ object index ] { get; }

     int Count { get; }

     }

   public interface ISReportParameter
     {
     bool PromptOnDemandViewing { get; set; }

     bool EnableShowDescriptionOnly { get; }

     CeReportVariableValueType ValueType { get; }

     string ParameterName { get; }

     string Prompt { get; }

     bool IsDefaultValueSet { get; }

     string ReportName { get; }

     bool IsCurrentValueSet { get; }

     bool EnableRangeLimit { get; }

     object MinimumValue { get; }

     object MaximumValue { get; }

     string EditMask { get; }

     bool DisallowEditing { get; }

     AlraLios.Enterprise.Desktop.ReportParameterValues DefaultValues { get; }

     AlraLios.Enterprise.Desktop.ReportParameterValues CurrentValues { get; }

     bool EnableNullValue { get; }

     bool EnableMultipleValues { get; }

     bool PartOfGroup { get; }

     short GroupNumber { get; }

     bool EnableExclusiveGroup { get; }

     bool SupportsDiscreteValues { get; }

     bool SupportsRangeValues { get; }

     string ValueDisplayString { get; }

     bool EnableSortBasedOnDesc { get; }

     bool InUse { get; }

     object DynamicCascadePromptData { get; }

     bool HasDynamicCascadePrompt { get; }

     string DynamicCascadePromptGroupID { get; }

     bool IsOptional { get; }

     bool IsDataParameter { get; }

     }

   public interface ISReportParameterRangeValue
     {
     bool IncludesUpperBound { get; set; }

     bool IncludesLowerBound { get; set; }

     bool HasNoUpperBound { get; set; }

     bool HasNoLowerBound { get; set; }

     }

   public interface ISReportParameterSingleValue
     {
     string Value { get; set; }

     string Description { get; set; }

     bool ShowDescriptionOnly { get; set; }

     }

   public interface ISReportParameterValue
     {
     bool IsNull { get; set; }

     string MakeDisplayString();

     string MakeDisplayStringLocale( int lCID );

     bool IsSingleValue { get; }

     bool IsRangeValue { get; }

     }

   public interface ISReportParameterValues
     {
     AlraLios.Enterprise.Desktop.ReportParameterValue this [ object index ] { get; }

     void Add( AlraLios.Enterprise.Desktop.ReportParameterValue pParameterValue );

     void Delete( int lIndex );

     void Clear();

     bool IsNoValue { get; set; }

     int Count { get; }

     }

   public interface ISReportParameters
     {
     AlraLios.Enterprise.Desktop.ReportParameter this [ object index ] { get; }

     int Count { get; }

     }

   public interface ISReportPrinterOptions
     {
     bool Enabled { get; set; }

     string PrinterName { get; set; }

     int Copies { get; set; }

     int FromPage { get; set; }

     int ToPage { get; set; }

     CeReportLayout PageLayout { get; set; }

     bool LandscapeMode { get; set; }

     CePageSize PageSize { get; set; }

     short PageWidth { get; set; }

     short PageHeight { get; set; }

     CePrintCollateType PrintCollationType { get; set; }

     int PrintScaleOption { get; set; }

     bool PrintCenter { get; set; }

     bool FitHorizontalPages { get; set; }

     bool AlwaysPrintToPDF { get; set; }

     }

   public interface ISReportRefreshOptions
     {
     void AddOption( CeReportRefreshOption option );

     void RemoveOption( CeReportRefreshOption option );

     bool GetOptionEnabled( CeReportRefreshOption option );

     }

   public interface ISReportXMLItem
     {
     string XMLName { get; }

     string XMLDescription { get; }

     string XMLFileExtension { get; }

     }

   public interface ISReportXSLTInfo
     {
     AlraLios.Enterprise.Desktop.ReportXMLItem this [ object index ] { get; }

     int Count { get; }

     }

   public interface ISRichTextEditableFormat
     {
     bool ExportAllPages { get; set; }

     int StartPageNumber { get; set; }

     int EndPageNumber { get; set; }

     bool PageBreakAfterEachReportPage { get; set; }

     }

   public interface ISRichTextFormat
     {
     bool ExportAllPages { get; set; }

     int StartPageNumber { get; set; }

     int EndPageNumber { get; set; }

     }

   public interface ISTablePrefix
     {
     string MappedTablePrefix { get; set; }

     bool UseMappedTablePrefix { get; set; }

     string Name { get; }

     }

   public interface ISTablePrefixes
     {
     AlraLios.Enterprise.Desktop.TablePrefix this [ object index ] { get; }

     int Count { get; }

     }

   public interface ISTextFormatCharacterSeparated
     {
     string Quote { get; set; }

     string Separator { get; set; }

     bool IsSameNumber { get; set; }

     bool IsSameDate { get; set; }

     CeSVExportMode ExportMode { get; set; }

     CeReportSectionsOption ReportSectionsOption { get; set; }

     CeGroupSectionsOption GroupSectionsOption { get; set; }

     string Delimiter { get; set; }

     }

   public interface ISTextFormatPaginated
     {
     int LinesPerPage { get; set; }

     int CharactersPerInch { get; set; }

     }

   public interface ISTextFormatTabSeparated
     {
     bool IsSameNumber { get; set; }

     bool IsSameDate { get; set; }

     }

   public interface ISWordFormat
     {
     bool ExportAllPages { get; set; }

     int StartPageNumber { get; set; }

     int EndPageNumber { get; set; }

     }

   public interface ISXMLFormat
     {
     int ExportSelection { get; set; }

     void SetSavedExportSelection();

     string GetMIMETypeFromFileExtension( string sFileExtenstion );

     }

   }

#pragma warning restore 1591

#endif
