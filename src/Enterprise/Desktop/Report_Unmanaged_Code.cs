#if !BASIC_CODE_MSIL_STRIP
using ConcreteTypeATTR = System.Runtime.InteropServices.GuidAttribute;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Desktop . Internal 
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
     ceReportRightRefreshOnDemandReport = 0x0002003b, 
     ceReportRightExportReport = 0x0002003c, 
     ceReportRightPrintReport = 0x0002000f 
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
   }
#endif
