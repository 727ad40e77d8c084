using System;
using System.Globalization;
using System.Collections;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{	
	 /// <summary>
	/// CRViewerSys is used to lazy load the resources in a particular culture;
	/// resource managers are cached per culture, so satellite dlls are loaded
	/// per culture on demand...
	/// </summary>
	internal class CRViewerSys 
	{
		/// <summary>
		/// The resources embedded in this assembly. They are used for a culture that has no
		/// satellite, and for any name a satellite lacks.
		/// </summary>
		private ResourceManager resources;
		
		/// <summary>
		/// Constructor
		/// </summary>
		private CRViewerSys()
		{
			// Lookup the assembly manfiest resource
			resources = new ResourceManager( "AlraLios.Windows.Forms.CRViewerSys" , GetType().Module.Assembly);
		}  		

		/// <summary>
		/// Load the shared default CRViewerSys instance.
		/// </summary>
		private static CRViewerSys GetLoader()
		{
			// Double-checked creation. The outer test avoids taking the lock once the instance
			// exists. The inner test ensures that two threads racing here build only one instance.
			if (loader == null)
				{
					lock (writerLock)
					{
						if (loader == null)
						{
						
							// Raised only while the default instance is being built. The finally
							// block lowers it again even when the constructor throws.
							loading = true;
							try
							{
								loader = new CRViewerSys();
							}
							finally
							{
								loading = false;	  						
							}
						}
					}
				}
			// If the constructor throws, the exception reaches the caller and loader stays null,
			// so the next call tries again.
			return loader;
			
		}
		
		/// <summary>
		/// Each constant's value is the resource name looked up in the resource files. Renaming a
		/// constant is harmless, but changing its value breaks the lookup unless every resource
		/// file changes with it.
		/// </summary>
		internal const string ID_HELP_ABOUT = "ID_HELP_ABOUT";
		internal const string ID_VIEW_GROUPTREE = "ID_VIEW_GROUPTREE";
		internal const string ID_VIEW_INTERACTIVE_PARAMS = "ID_VIEW_INTERACTIVE_PARAMS";
		internal const string ID_SEARCH = "ID_SEARCH";
		internal const string ID_GOTOPAGE = "ID_GOTOPAGE";
		internal const string ID_FIRSTPAGE = "ID_FIRSTPAGE";
		internal const string ID_PREVPAGE = "ID_PREVPAGE";
		internal const string ID_NEXTPAGE = "ID_NEXTPAGE";
		internal const string ID_LASTPAGE = "ID_LASTPAGE";
		internal const string ID_PAGENUMBER = "ID_PAGENUMBER";
		internal const string ID_VIEW_TOOLBAR = "ID_VIEW_TOOLBAR";
		internal const string ID_PRINT = "ID_PRINT";
		internal const string ID_SELECTEXPERT = "ID_SELECTEXPERT";
		internal const string ID_COPY = "ID_COPY";
		internal const string ID_CLOSE = "ID_CLOSE";
		internal const string ID_STOP = "ID_STOP";
		internal const string ID_REFRESH = "ID_REFRESH";
		internal const string ID_EXPORT = "ID_EXPORT";
		internal const string ID_SEARCH_EXPERT = "ID_SEARCH_EXPERT";
		internal const string ID_ZOOM = "ID_ZOOM";
		internal const string ID_ZOOMING = "ID_ZOOMING";
		internal const string ID_SELECTION_COPY = "ID_SELECTION_COPY";
		internal const string ID_OF = "ID_OF";
		internal const string ID_EDIT_REPORT_SOURCE = "ID_EDIT_REPORT_SOURCE";
		internal const string ID_ENTER_REPORT_SOURCE = "ID_ENTER_REPORT_SOURCE";
		internal const string ID_EDIT = "ID_EDIT";
		internal const string ID_NONE = "ID_NONE";
		internal const string ID_BROWSE = "ID_BROWSE";
		internal const string ID_OPEN_REPORT_DIALOG_TITLE = "ID_OPEN_REPORT_DIALOG_TITLE";
		internal const string ID_OPEN_REPORT_DIALOG_FILTER = "ID_OPEN_REPORT_DIALOG_FILTER";
		internal const string IDC_ZOOMCOMBO = "IDC_ZOOMCOMBO";
		internal const string IDC_SEARCHCOMBO = "IDC_SEARCHCOMBO";
		internal const string IDC_PROGRESSBAR = "IDC_PROGRESSBAR";
		internal const string IDC_PAGENUMBER = "IDC_PAGENUMBER";
		internal const string IDC_GROUPTREE = "IDC_GROUPTREE";
		internal const string IDC_VALUE_OR_BOOLEAN_LABEL = "IDC_VALUE_OR_BOOLEAN_LABEL";
		internal const string IDC_PARAMETERFIELDS_LABEL = "IDC_PARAMETERFIELDS_LABEL";
		internal const string IDC_END_OF_RANGE_LABEL = "IDC_END_OF_RANGE_LABEL";
		internal const string IDC_START_OF_RANGE_LABEL = "IDC_START_OF_RANGE_LABEL";
		internal const string IDC_END_LABEL = "IDC_END_LABEL";
		internal const string IDC_START_LABEL = "IDC_START_LABEL";
		internal const string IDC_VALUE_START_LABEL = "IDC_VALUE_START_LABEL";
		internal const string IDC_CHECK_NULLVALUE = "IDC_CHECK_NULLVALUE";
		internal const string IDC_DELETE_VALUE = "IDC_DELETE_VALUE";
		internal const string IDCANCEL = "IDCANCEL";
		internal const string IDOK = "IDOK";
		internal const string IDC_ADD_VALUE_OR_BOOLEAN = "IDC_ADD_VALUE_OR_BOOLEAN";
		internal const string IDC_ADD_RANGE_VALUES = "IDC_ADD_RANGE_VALUES";
		internal const string IDC_NO_UPPER_BOUND = "IDC_NO_UPPER_BOUND";
		internal const string IDC_NO_LOWER_BOUND = "IDC_NO_LOWER_BOUND";
		internal const string IDC_PICKDEFAULTS = "IDC_PICKDEFAULTS";
		internal const string IDC_FINDWHAT_LABEL = "IDC_FINDWHAT_LABEL";
		internal const string IDC_FINDNEXT = "IDC_FINDNEXT";
		internal const string IDC_PAGENUMBER_LABEL = "IDC_PAGENUMBER_LABEL";
		internal const string IDC_ZOOMING_LABEL = "IDC_ZOOMING_LABEL";
		internal const string IDS_RALTANIX = "IDS_RALTANIX";
		internal const string IDS_MSG_TITLE = "IDS_MSG_TITLE";
		internal const string IDS_PREVIEW = "IDS_PREVIEW";
		internal const string IDS_LOADING = "IDS_LOADING";
		internal const string IDS_PAGE_WIDTH = "IDS_PAGE_WIDTH";
		internal const string IDS_WHOLE_PAGE = "IDS_WHOLE_PAGE";
		internal const string IDS_CUSTOMIZE = "IDS_CUSTOMIZE";
		internal const string IDS_DRILLDOWN = "IDS_DRILLDOWN";
		internal const string IDS_TEXT = "IDS_TEXT";
		internal const string IDS_FIELD = "IDS_FIELD";
		internal const string IDS_MSG_STRINGNOTFOUND = "IDS_MSG_STRINGNOTFOUND";
		internal const string IDS_MSG_COULDNOTSTARTPRINTJOB = "IDS_MSG_COULDNOTSTARTPRINTJOB";
		internal const string IDS_ERR_BUSY = "IDS_ERR_BUSY";
		internal const string IDS_ERR_INDEX_RANGE = "IDS_ERR_INDEX_RANGE";
		internal const string IDS_ERR_GROUP_INFO = "IDS_ERR_GROUP_INFO";
		internal const string IDS_EXPORT_UNAVAILABLE = "IDS_EXPORT_UNAVAILABLE";
		internal const string IDS_NEXT = "IDS_NEXT";
		internal const string IDS_FINISH = "IDS_FINISH";
		internal const string IDS_MSG_NO_RPT_NAME = "IDS_MSG_NO_RPT_NAME";
		internal const string IDS_PAGEN_SYMBOL = "IDS_PAGEN_SYMBOL";
		internal const string IDS_ERR_LOAD_EXPORT = "IDS_ERR_LOAD_EXPORT";
		internal const string IDS_ERR_EXPORT_FAILED = "IDS_ERR_EXPORT_FAILED";
		internal const string IDS_EXPORT_COMPLETED = "IDS_EXPORT_COMPLETED";
		internal const string IDS_CONTENTS = "IDS_CONTENTS";
		internal const string IDS_ORIENTATION_MSG = "IDS_ORIENTATION_MSG";
		internal const string IDS_USER_ID_PROMPT = "IDS_USER_ID_PROMPT";
		internal const string IDS_PROMPT_TEXT = "IDS_PROMPT_TEXT";
		internal const string IDS_DB_LOGON_PROMPT = "IDS_DB_LOGON_PROMPT";
		internal const string IDS_CANCEL_PROMPT_MSG = "IDS_CANCEL_PROMPT_MSG";
		internal const string IDS_DB_LOGON_FOR_SUB = "IDS_DB_LOGON_FOR_SUB";
		internal const string IDS_PROMPT_MSG = "IDS_PROMPT_MSG";
		internal const string IDS_DEL_DRILL = "IDS_DEL_DRILL";
		internal const string IDS_NUMBER = "IDS_NUMBER";
		internal const string IDS_CURRENCY = "IDS_CURRENCY";
		internal const string IDS_DATE = "IDS_DATE";
		internal const string IDS_TIME = "IDS_TIME";
		internal const string IDS_BOOLEAN = "IDS_BOOLEAN";
		internal const string IDS_DATETIME = "IDS_DATETIME";
		internal const string IDS_MEMO = "IDS_MEMO";
		internal const string IDS_STRING = "IDS_STRING";
		internal const string IDS_MAP = "IDS_MAP";
		internal const string IDS_TEXTOBJECT = "IDS_TEXTOBJECT";
		internal const string IDS_CROSSTAB = "IDS_CROSSTAB";
		internal const string IDS_CHART = "IDS_CHART";
		internal const string IDS_BLOB = "IDS_BLOB";
		internal const string IDS_INPLACE_SUBREPORT = "IDS_INPLACE_SUBREPORT";
		internal const string IDS_OLEOBJECT = "IDS_OLEOBJECT";
		internal const string IDS_SECTION = "IDS_SECTION";
		internal const string IDS_OLAP_GRID = "IDS_OLAP_GRID";
		internal const string IDS_GROUP_HEADER = "IDS_GROUP_HEADER";
		internal const string IDS_GROUP_FOOTER = "IDS_GROUP_FOOTER";
		internal const string IDS_REPORT_HEADER = "IDS_REPORT_HEADER";
		internal const string IDS_REPORT_FOOTER = "IDS_REPORT_FOOTER";
		internal const string IDS_PAGE_HEADER = "IDS_PAGE_HEADER";
		internal const string IDS_PAGE_FOOTER = "IDS_PAGE_FOOTER";
		internal const string IDS_DETAIL = "IDS_DETAIL";
		internal const string IDS_FREEZE_PANE = "IDS_FREEZE_PANE";
		internal const string IDS_UNFREEZE_PANE = "IDS_UNFREEZE_PANE";
		internal const string IDS_PROMPTPARAM_DLGTITLE = "IDS_PROMPTPARAM_DLGTITLE";
		internal const string IDS_ENTERSEARCHSTRING = "IDS_ENTERSEARCHSTRING";
		internal const string IDS_FINISH_SEARCHING = "IDS_FINISH_SEARCHING";
		internal const string IDS_ENTERPAGENUMBER = "IDS_ENTERPAGENUMBER";
		internal const string IDS_ENTERZOOMFACTOR = "IDS_ENTERZOOMFACTOR";
		internal const string IDS_MAIN_REPORT = "IDS_MAIN_REPORT";
		internal const string IDS_FILEFILTER_RPT = "IDS_FILEFILTER_RPT";
		internal const string IDS_FILEFILTER_DOC = "IDS_FILEFILTER_DOC";
		internal const string IDS_FILEFILTER_XLS = "IDS_FILEFILTER_XLS";
		internal const string IDS_FILEFILTER_RECORD_XLS = "IDS_FILEFILTER_RECORD_XLS";
		internal const string IDS_FILEFILTER_RTF = "IDS_FILEFILTER_RTF";
		internal const string IDS_FILEFILTER_PDF = "IDS_FILEFILTER_PDF";
		internal const string IDS_FILEFILTER_CSV = "IDS_FILEFILTER_CSV";
		internal const string IDS_FILEFILTER_HTML32 = "IDS_FILEFILTER_HTML32";
		internal const string IDS_FILEFILTER_HTML40 = "IDS_FILEFILTER_HTML40";
		internal const string IDS_FILEFILTER_EDITABLERTF = "IDS_FILEFILTER_EDITABLERTF";
		internal const string IDS_FILEFILTER_XML = "IDS_FILEFILTER_XML";
		internal const string IDS_FILEFILTER_RPTR = "IDS_FILEFILTER_RPTR";
		internal const string IDS_FILEFILTER_RECORD_XLSX = "IDS_FILEFILTER_RECORD_XLSX";
		internal const string IDS_DRILL_DOWN = "IDS_DRILL_DOWN";
		internal const string IDS_REPORTOBJECT = "IDS_REPORTOBJECT";
		internal const string IDS_TRY_AGAIN = "IDS_TRY_AGAIN";
		internal const string IDS_LOGON_FAILED = "IDS_LOGON_FAILED";
		internal const string IDS_MISSING_PARAMETERFIELD_CURRENTVALUE = "IDS_MISSING_PARAMETERFIELD_CURRENTVALUE";
		internal const string IDS_CURRENT_PAGENUMBER = "IDS_CURRENT_PAGENUMBER";
		internal const string IDS_TOTAL_PAGENUMBER = "IDS_TOTAL_PAGENUMBER";
		internal const string IDS_ZOOM_FACTOR = "IDS_ZOOM_FACTOR";
		internal const string IDS_ZOOM_FACTOR_DEFAULT = "IDS_ZOOM_FACTOR_DEFAULT";
		
		// Document Manager    
		internal const string IDS_EXCEPTION_DOCUMENTMANAGER_INITDOCUMENTMANAGER = "IDS_EXCEPTION_DOCUMENTMANAGER_INITDOCUMENTMANAGER";
		internal const string IDS_EXCEPTION_DOCUMENTMANAGER_ADDREPORT = "IDS_EXCEPTION_DOCUMENTMANAGER_ADDREPORT";
		
		// Main Report Document
		internal const string IDS_EXCEPTION_MAINREPORTDOCUMENT_GETPAGE = "IDS_EXCEPTION_MAINREPORTDOCUMENT_GETPAGE";
		internal const string IDS_EXCEPTION_MAINREPORTDOCUMENT_GETGROUPTREEFROMENGINE = "IDS_EXCEPTION_MAINREPORTDOCUMENT_GETGROUPTREEFROMENGINE";
		internal const string IDS_EXCEPTION_MAINREPORTDOCUMENT_GETLASTPAGENUMBERFROMENGINE = "IDS_EXCEPTION_MAINREPORTDOCUMENT_GETLASTPAGENUMBERFROMENGINE";
		internal const string IDS_EXCEPTION_MAINREPORTDOCUMENT_REFRESH = "IDS_EXCEPTION_MAINREPORTDOCUMENT_REFRESH";
		internal const string IDS_EXCEPTION_MAINREPORTDOCUMENT_GETGROUPINFOFORDRILLONGRAPH = "IDS_EXCEPTION_MAINREPORTDOCUMENT_GETGROUPINFOFORDRILLONGRAPH";
		
		// Report Document
		internal const string IDS_EXCEPTION_REPORTDOCUMENT_GETDRILLDOWNDOCUMENT = "IDS_EXCEPTION_REPORTDOCUMENT_GETDRILLDOWNDOCUMENT";
		
		// Report Document Base
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_GETLASTPAGENUMBER = "IDS_EXCEPTION_REPORTDOCUMENTBASE_GETLASTPAGENUMBER";
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_GETPAGE = "IDS_EXCEPTION_REPORTDOCUMENTBASE_GETPAGE";
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_DRILLDOWNGRAPH = "IDS_EXCEPTION_REPORTDOCUMENTBASE_DRILLDOWNGRAPH";
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_GETGROUPTREE = "IDS_EXCEPTION_REPORTDOCUMENTBASE_GETGROUPTREE";
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_FINDGROUP = "IDS_EXCEPTION_REPORTDOCUMENTBASE_FINDGROUP";
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_FINDTEXT = "IDS_EXCEPTION_REPORTDOCUMENTBASE_FINDTEXT";
		internal const string IDS_EXCEPTION_REPORTDOCUMENTBASE_EXPORT = "IDS_EXCEPTION_REPORTDOCUMENTBASE_EXPORT";

		// ReportGroupTree
		internal const string IDS_EXCEPTION_REPORTGROUPTREE_INITREPORTGROUPTREE = "IDS_EXCEPTION_REPORTGROUPTREE_INITREPORTGROUPTREE";
		
		// Tooltip
		internal const string IDS_EXCEPTION_TOOLTIPCAPTIONDUPLICATE = "IDS_EXCEPTION_TOOLTIPCAPTIONDUPLICATE";

		// Toolbar
		internal const string IDS_EXCEPTION_TOOLBARBASE_INDEXOUTOFRANGE = "IDS_EXCEPTION_TOOLBARBASE_INDEXOUTOFRANGE";
		internal const string IDS_EXCEPTION_TOOLBARBASE_INVALIDTOOLTIP = "IDS_EXCEPTION_TOOLBARBASE_INVALIDTOOLTIP";
		
		internal const string IDS_EXCEPTION_NULL_HOST = "IDS_EXCEPTION_NULL_HOST";
		internal const string IDS_EXCEPTION_NULL_EXTENSIBILITYSERVICE = "IDS_EXCEPTION_NULL_EXTENSIBILITYSERVICE";
		internal const string IDS_EXCEPTION_NULL_PROJECT = "IDS_EXCEPTION_NULL_PROJECT";

		internal const string IDS_EXCEPTION_REFRESH_DISABLED = "IDS_EXCEPTION_REFRESH_DISABLED";

		//properties resource identifiers
		internal const string IDS_DISPLAY_GROUPTREE_DESCRIPTION = "IDS_DISPLAY_GROUPTREE_DESCRIPTION";
		internal const string IDS_DISPLAY_TOOLBAR_DESCRIPTION = "IDS_DISPLAY_TOOLBAR_DESCRIPTION";
		internal const string IDS_ENBALE_STATUSBAR_DESCRIPTION = "IDS_ENBALE_STATUSBAR_DESCRIPTION";
		internal const string IDS_REPORT_NAME_DESCRIPTION = "IDS_REPORT_NAME_DESCRIPTION";
		internal const string IDS_REPORT_SOURCE_DESCRIPTION = "IDS_REPORT_SOURCE_DESCRIPTION";
		internal const string IDS_DISPLAY_BACKGROUNDEDGE_DESCRIPTION = "IDS_DISPLAY_BACKGROUNDEDGE_DESCRIPTION";
		internal const string IDS_SELECTION_FORMULA_DESCRIPTION = "IDS_SELECTION_FORMULA_DESCRIPTION";
		internal const string IDS_VIEWTIME_SELECTION_FORMULA_DESCRIPTION = "IDS_VIEWTIME_SELECTION_FORMULA_DESCRIPTION";
		internal const string IDS_SHOW_PAGENAVIGATEBUTTONS_DESCRIPTION = "IDS_SHOW_PAGENAVIGATEBUTTONS_DESCRIPTION";
		internal const string IDS_SHOW_GOTOPAGEBUTTON_DESCRIPTION = "IDS_SHOW_GOTOPAGEBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_CLOSEBUTTON_DESCRIPTION = "IDS_SHOW_CLOSEBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_PRINTBUTTON_DESCRIPTION = "IDS_SHOW_PRINTBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_REFRESHBUTTON_DESCRIPTION = "IDS_SHOW_REFRESHBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_EXPORTBUTTON_DESCRIPTION = "IDS_SHOW_EXPORTBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_GROUPTREEBUTTON_DESCRIPTION = "IDS_SHOW_GROUPTREEBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_PARAMPANELBUTTON_DESCRIPTION = "IDS_SHOW_PARAMPANELBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_ZOOMBUTTON_DESCRIPTION = "IDS_SHOW_ZOOMBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_TEXTSEARCHBUTTON_DESCRIPTION = "IDS_SHOW_TEXTSEARCHBUTTON_DESCRIPTION";
		internal const string IDS_SHOW_COPYBUTTON_DESCRIPTION = "IDS_SHOW_COPYBUTTON_DESCRIPTION";
		internal const string IDS_ENABLE_DRILLDOWN_DESCRIPTION = "IDS_ENABLE_DRILLDOWN_DESCRIPTION";
		internal const string IDS_ENABLE_TOOLTIP_DESCRIPTION = "IDS_ENABLE_TOOLTIP_DESCRIPTION";
		internal const string IDS_ENABLE_REFRESH_DESCRIPTION = "IDS_ENABLE_REFRESH_DESCRIPTION";
		internal const string IDS_TOOLPANEL_VIEW_DESCRIPTION = "IDS_TOOLPANEL_VIEW_DESCRIPTION";
		internal const string IDS_TOOLPANEL_WIDTH_DESCRIPTION = "IDS_TOOLPANEL_WIDTH_DESCRIPTION";
		internal const string IDS_REUSE_PARAMETER_VALUES_ON_REFRESH_DESCRIPTION = "IDS_REUSE_PARAMETER_VALUES_ON_REFRESH_DESCRIPTION";

		// RaltaNixViewer Event Descriptions

		internal const string ID_OnPageNavigateDescr		=  "ID_OnPageNavigateDescr";
		internal const string ID_OnSearchDescr				=  "ID_OnSearchDescr";
		internal const string ID_OnSubreportDrillDownDescr	=  "ID_OnSubreportDrillDownDescr"; 
		internal const string ID_OnRefreshDescr				=  "ID_OnRefreshDescr";
		internal const string ID_OnZoomDescr				=  "ID_OnZoomDescr";
		internal const string ID_OnDrillDescr				=  "ID_OnDrillDescr";
		internal const string ID_OnHandleExceptionDescr		=  "ID_OnHandleExceptionDescr";

		//shared
		internal const string IDS_LOGINDLG_TITLE = "IDS_LOGINDLG_TITLE";
		internal const string IDS_HELP = "IDS_HELP";
		internal const string IDS_BACK = "IDS_BACK";
		internal const string IDS_CANCEL = "IDS_CANCEL";
		internal const string IDS_USEINTEGRATEDSECURITYCHECKBOX = "IDS_USEINTEGRATEDSECURITYCHECKBOX";
		internal const string IDS_REPORTNAMELABEL = "IDS_REPORTNAMELABEL";
		internal const string IDS_MAINREPORTLABEL = "IDS_MAINREPORTLABEL";
		internal const string IDS_TABLENAMELABEL = "IDS_TABLENAMELABEL";
		internal const string IDS_SERVERNAME = "IDS_SERVERNAME";
		internal const string IDS_DATABASENAME = "IDS_DATABASENAME";
		internal const string IDS_LOGINID = "IDS_LOGINID";
		internal const string IDS_PWD = "IDS_PWD";
		internal const string IDS_PASSWORDCHAR = "IDS_PASSWORDCHAR";
		internal const string IDS_PROMPTPARAM_DLGTITLE2 = "IDS_PROMPTPARAM_DLGTITLE2";

		//parameter types
		internal const string IDS_SINGLE_DISCRETE_EDIT = "IDS_SINGLE_DISCRETE_EDIT";
		internal const string IDS_SINGLE_DISCRETE_PICK = "IDS_SINGLE_DISCRETE_PICK";
		internal const string IDS_SINGLE_DISCRETE_EDIT_AND_PICK = "IDS_SINGLE_DISCRETE_EDIT_AND_PICK";
		internal const string IDS_SINGLE_RANGE_EDIT = "IDS_SINGLE_RANGE_EDIT";
		internal const string IDS_SINGLE_RANGE_PICK = "IDS_SINGLE_RANGE_PICK";
		internal const string IDS_SINGLE_RANGE_EDIT_AND_PICK = "IDS_SINGLE_RANGE_EDIT_AND_PICK";
		internal const string IDS_MULTIPLE_DISCRETE_EDIT = "IDS_MULTIPLE_DISCRETE_EDIT";
		internal const string IDS_MULTIPLE_DISCRETE_PICK = "IDS_MULTIPLE_DISCRETE_PICK";
		internal const string IDS_MULTIPLE_DISCRETE_EDIT_AND_PICK = "IDS_MULTIPLE_DISCRETE_EDIT_AND_PICK";
		internal const string IDS_MULTIPLE_RANGE_EDIT = "IDS_MULTIPLE_RANGE_EDIT";
		internal const string IDS_MULTIPLE_RANGE_PICK = "IDS_MULTIPLE_RANGE_PICK";
		internal const string IDS_MULTIPLE_RANGE_EDIT_AND_PICK = "IDS_MULTIPLE_RANGE_EDIT_AND_PICK";
		internal const string IDS_MULTIPLE_BOTH_EDIT = "IDS_MULTIPLE_BOTH_EDIT";
		internal const string IDS_MULTIPLE_BOTH_PICK = "IDS_MULTIPLE_BOTH_PICK";
		internal const string IDS_MULTIPLE_BOTH_EDIT_AND_PICK = "IDS_MULTIPLE_BOTH_EDIT_AND_PICK";
		internal const string IDS_PROMPT_RANGE = "IDS_PROMPT_RANGE";
		internal const string IDS_PROMPT_RANGE_STRING = "IDS_PROMPT_RANGE_STRING";
		internal const string IDS_PROMPT_RANGE2 = "IDS_PROMPT_RANGE2";
		internal const string IDS_PROMPT_RANGE_STRING2 = "IDS_PROMPT_RANGE_STRING2";

		internal const string IDS_OK = "IDS_OK";
		internal const string IDC_INCLUDE_LOWER_BOUND = "IDC_INCLUDE_LOWER_BOUND";
		internal const string IDC_INCLUDE_UPPER_BOUND = "IDC_INCLUDE_UPPER_BOUND";
		internal const string IDC_RANGE_LABEL = "IDC_RANGE_LABEL";
		internal const string IDS_AND_LABEL = "IDS_AND_LABEL";
		internal const string IDC_LABEL_VALUES = "IDC_LABEL_VALUES";

		//type display
		internal const string IDS_PT_NUMBER = "IDS_PT_NUMBER";
		internal const string IDS_PT_CURRENCY = "IDS_PT_CURRENCY";
		internal const string IDS_PT_BOOLEAN = "IDS_PT_BOOLEAN";
		internal const string IDS_PT_DATE = "IDS_PT_DATE";
		internal const string IDS_PT_STRING = "IDS_PT_STRING";
		internal const string IDS_PT_DATETIME = "IDS_PT_DATETIME";
		internal const string IDS_PT_TIME = "IDS_PT_TIME";

		//error messages
		internal const string IDS_ERROR_PARAMETER_TYPE = "IDS_ERROR_PARAMETER_TYPE";
		internal const string IDS_ERROR_PARAMETER_RANGE = "IDS_ERROR_PARAMETER_RANGE";
		internal const string IDS_ERROR_EMPTY_REPORT_NAME = "IDS_ERROR_EMPTY_REPORT_NAME";
		internal const string IDS_ERROR_PARAMETER_GREATER_THAN_MAX = "IDS_ERROR_PARAMETER_GREATER_THAN_MAX";
		internal const string IDS_ERROR_PARAMETER_LESS_THAN_MIN = "IDS_ERROR_PARAMETER_LESS_THAN_MIN";
		internal const string IDS_ERROR_INVALID_DATA_SOURCE = "IDS_ERROR_INVALID_DATA_SOURCE";

		internal const string IDS_SORT_SHORTCUT = "IDS_SORT_SHORTCUT";

		//IntereactiveParameters
		internal const string IDS_INTERACTIVE_PARAMETER_DATAFETCHING = "IDS_INTERACTIVE_PARAMETER_DATAFETCHING";
		internal const string IDS_INTERACTIVE_PARAMETER_DIRTY = "IDS_INTERACTIVE_PARAMETER_DIRTY";
		internal const string IDS_INTERACTIVE_PARAMETER_READONLY = "IDS_INTERACTIVE_PARAMETER_READONLY";
		internal const string IDS_INTERACTIVE_PARAMETER_DATETIMEPICKER = "IDS_INTERACTIVE_PARAMETER_DATETIMEPICKER";
		internal const string IDS_INTERACTIVE_PARAMETER_ADD = "IDS_INTERACTIVE_PARAMETER_ADD";
		internal const string IDS_INTERACTIVE_PARAMETERS_RUN = "IDS_INTERACTIVE_PARAMETERS_RUN";
		internal const string IDS_INTERACTIVE_PARAMETERS_ADV = "IDS_INTERACTIVE_PARAMETERS_ADV";
		internal const string IDS_INTERACTIVE_PARAMETERS_DEL = "IDS_INTERACTIVE_PARAMETERS_DEL";
		internal const string IDS_INTERACTIVE_PARAMETERS_CLICK_HERE_FOR_MORE_ITEMS = "IDS_INTERACTIVE_PARAMETERS_CLICK_HERE_FOR_MORE_ITEMS";
		internal const string IDS_INTERACTIVE_PARAMETERS_STRING_MAX = "IDS_INTERACTIVE_PARAMETERS_STRING_MAX";
		internal const string IDS_INTERACTIVE_PARAMETERS_STRING_MIN = "IDS_INTERACTIVE_PARAMETERS_STRING_MIN";
		internal const string IDS_INTERACTIVE_PARAMETERS_BETWEEN = "IDS_INTERACTIVE_PARAMETERS_BETWEEN";
		internal const string IDS_INTERACTIVE_PARAMETERS_GREATER_THAN = "IDS_INTERACTIVE_PARAMETERS_GREATER_THAN";
		internal const string IDS_INTERACTIVE_PARAMETERS_LESS_THAN = "IDS_INTERACTIVE_PARAMETERS_LESS_THAN";
		internal const string IDS_INTERACTIVE_PARAMETERS_NOVALUE = "IDS_INTERACTIVE_PARAMETERS_NOVALUE";
		internal const string IDS_INTERACTIVE_PARAMETERS_DUPLICATEVALUE = "IDS_INTERACTIVE_PARAMETERS_DUPLICATEVALUE";

		internal const string IDS_PRINTDIALOG_LAYOUT_PROPERTY_PAGE_TITLE = "IDS_PRINTDIALOG_LAYOUT_PROPERTY_PAGE_TITLE";
		internal const string IDS_PRINTDIALOG_LAYOUT_REPORT_PAGE_SIZE = "IDS_PRINTDIALOG_LAYOUT_REPORT_PAGE_SIZE";
		internal const string IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER = "IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER";
		internal const string IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER_SIZE = "IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER_SIZE";
		internal const string IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER_SOURCE = "IDS_PRINTDIALOG_LAYOUT_PRINTER_PAPER_SOURCE";
		internal const string IDS_PRINTDIALOG_LAYOUT_OPTIONS = "IDS_PRINTDIALOG_LAYOUT_OPTIONS";
		internal const string IDS_PRINTDIALOG_LAYOUT_OPTIONS_CENTER_THE_PAGE = "IDS_PRINTDIALOG_LAYOUT_OPTIONS_CENTER_THE_PAGE";
		internal const string IDS_PRINTDIALOG_LAYOUT_OPTIONS_FIT_HORIZONTAL = "IDS_PRINTDIALOG_LAYOUT_OPTIONS_FIT_HORIZONTAL";
		internal const string IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING = "IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING";
		internal const string IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING_DO_NOT_SCALE = "IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING_DO_NOT_SCALE";
		internal const string IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING_SCALE = "IDS_PRINTDIALOG_LAYOUT_PAGE_SCALING_SCALE";

		//FlashOCX resource
		internal const string IDS_NOTFOUNDFLASHOCX	            = "IDS_NOTFOUNDFLASHOCX";
		//Parameter TrayPanel
		internal const string IDS_PARAMETERATTRIBUTS_NOTAVAILABLE		= "IDS_PARAMETERATTRIBUTS_NOTAVAILABLE";

		//wait info
		internal const string IDS_WAITING_NOTIFYTEXT						= "IDS_WAITING_NOTIFYTEXT";

		//ParamTitle
		internal const string IDS_PARAMTITLE_COLLAPSEBUTTON         = "IDS_PARAMTITLE_COLLAPSEBUTTON";

        // Zoom menu contents
        internal const string IDS_ZOOMMENU_ITEM1OF11                = "IDS_ZOOMMENU_ITEM1OF11";
        internal const string IDS_ZOOMMENU_ITEM2OF11                = "IDS_ZOOMMENU_ITEM2OF11";
        internal const string IDS_ZOOMMENU_ITEM3OF11                = "IDS_ZOOMMENU_ITEM3OF11";
        internal const string IDS_ZOOMMENU_ITEM4OF11                = "IDS_ZOOMMENU_ITEM4OF11";
        internal const string IDS_ZOOMMENU_ITEM5OF11                = "IDS_ZOOMMENU_ITEM5OF11";
        internal const string IDS_ZOOMMENU_ITEM6OF11                = "IDS_ZOOMMENU_ITEM6OF11";
        internal const string IDS_ZOOMMENU_ITEM7OF11                = "IDS_ZOOMMENU_ITEM7OF11";
        internal const string IDS_ZOOMMENU_ITEM8OF11                = "IDS_ZOOMMENU_ITEM8OF11";
        internal const string IDS_ZOOMMENU_ITEM9OF11                = "IDS_ZOOMMENU_ITEM9OF11";
        internal const string IDS_ZOOMMENU_ITEM10OF11               = "IDS_ZOOMMENU_ITEM10OF11";
        internal const string IDS_ZOOMMENU_ITEM11OF11               = "IDS_ZOOMMENU_ITEM11OF11";

		// PrintMode
		internal const string IDS_PRINT_MODE						= "IDS_PRINT_MODE";
		
		internal const string IDS_INITIAL_FOCUS_DESCRIPTION     = "IDS_INITIAL_FOCUS_DESCRIPTION";
		internal const string IDS_INITIAL_FOCUS_SECTIONINDEX_DESCRIPTION     = "IDS_INITIAL_FOCUS_SECTIONINDEX_DESCRIPTION";
		internal const string IDS_INITIAL_FOCUS_OBJECTINDEX_DESCRIPTION      = "IDS_INITIAL_FOCUS_OBJECTINDEX_DESCRIPTION";

		private static bool loading = false;		
		
		/// <summary>
		/// Synchronization barrier for writing shared objects
		/// </summary>
		private static object writerLock = new object ();
		private static bool writing = false;

		/// <summary>
		/// This maintain a Hashtable for the satellite dlls to be loaded in case of Localization...
		/// </summary>
        [System.Security.SecuritySafeCritical]
		static CRViewerSys()
		{
			// Reads the globalResourcePath key from appSettings. It is null when the key is
			// absent, and in that case only the application folders are searched.
			globalResourcePath = System.Configuration.ConfigurationSettings.AppSettings["globalResourcePath"];  

			// Load unsynchronized generic hashtable
			resourcesTable = new Hashtable();
			
			// The assertion is tied to this constructor's frame and ends when the constructor
			// returns.
			FileIOPermission f = new FileIOPermission(PermissionState.Unrestricted);
			f.Assert();

			// Set once here and used both to build the satellite file name and as the base name of
			// the resources inside that file.
			RESOURCE_FILE_NAME = typeof(CRViewerSys).Assembly.GetName().Name;

			// Static field initializers run before this body, so this replaces the object created
			// by the field initializer. No other code can use the type until this constructor
			// completes, so no thread can be holding the earlier object.
			writerLock = new object();
		}

        /// <summary>
        /// Resolves the manager for one culture: from the cache first, then by searching the disk
        /// for a satellite, then by falling back to the default resources. Every result is cached
        /// for that culture.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private static ResourceManager getResourceManager(CultureInfo keyInfo)
		{
			ResourceManager rkm = null;

			// Using our own implementation of a merge resource manager.
			// we are very fussy about culture...                  
			if (resourcesTable.Contains(keyInfo) && resourcesTable[keyInfo] != null)
			{
				// Cache hit. A culture already resolved, including one that fell back to the
				// default resources, is served without touching the disk. This read takes no lock,
				// which relies on Hashtable allowing many readers alongside a single writer; every
				// write here goes through writerLock.
				rkm = (ResourceManager)resourcesTable[keyInfo];
			}
			else
			{
				CultureInfo ci = keyInfo;
				string cname = ci.Name;
				string pname = ci.Parent.Name;
				// A specific culture such as de-DE also searches its parent folder, de. A neutral
				// culture searches only its own folder.
				bool notNeutral = (!ci.IsNeutralCulture);
				// The satellite dlls are searched in culture-named sub directories of the appdomain's
				// BaseDirectory (its bin directory for web applications) and of the global resource path.
				FileIOPermission f = new FileIOPermission(PermissionState.Unrestricted);
				// The assertion covers only the read of BaseDirectory and is reverted immediately
				// after.
				f.Assert();
				string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
				CodeAccessPermission.RevertAssert();
				
				// add the paths for resource dlls to be searched based on the context.
				ArrayList paths = new ArrayList();
				// Search order, for example for culture de-DE: base\de-DE, then base\de, then
				// globalResourcePath\de-DE, then globalResourcePath\de. A null base directory or a
				// null global path drops that pair from the list.
				if (baseDirectory != null)
				{
					// Add the directory base on whether it's web or windows.
					if (HttpContext.Current != null)
					{
						// Under ASP.NET the base directory is the site root, and the satellites
						// sit under its bin folder.
						string binDirPath = Path.Combine(baseDirectory, "bin");
						paths.Add(Path.Combine(binDirPath, cname));
						if (notNeutral)
							paths.Add(Path.Combine(binDirPath, pname));
					}
					else
					{
						paths.Add(Path.Combine(baseDirectory, cname));
						if (notNeutral)
							paths.Add(Path.Combine(baseDirectory, pname));
					}

				}
				// The configured folder is searched after the application folders, so a satellite
				// next to the application takes precedence over one in the configured folder.
				if (globalResourcePath != null)
				{
					paths.Add(Path.Combine(globalResourcePath, cname));
					if (notNeutral)
						paths.Add(Path.Combine(globalResourcePath, pname));
				}
			
				// loop in order through all resource paths
				foreach (string path in paths)
				{
					// The first path that yields a manager wins, so earlier folders take
					// precedence over later ones.
					rkm = loadResource(RESOURCE_FILE_NAME, path);
                
					if (rkm != null)
					{
						break;					
					}
				}
			}

			// No satellite was found in any path, so the default embedded resources stand in for
			// this culture. They are cached under the culture so later calls skip the disk search.
			// The check is repeated under the lock: if another thread has already stored a
			// non-null manager for this culture, that one is returned, so every caller ends up
			// with the same manager.
			if (rkm == null)
			{
				// if still not found use the default resources
				CRViewerSys gl = GetLoader();
				if (gl != null)
				{
					rkm = gl.resources;
				}            

				lock (writerLock)
				{
					if (!resourcesTable.Contains(keyInfo))
						resourcesTable.Add(keyInfo, rkm);
					else if (resourcesTable[keyInfo] == null)
						resourcesTable[keyInfo] = rkm;
					else
						rkm = (ResourceManager)resourcesTable[keyInfo];
				}

			}
			else if (!resourcesTable.Contains(keyInfo) ||
				resourcesTable[keyInfo] == null)
			{
				// A satellite manager was found. It is cached under the lock. If another thread
				// stored a manager for the same culture first, that stored manager is returned in
				// place of the one just loaded.
				lock (writerLock)
				{
					if (!resourcesTable.Contains(keyInfo) ||
						resourcesTable[keyInfo] == null)
						resourcesTable.Add(keyInfo, rkm);
					else if (resourcesTable[keyInfo] == null)
						resourcesTable[keyInfo] = rkm;
					else
						rkm = (ResourceManager)resourcesTable[keyInfo];
				}                
			}		
			return rkm;
		}

        /// <summary>
        /// Returns a manager over the satellite file in the given folder, or null when the file is
        /// absent or cannot be loaded.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private static ResourceManager loadResource(String className, String path)
		{
			ResourceManager resources = null;
			try
			{
				// The satellite file is the simple assembly name plus ".custom_resources.dll", for
				// example X.custom_resources.dll inside each searched folder. The resources inside
				// it must use the same name as their base name, because that name is passed to the
				// ResourceManager below.
				string dllPath = Path.Combine(path, className + ".custom_resources.dll");
				FileIOPermission f = new FileIOPermission(FileIOPermissionAccess.Read, dllPath);
				// Read access is asserted for this single file only. The assertion belongs to this
				// stack frame, so it also ends when an exception skips RevertAssert.
				f.Assert();
				if (File.Exists(dllPath))
				{
					// An assembly loaded with LoadFrom stays loaded for the life of the
					// application domain. Caching per culture keeps repeat lookups from loading it
					// again.
					System.Reflection.Assembly satellite =
						System.Reflection.Assembly.LoadFrom(dllPath);
					resources = new ResourceManager(className, satellite);
				}
				CodeAccessPermission.RevertAssert();
			}
			catch
			{                
				// Any failure while checking or loading the file is treated the same as the file
				// being absent, so the search moves on to the next path.
				resources = null;
			}
			
			return resources;
		}


		#region APIs to access the string resources with localization

		/// <summary>
		/// Used to get an string identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <param name="args">arguments to the format string</param>
		/// <returns>Resource string after it is readjusted with the parameters</returns>
		public static String GetString(String name, params object[] args)
		{
			// Uses the culture given by SharedUtils.GetClientCulture.
			return GetString(SharedUtils.GetClientCulture(), name, args);
		}

		/// <summary>
		/// Used to get a string identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <param name="args">arguments to the format string</param>
		/// <returns>Resource string after it is readjusted with the parameters</returns>
		public static String GetString(CultureInfo culture, String name, params object[] args)
		{
			// The cast throws InvalidCastException when the named resource is not a string. The
			// result is null when the name is missing from both the culture's resources and the
			// defaults, and String.Format then throws ArgumentNullException.
			String retItem = (String)getResourceValue(name, culture);     
			// Formatting happens only when arguments are given, so with no arguments "{0}" and
			// doubled braces come back exactly as stored. For example, a stored "{0} of {1}" with
			// arguments 3 and 10 gives "3 of 10".
			if (args != null && args.Length > 0)
			{
				return String.Format(retItem, args);
			}
			else
			{
				return retItem;
			}
		}

		/// <summary>
		/// Used to get an string identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static String GetString(String name)
		{
			return GetString(SharedUtils.GetClientCulture(),name);
		}

		/// <summary>
		/// Used to get a string identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static String GetString(CultureInfo culture, String name)
		{
			// A missing name, or a value of another type, gives an empty string rather than null.
			string retItem = "";
			Object obj = getResourceValue(name,culture);
			if (obj is String)
			{
				retItem = (String)obj;
			}
			return retItem;     
		}

		/// <summary>
		/// Used to get an boolean identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Boolean GetBoolean(String name)
		{
			return GetBoolean(SharedUtils.GetClientCulture(),name);			
		}

		/// <summary>
		/// Used to get a boolean identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Boolean GetBoolean(CultureInfo culture,String name)
		{
			// A missing name, or a value not stored as Boolean, gives false. The other typed
			// getters below behave the same way and return their type's default value.
			bool retItem = false;
			Object obj = getResourceValue(name,culture);
			if(obj is Boolean)
			{
				retItem = (Boolean )obj;
			}
			return retItem;     			
		}

		/// <summary>
		/// Used to get an character identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Char GetChar(String name)
		{
			return GetChar(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a character identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Char GetChar(CultureInfo culture,String name)
		{
			// A missing name, or a value not stored as Char, gives '\0'.
			char retItem = '\0';
			Object obj = getResourceValue(name,culture);
			if(obj is Char )
			{
				retItem = (Char )obj;
			}
			return retItem;     						
		}



		/// <summary>
		/// Used to get an byte identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Byte GetByte(String name)
		{
			return GetByte(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a byte identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Byte GetByte(CultureInfo culture,String name)
		{
			byte retItem = 0;
			Object obj = getResourceValue(name,culture);
			if(obj is Byte )
			{
				retItem = (Byte )obj;
			}
			return retItem;     									
		}
		/// <summary>
		/// Used to get an short identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Int16 GetShort(String name)
		{
			return GetShort(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a short identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Int16 GetShort(CultureInfo culture,String name)
		{
			short retItem = 0;
			Object obj = getResourceValue(name,culture);
			if(obj is Int16 )
			{
				retItem = (Int16 )obj;
			}
			return retItem;     												
		}
		/// <summary>
		/// Used to get an int identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Int32 GetInt(String name)
		{
			return GetInt(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a int identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Int32 GetInt(CultureInfo culture,String name)
		{
			int retItem = 0;
			Object obj = getResourceValue(name,culture);
			if(obj is Int32 )
			{
				retItem = (Int32)obj;
			}
			return retItem;     												
		}
		/// <summary>
		/// Used to get an long identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Int64 GetLong(String name)
		{
			return GetLong(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a long identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Int64 GetLong(CultureInfo culture,String name)
		{
			// There is no conversion between types. A value stored as Int32 and read here yields
			// 0, the same as a missing name.
			long retItem = 0;
			Object obj = getResourceValue(name,culture);
			if(obj is Int64 )
			{
				retItem = (Int64 )obj;
			}
			return retItem;     												
		}

		/// <summary>
		/// Used to get an float identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Single GetFloat(String name)
		{
			return GetFloat(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a float identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Single GetFloat(CultureInfo culture,String name)
		{
			float retItem = 0;
			Object obj = getResourceValue(name,culture);
			if(obj is Single )
			{
				retItem = (Single)obj;
			}
			return retItem;     												
		}

		/// <summary>
		/// Used to get an double identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Double GetDouble(String name)
		{
			return GetDouble(SharedUtils.GetClientCulture(),name);			
		}
		/// <summary>
		/// Used to get a double identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource string</returns>
		public static Double GetDouble(CultureInfo culture,String name)
		{
			double retItem = 0;
			Object obj = getResourceValue(name,culture);
			if(obj is Double )
			{
				retItem = (Double )obj;
			}
			return retItem;     												
		}

		/// <summary>
		/// Used to get an object identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource Object</returns>
		public static Object GetObject(String name)
		{
			return GetObject(SharedUtils.GetClientCulture(),name);			
		}
		
		/// <summary>
		/// Used to get an object identified by name from the client's culture 
		/// </summary>
		/// <param name="culture">The culture of the client</param>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <returns>Resource Object</returns>
		public static Object GetObject(CultureInfo culture,String name)
		{
			// Returns null when the name is found in neither the culture's resources nor the
			// defaults.
			return getResourceValue(name,culture);
		}
        
		/// <summary>
		/// Used to get an object identified by name from the client's culture 
		/// </summary>
		/// <param name="name">Name returned by SharedStringResources</param>
		/// <param name="culture">The culture of the client</param>
		/// <returns>Resource Object</returns>
		private static object getResourceValue(String name, CultureInfo culture)
		{
			Object retItem = null;
			// The returned manager is either this culture's satellite or the default resources.
			// ResourceManager.GetObject returns null for a name it does not hold, and it throws
			// ArgumentNullException for a null name.
			ResourceManager  resources = getResourceManager(culture);
			retItem = resources.GetObject(name, culture);
			// A name missing from a satellite is retried in the embedded defaults. This lets a
			// satellite supply only some of the names.
			if (retItem == null)
			{
				CRViewerSys gl = GetLoader();
				if(gl != null)
				{
					ResourceManager defaultResources =  gl.resources;
					retItem = defaultResources.GetObject(name, culture);
				}
			}
			return retItem;			
		}


		#endregion //APIs to access the string resources with localization

		/// <summary>
		/// The shared default instance, created on first use.
		/// </summary>
		private static CRViewerSys loader = null;

		/// <summary>
		/// Keyed by CultureInfo. Each culture maps to one manager, either its satellite or the
		/// default resources. Entries are only added or filled in, never removed.
		/// </summary>
		private static Hashtable resourcesTable = null;
		private static string globalResourcePath = null;
		private static string RESOURCE_FILE_NAME = null;
	}
}
