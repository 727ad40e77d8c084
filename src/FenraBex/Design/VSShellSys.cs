/*
 * Supplies localized strings and other values to the design-time code, looked up by key constants
 * whose values equal their names. Every getter goes through getResourceValue to
 * getResourceManager, which picks a ResourceManager for the culture. It tries a satellite assembly
 * named after this assembly with a .custom_resources.dll suffix, first in culture folders under
 * the application base (or its bin folder when an HTTP context exists), then under an optional
 * globalResourcePath setting, and otherwise uses the manager over resources embedded in this
 * assembly. The chosen manager is cached per culture in a shared Hashtable, and a lazily built
 * singleton holds the embedded manager; both are written only while holding writerLock. A key the
 * chosen manager lacks is retried against the embedded resources, and the typed getters return a
 * default value when the key is missing or holds another type.
 */
using System;
using System.Collections;
using System.CodeDom.Compiler;
using System.Threading;


namespace AlraLios.FenraBex.Design 
{
    internal class VSShellSys
    {
        /// <summary>
        /// Each constant here holds its own name as its value and is used as the resource key
        /// passed to GetString or the typed getters. Renaming a constant's value changes which
        /// resource entry is read, so value and resource name must stay in step.
        /// </summary>
        internal const string IDS_TOOLBOX_WEBFORMS = "IDS_TOOLBOX_WEBFORMS";

        internal const string IDS_TOOLBOX_MOBILE_WEBFORMS = "IDS_TOOLBOX_MOBILE_WEBFORMS";

        internal const string IDS_TOOLBOX_WINFORMS = "IDS_TOOLBOX_WINFORMS";

        internal const string IDS_TOOLBOX_COMPONENTS = "IDS_TOOLBOX_COMPONENTS";

        internal const string IDS_TOOLBOX_FENRABEX = "IDS_TOOLBOX_FENRABEX";

        internal const string IDS_TOOLBOX_REPORTING = "IDS_TOOLBOX_REPORTING";

        internal const string IDS_SERVEREXPLORER_ROOT = "IDS_SERVEREXPLORER_ROOT";

        internal const string IDS_SERVEREXPLORER_WELTAREN = "IDS_SERVEREXPLORER_WELTAREN";

        internal const string IDS_SERVEREXPLORER_WELTAREN_WEBSERVICE = "IDS_SERVEREXPLORER_WELTAREN_WEBSERVICE";

        internal const string IDS_SERVEREXPLORER_SERVERFILES = "IDS_SERVEREXPLORER_SERVERFILES";

        internal const string IDS_SERVEREXPLORER_REPORTDATA = "IDS_SERVEREXPLORER_REPORTDATA";

        internal const string IDS_SERVEREXPLORER_ROOT_WHIDBEY = "IDS_SERVEREXPLORER_ROOT_WHIDBEY";

        internal const string IDS_SERVEREXPLORER_SERVERFILES_WHIDBEY = "IDS_SERVEREXPLORER_SERVERFILES_WHIDBEY";

        internal const string IDS_SERVEREXPLORER_RAS_PORTSETTING_MENU = "IDS_SERVEREXPLORER_RAS_PORTSETTING_MENU";

        internal const string IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_TITLE = "IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_TITLE";

        internal const string IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_PORT = "IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_PORT";

        internal const string IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_ERROR_TITLE = "IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_ERROR_TITLE";

        internal const string IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_ERROR = "IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_ERROR";
            
        internal const string IDS_SERVEREXPLORER_WELTAREN_LOGIN = "IDS_SERVEREXPLORER_WELTAREN_LOGIN";

        internal const string IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH = "IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH";

        internal const string IDS_SERVEREXPLORER_WELTAREN_PREVIOUSBATCH = "IDS_SERVEREXPLORER_WELTAREN_PREVIOUSBATCH";

        internal const string IDS_SERVEREXPLORER_WELTAREN_NEXTBATCH = "IDS_SERVEREXPLORER_WELTAREN_NEXTBATCH";

        internal const string IDS_SERVEREXPLORER_WELTAREN_LASTBATCH = "IDS_SERVEREXPLORER_WELTAREN_LASTBATCH";

        internal const string IDS_SERVEREXPLORER_WELTAREN_FIND = "IDS_SERVEREXPLORER_WELTAREN_FIND";

        internal const string IDS_SERVEREXPLORER_WELTAREN_COPYOBJCUID = "IDS_SERVEREXPLORER_WELTAREN_COPYOBJCUID";

        internal const string IDS_SERVEREXPLORER_WELTAREN_ADD_ENTERPRISEITEM = "IDS_SERVEREXPLORER_WELTAREN_ADD_ENTERPRISEITEM";

        internal const string IDS_SERVEREXPLORER_FINDDLG_TITLE = "IDS_SERVEREXPLORER_FINDDLG_TITLE";

        internal const string IDS_SERVEREXPLORER_FINDDLG_FINDTEXT_LABEL = "IDS_SERVEREXPLORER_FINDDLG_FINDTEXT_LABEL";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_LOGIN = "IDS_SERVEREXPLORER_CE_LOGINDLG_LOGIN";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_AUTH = "IDS_SERVEREXPLORER_CE_LOGINDLG_AUTH";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_USERNAME = "IDS_SERVEREXPLORER_CE_LOGINDLG_USERNAME";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_PASSWD = "IDS_SERVEREXPLORER_CE_LOGINDLG_PASSWD";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_APS = "IDS_SERVEREXPLORER_CE_LOGINDLG_APS";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_WCS = "IDS_SERVEREXPLORER_CE_LOGINDLG_WCS";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_OK = "IDS_SERVEREXPLORER_CE_LOGINDLG_OK";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL = "IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL";

        internal const string IDS_SERVEREXPLORER_NO_NEXT_BATCH = "IDS_SERVEREXPLORER_NO_NEXT_BATCH";

        internal const string IDS_SERVEREXPLORER_NO_PREVIOUS_BATCH = "IDS_SERVEREXPLORER_NO_PREVIOUS_BATCH";

        internal const string IDS_SERVEREXPLORER_COULD_NOT_FIND_REPORT_MANAGER = "IDS_SERVEREXPLORER_COULD_NOT_FIND_REPORT_MANAGER";

        internal const string IDS_SERVEREXPLORER_CE_LOGON_FAILED = "IDS_SERVEREXPLORER_CE_LOGON_FAILED";

        internal const string IDS_SERVEREXPLORER_NODE_TYPE_FAILED = "IDS_SERVEREXPLORER_NODE_TYPE_FAILED";

        internal const string IDS_SERVEREXPLORER_NODE_CREATION_FAILED = "IDS_SERVEREXPLORER_NODE_CREATION_FAILED";

        internal const string IDS_SERVEREXPLORER_CHECKFORASPNET2 = "IDS_SERVEREXPLORER_CHECKFORASPNET2";

        internal const string IDS_SERVEREXPLORER_INSTANCE_FORMAT = "IDS_SERVEREXPLORER_INSTANCE_FORMAT";

        internal const string IDS_SERVEREXPLORER_FAILED_TO_QUERY_UNPATCHED_CE_FOR_INSTANCES = "IDS_SERVEREXPLORER_FAILED_TO_QUERY_UNPATCHED_CE_FOR_INSTANCES";

        internal const string IDS_INSTANCE_STATUS_ACTIVE = "IDS_INSTANCE_STATUS_ACTIVE";

        internal const string IDS_INSTANCE_STATUS_COMPLETE = "IDS_INSTANCE_STATUS_COMPLETE";

        internal const string IDS_INSTANCE_STATUS_FAILED = "IDS_INSTANCE_STATUS_FAILED";

        internal const string IDS_INSTANCE_STATUS_LOADED = "IDS_INSTANCE_STATUS_LOADED";

        internal const string IDS_INSTANCE_STATUS_LOADING = "IDS_INSTANCE_STATUS_LOADING";

        internal const string IDS_INSTANCE_STATUS_NOTRESPONDING = "IDS_INSTANCE_STATUS_NOTRESPONDING";

        internal const string IDS_INSTANCE_STATUS_ONHOLD = "IDS_INSTANCE_STATUS_ONHOLD";

        internal const string IDS_INSTANCE_STATUS_PAUSED = "IDS_INSTANCE_STATUS_PAUSED";

        internal const string IDS_INSTANCE_STATUS_SCHEDULED = "IDS_INSTANCE_STATUS_SCHEDULED";

        internal const string IDS_INSTANCE_STATUS_ERROR = "IDS_INSTANCE_STATUS_ERROR";

        internal const string IDS_INSTANCE_STATUS_QUEUED = "IDS_INSTANCE_STATUS_QUEUED";

        internal const string IDS_INSTANCE_STATUS_RUNTODAY = "IDS_INSTANCE_STATUS_RUNTODAY";

        internal const string IDS_INSTANCE_STATUS_TERMINATED = "IDS_INSTANCE_STATUS_TERMINATED";

        internal const string IDS_INSTANCE_STATUS_TERMINATING = "IDS_INSTANCE_STATUS_TERMINATING";

        internal const string IDS_TASK_CREATE_REPORTSOURCE_TEXT = "IDS_TASK_CREATE_REPORTSOURCE_TEXT";

        internal const string IDS_TASK_CREATE_REPORTSOURCE_DESCRIPTION = "IDS_TASK_CREATE_REPORTSOURCE_DESCRIPTION";

        internal const string IDS_TASK_BROWSE_REPORTSOURCE_TEXT = "IDS_TASK_BROWSE_REPORTSOURCE_TEXT";

        internal const string IDS_TASK_BROWSE_REPORTSOURCE_DESCRIPTION = "IDS_TASK_BROWSE_REPORTSOURCE_DESCRIPTION";

        internal const string IDS_TASK_CLEAR_REPORTSOURCE_TEXT = "IDS_TASK_CLEAR_REPORTSOURCE_TEXT";

        internal const string IDS_TASK_CLEAR_REPORTSOURCE_DESCRIPTION = "IDS_TASK_CLEAR_REPORTSOURCE_DESCRIPTION";

        internal const string IDS_TASK_CONVERT_TO_REPORT_TEXT = "IDS_TASK_CONVERT_TO_REPORT_TEXT";

        internal const string IDS_TASK_CONVERT_TO_REPORT_DESCRIPTION = "IDS_TASK_CONVERT_TO_REPORT_DESCRIPTION";

        internal const string IDS_TASK_EDIT_REPORTSOURCE_TEXT = "IDS_TASK_EDIT_REPORTSOURCE_TEXT";

        internal const string IDS_TASK_EDIT_REPORTSOURCE_DESCRIPTION = "IDS_TASK_EDIT_REPORTSOURCE_DESCRIPTION";

        internal const string IDS_INVALIDREPORTFILENAME = "IDS_INVALIDREPORTFILENAME";

        internal const string IDS_INVALIDREPORTFILENAME_TITLE = "IDS_INVALIDREPORTFILENAME_TITLE";

        internal const string IDS_CHOOSEREPORT_DIALOG_TITLE = "IDS_CHOOSEREPORT_DIALOG_TITLE";

        internal const string IDS_EDIT_REPORTSOURCE_TITLE = "IDS_EDIT_REPORTSOURCE_TITLE";

        internal const string IDS_CANNOT_EDIT_REPORTSOURCE = "IDS_CANNOT_EDIT_REPORTSOURCE";

        internal const string IDS_CONFIGURE_REPORT_DATA_SOURCE = "IDS_CONFIGURE_REPORT_DATA_SOURCE";

        internal const string IDS_CONNECT_REPORT_DATA_SOURCE = "IDS_CONNECT_REPORT_DATA_SOURCE";

        internal const string IDS_TOGGLE_GROUP_TREE = "IDS_TOGGLE_GROUP_TREE";

        internal const string IDS_TOGGLE_TOOLBAR = "IDS_TOGGLE_TOOLBAR";

        internal const string IDS_TOGGLE_REPORTVIEW = "IDS_TOGGLE_REPORTVIEW";

        internal const string IDS_TOGGLE_SEPARATE_PAGES = "IDS_TOGGLE_SEPARATE_PAGES";

        internal const string IDS_TOGGLE_BEST_FIT_PAGE = "IDS_TOGGLE_BEST_FIT_PAGE";

        internal const string IDS_EDIT_REPORT = "IDS_EDIT_REPORT";

        internal const string IDS_CANNOT_FIND_REPORT = "IDS_CANNOT_FIND_REPORT";

        internal const string IDS_REPORT_SOURCE_NOT_SET = "IDS_REPORT_SOURCE_NOT_SET";

        internal const string IDS_EDITREPORT_ERROR_MSGBOX_TITLE = "IDS_EDITREPORT_ERROR_MSGBOX_TITLE";

        internal const string IDS_REPORTSOURCEPICKER_TITLE = "IDS_REPORTSOURCEPICKER_TITLE";

        internal const string IDS_BROWSE_REPORT = "IDS_BROWSE_REPORT";

        internal const string IDS_NEW_REPORT = "IDS_NEW_REPORT";

        internal const string IDS_NEW_REPORT_DATA_SOURCE = "IDS_NEW_REPORT_DATA_SOURCE";

        internal const string IDS_TITLE_STRING_FORMAT = "IDS_TITLE_STRING_FORMAT";

        internal const string IDS_DUPLICATE_ID = "IDS_DUPLICATE_ID";

        internal const string IDS_OPEN_REPORT_DIALOG_TITLE = "IDS_OPEN_REPORT_DIALOG_TITLE";

        internal const string IDS_OPEN_REPORT_DIALOG_FILTER = "IDS_OPEN_REPORT_DIALOG_FILTER";

        internal const string IDS_CREATE_REPORT_SOURCE_LABEL_DIALOG_DESCRIPTION = "IDS_CREATE_REPORT_SOURCE_LABEL_DIALOG_DESCRIPTION";

        internal const string IDS_CREATE_REPORT_SOURCE_LABEL_HEADER = "IDS_CREATE_REPORT_SOURCE_LABEL_HEADER";

        internal const string IDS_CREATE_REPORT_SOURCE_LABEL_REPORT_DATASOURCENAME = "IDS_CREATE_REPORT_SOURCE_LABEL_REPORT_DATASOURCENAME";

        internal const string IDS_CREATE_REPORT_SOURCE_LABEL_REPORT_FILE_NAME = "IDS_CREATE_REPORT_SOURCE_LABEL_REPORT_FILE_NAME";

        internal const string IDS_NEW_REPORT_NAME_DIALOG_TITLE = "IDS_NEW_REPORT_NAME_DIALOG_TITLE";

        internal const string IDS_NEW_REPORT_NAME_DIALOG_DESCR = "IDS_NEW_REPORT_NAME_DIALOG_DESCR";

        internal const string IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE_DESCRIPTION = "IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE_DESCRIPTION";

        internal const string IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE = "IDS_NEW_REPORT_NAME_DIALOG_INVALID_REPORTSOURCE";

        internal const string IDS_ADD_TO_PROJECT = "IDS_ADD_TO_PROJECT";

        internal const string IDS_USE_REPORTDOCUMENT = "IDS_USE_REPORTDOCUMENT";

        internal const string IDS_SPECIFY_RALTANIX = "IDS_SPECIFY_RALTANIX";

        internal const string IDS_CONFIGURE_REPORTSOURCE_DIALOG_TITLE = "IDS_CONFIGURE_REPORTSOURCE_DIALOG_TITLE";
        
        internal const string IDS_CONFIGURE_REPORTSOURCE_DESCR = "IDS_CONFIGURE_REPORTSOURCE_DESCR";

        internal const string ID_NEW_REPORTSOURCE = "ID_NEW_REPORTSOURCE";

        internal const string ID_NONE = "ID_NONE";

        internal const string ID_LoadingHtml = "ID_LoadingHtml";

        internal const string ID_NoPreviewLogon = "ID_NoPreviewLogon";

        internal const string ID_NoPreviewParam = "ID_NoPreviewParam";

        internal const string ID_NoPreviewGeneric = "ID_NoPreviewGeneric";

        internal const string ID_NoReportPartsErr = "ID_NoReportPartsErr";

        internal const string IDS_SERVEREXPLORER_CE_LOGINDLG_GUEST = "IDS_SERVEREXPLORER_CE_LOGINDLG_GUEST";

        internal const string IDS_SERVEREXPLORER_CE_NOT_FOUND = "IDS_SERVEREXPLORER_CE_NOT_FOUND";

        internal const string IDS_SERVEREXPLORER_CE_ENTERPRISE_URL = "IDS_SERVEREXPLORER_CE_ENTERPRISE_URL";

        internal const string IDS_SERVEREXPLORER_CE_INTRO_WHIDBEY = "IDS_SERVEREXPLORER_CE_INTRO_WHIDBEY";

        internal const string IDS_SERVEREXPLORER_CE_ENTERPRISE_URL_WHIDBEY = "IDS_SERVEREXPLORER_CE_ENTERPRISE_URL_WHIDBEY";

        internal const string IDS_SERVEREXPLORER_CE_WS_NOT_FOUND = "IDS_SERVEREXPLORER_CE_WS_NOT_FOUND";

        internal const string IDS_SERVEREXPLORER_CE10_LOGON_FAILED = "IDS_SERVEREXPLORER_CE10_LOGON_FAILED";

        internal const string IDS_SERVEREXPLORER_NO_CMS = "IDS_SERVEREXPLORER_NO_CMS";

        internal const string IDS_SERVEREXPLORER_RAS_INTRO_WHIDBEY = "IDS_SERVEREXPLORER_RAS_INTRO_WHIDBEY";

        internal const string IDS_SERVEREXPLORER_RAS_URL_WHIDBEY = "IDS_SERVEREXPLORER_RAS_URL_WHIDBEY";

        internal const string IDS_REPORTTOOLBOX_DIALOG_TITLE = "IDS_REPORTTOOLBOX_DIALOG_TITLE";

        internal const string IDS_REPORTTOOLBOX_MESSAGE = "IDS_REPORTTOOLBOX_MESSAGE";

        internal const string IDS_REPORTTOOLBOX_NAME = "IDS_REPORTTOOLBOX_NAME";

        internal const string IDS_REPORTTOOLBOX_HELP = "IDS_REPORTTOOLBOX_HELP";

        internal const string IDS_REPORTTOOLBOX_USECACHEDREPORT = "IDS_REPORTTOOLBOX_USECACHEDREPORT";

        internal const string IDS_OKAY = "IDS_OKAY";

        internal const string IDS_CANCEL = "IDS_CANCEL";

        internal const string IDS_DEFAULTREPORT = "IDS_DEFAULTREPORT";

        internal const string IDS_CANNOTINITIALIZE = "IDS_CANNOTINITIALIZE";

        internal const string IDS_NOTREPORTTYPE = "IDS_NOTREPORTTYPE";

        internal const string IDS_NOCACHEDTYPEAVAILABLE = "IDS_NOCACHEDTYPEAVAILABLE";

        internal const string IDS_RPTCODEGEN_NOGENERATOR = "IDS_RPTCODEGEN_NOGENERATOR";

        internal const string IDS_RPTCODEGEN_CODEGENFAILED = "IDS_RPTCODEGEN_CODEGENFAILED";

        internal const string CG_AddDLLFailed = "CG_AddDLLFailed";

        internal const string CG_AddDLLFailed_Exception = "CG_AddDLLFailed_Exception";

        internal const string CombineTwoItems = "CombineTwoItems";

        internal const string IDS_DESTINATION_FILE_EXISTS = "IDS_DESTINATION_FILE_EXISTS";

        internal const string IDS_FILE_EXISTS_DIALOG_MESSAGE = "IDS_FILE_EXISTS_DIALOG_MESSAGE";

        internal const string IDS_ERROR_OPENING_REPORT_FILE_CAPTION = "IDS_ERROR_OPENING_REPORT_FILE_CAPTION";

        internal const string IDS_ERROR_OPENING_REPORT_FILE_MESSAGE = "IDS_ERROR_OPENING_REPORT_FILE_MESSAGE";

        internal const string IDS_ERROR_CREATING_NEW_REPORT_CAPTION = "IDS_ERROR_CREATING_NEW_REPORT_CAPTION";

        internal const string IDS_ERROR_CREATING_NEW_REPORT_MESSAGE = "IDS_ERROR_CREATING_NEW_REPORT_MESSAGE";

        internal const string IDS_ERROR_ADDING_REPORT_TO_PROJ_MESSAGE = "IDS_ERROR_ADDING_REPORT_TO_PROJ_MESSAGE";

        internal const string IDS_ERROR_INVALID_REPORT_PATH = "IDS_ERROR_INVALID_REPORT_PATH";

        internal const string ID_CATEGORY_DATA = "ID_CATEGORY_DATA";

        internal const string ID_CATEGORY_APPEARANCE = "ID_CATEGORY_APPEARANCE";

        internal const string ID_CATEGORY_TOOLBAR = "ID_CATEGORY_TOOLBAR";

        internal const string ID_CATEGORY_BEHAVIOR = "ID_CATEGORY_BEHAVIOR";

        internal const string ID_CATEGORY_TOOLPANELVIEW = "ID_CATEGORY_TOOLPANELVIEW";

        internal const string ID_REPORT_SOURCE_ID_DESCR = "ID_REPORT_SOURCE_ID_DESCR";

        internal const string ID_REPORT_SOURCE_ID_DISPLAYNAME = "ID_REPORT_SOURCE_ID_DISPLAYNAME";

        internal const string ID_REPORT_SOURCE_DESCR = "ID_REPORT_SOURCE_DESCR";

        internal const string ID_REPORT_SOURCE_DISPLAYNAME = "ID_REPORT_SOURCE_DISPLAYNAME";

        internal const string ID_ENABLE_STATUSBAR_DISPLAYNAME = "ID_ENABLE_STATUSBAR_DISPLAYNAME";

        internal const string ID_ENABLE_STATUSBAR_DESCR = "ID_ENABLE_STATUSBAR_DESCR";

        internal const string ID_ENABLE_TOOLBAR_DISPLAYNAME = "ID_ENABLE_TOOLBAR_DISPLAYNAME";

        internal const string ID_ENABLE_TOOLBAR_DESCR = "ID_ENABLE_TOOLBAR_DESCR";

        internal const string ID_ENABLE_GROUPTREE_DISPLAYNAME = "ID_ENABLE_GROUPTREE_DISPLAYNAME";

        internal const string ID_ENABLE_GROUPTREE_DESCR = "ID_ENABLE_GROUPTREE_DESCR";

        internal const string ID_TOOLPANELVIEW_DISPLAYNAME = "ID_TOOLPANELVIEW_DISPLAYNAME";

        internal const string ID_TOOLPANELVIEW_DESCR = "ID_TOOLPANELVIEW_DESCR";

        internal const string ID_ENABLE_REPORTVIEW_DISPLAYNAME = "ID_ENABLE_REPORTVIEW_DISPLAYNAME";

        internal const string ID_ENABLE_REPORTVIEW_DESCR = "ID_ENABLE_REPORTVIEW_DESCR";

        internal const string ID_ENABLE_LOGON_PROMPT_DISPLAYNAME = "ID_ENABLE_LOGON_PROMPT_DISPLAYNAME";

        internal const string ID_ENABLE_LOGON_PROMPT_DESCR = "ID_ENABLE_LOGON_PROMPT_DESCR";

        internal const string ID_ENABLE_PARAM_PROMPT_DISPLAYNAME = "ID_ENABLE_PARAM_PROMPT_DISPLAYNAME";

        internal const string ID_ENABLE_PARAM_PROMPT_DESCR = "ID_ENABLE_PARAM_PROMPT_DESCR";

        internal const string ID_REUSE_PARAM_VALUE_DISPLAYNAME = "ID_REUSE_PARAM_VALUE_DISPLAYNAME";

        internal const string ID_REUSE_PARAM_VALUE_DESCR = "ID_REUSE_PARAM_VALUE_DESCR";

        internal const string ID_EDIT_REPORT_DESCR = "ID_EDIT_REPORT_DESCR";

        internal const string ID_EDIT_REPORT_DISPLAYNAME = "ID_EDIT_REPORT_DISPLAYNAME";

        internal const string ID_DISPLAY_TOOLBAR_DISPLAYNAME = "ID_DISPLAY_TOOLBAR_DISPLAYNAME";

        internal const string ID_DISPLAY_TOOLBAR_DESCR = "ID_DISPLAY_TOOLBAR_DESCR";

        internal const string ID_DISPLAY_GROUPTREE_DISPLAYNAME = "ID_DISPLAY_GROUPTREE_DISPLAYNAME";

        internal const string ID_DISPLAY_GROUPTREE_DESCR = "ID_DISPLAY_GROUPTREE_DESCR";

        internal const string ID_DISPLAY_STATUSBAR_DISPLAYNAME = "ID_DISPLAY_STATUSBAR_DISPLAYNAME";

        internal const string ID_DISPLAY_STATUSBAR_DESCR = "ID_DISPLAY_STATUSBAR_DESCR";

        internal const string ID_CreateReportSourceTransaction = "ID_CreateReportSourceTransaction";

        internal const string ID_ConnectToReportSourceTransaction = "ID_ConnectToReportSourceTransaction";

        internal const string ID_TABLE_NAME_COLUMN_NAME = "ID_TABLE_NAME_COLUMN_NAME";

        internal const string ID_SUBREPORT_NAME_COLUMN_NAME = "ID_SUBREPORT_NAME_COLUMN_NAME";

        internal const string ID_DATASOURCEID_COLUMN_NAME = "ID_DATASOURCEID_COLUMN_NAME";

        internal const string ID_REPORTDATASOURCE_LISTVIEW_LABEL = "ID_REPORTDATASOURCE_LISTVIEW_LABEL";

        internal const string ID_REMOVE_DATASOURCE = "ID_REMOVE_DATASOURCE";

        internal const string ID_ADD_DATASOURCE = "ID_ADD_DATASOURCE";

        internal const string ID_CHOOSE_DATA_SOURCE = "ID_CHOOSE_DATA_SOURCE";

        internal const string ID_BUTTON_CANCEL = "ID_BUTTON_CANCEL";

        internal const string ID_BUTTON_OK = "ID_BUTTON_OK";

        internal const string ID_MAIN_REPORT = "ID_MAIN_REPORT";

        internal const string ID_SUBREPORT = "ID_SUBREPORT";

        internal const string ID_SPECIFY_TABLENAME = "ID_SPECIFY_TABLENAME";

        internal const string ID_REPORT_PROPERTY_GROUP_NAME = "ID_REPORT_PROPERTY_GROUP_NAME";

        internal const string ID_DATASOURCE_COLLECTION_EDITOR_TITLE = "ID_DATASOURCE_COLLECTION_EDITOR_TITLE";

        internal const string ID_MAIN_REPORT_LISTITEM = "ID_MAIN_REPORT_LISTITEM";

        internal const string ID_NEWPARAMETER1 = "ID_NEWPARAMETER1";

        internal const string ID_PARAMETER_NAME_COLUMN_NAME = "ID_PARAMETER_NAME_COLUMN_NAME";

        internal const string ID_VALUE = "ID_VALUE";

        internal const string ID_REPORT_PARAMETERS = "ID_REPORT_PARAMETERS";

        internal const string ID_DEFAULT_VALUE = "ID_DEFAULT_VALUE";

        internal const string ID_SPECIFY_CONTROLID = "ID_SPECIFY_CONTROLID";

        internal const string ID_PARAMETER_NAME = "ID_PARAMETER_NAME";

        internal const string ID_PARAMETER_COLLECTION_EDITOR = "ID_PARAMETER_COLLECTION_EDITOR";

        internal const string ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_TITLE = "ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_TITLE";

        internal const string ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_ENTERPRISECONNECTIVITYNOTDETECTED = "ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_ENTERPRISECONNECTIVITYNOTDETECTED";

        internal const string ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_FINDOUTMORE = "ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_FINDOUTMORE";

        internal const string ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_LEARNURL = "ID_SERVEREXPLORER_CE_NOCONNECTIVITYDIALOG_LEARNURL";

        internal const string ID_FENRABEX_DIALOG_TITLE = "ID_FENRABEX_DIALOG_TITLE";

        internal const string IDS_PROJCONVERSION_BACKUP_FOLDER = "IDS_PROJCONVERSION_BACKUP_FOLDER";

        internal const string IDS_PROJCONVERSION_ERROR_ACCESSERROR = "IDS_PROJCONVERSION_ERROR_ACCESSERROR";
        internal const string IDS_PROJCONVERSION_ERROR_PATHTOOLONG = "IDS_PROJCONVERSION_ERROR_PATHTOOLONG";
        internal const string IDS_PROJCONVERSION_ERROR_CREATE = "IDS_PROJCONVERSION_ERROR_CREATE";
        internal const string IDS_PROJCONVERSION_ERROR_INVALIDPATH = "IDS_PROJCONVERSION_ERROR_INVALIDPATH";
        internal const string IDS_DETAIL_MESSAGE = "IDS_DETAIL_MESSAGE";
        internal const string IDS_PROJCONVERSION = "IDS_PROJCONVERSION";
        internal const string IDS_PROJCONVERSION_TITLE = "IDS_PROJCONVERSION_TITLE";
        internal const string IDS_PROJCONVERSION_DESCRIPTION = "IDS_PROJCONVERSION_DESCRIPTION";
        internal const string IDS_PROJCONVERSION_BTN_BROWSE = "IDS_PROJCONVERSION_BTN_BROWSE";
        internal const string IDS_PROJCONVERSION_CONVERT = "IDS_PROJCONVERSION_CONVERT";
        internal const string IDS_PROJCONVERSION_DONOTCONVERT = "IDS_PROJCONVERSION_DONOTCONVERT";
        internal const string IDS_PROJCONVERSION_CREATE_BACKUP = "IDS_PROJCONVERSION_CREATE_BACKUP";
        internal const string IDS_PROJCONVERSION_BACKUP_LOCATION = "IDS_PROJCONVERSION_BACKUP_LOCATION";
        internal const string IDS_ERROR_INVALID_REPORT = "IDS_ERROR_INVALID_REPORT";

        private static bool loading = false;
        /// <summary>
        /// Lazily created singleton whose only job is to carry the embedded ResourceManager.
        /// GetLoader creates it under writerLock, and both getResourceManager and getResourceValue
        /// fall back to it.
        /// </summary>
        private static VSShellSys loader = null;

       /// <summary>
       /// Manager over the resources embedded in this assembly under the base name given in the
       /// constructor. Every lookup that no satellite assembly can answer ends here.
       /// </summary>
       System.Resources.ResourceManager resources;

        /// <summary>
        /// Cache from CultureInfo to the ResourceManager chosen for it, so folder probing happens
        /// once per culture. Reads are done without the lock and writes only inside writerLock.
        /// That relies on Hashtable allowing many readers alongside one writer. Once a culture has
        /// a non-null entry, the entry is never replaced, so a satellite dll dropped in later is
        /// not seen by this process for that culture.
        /// </summary>
        static Hashtable resourcesTable = new Hashtable();

        /// <summary>
        /// Read once at type initialization from the appSettings key globalResourcePath. When the
        /// key is absent this is null, and getResourceManager then probes no global folders.
        /// </summary>
        static string globalResourcePath = System.Configuration.ConfigurationSettings.AppSettings["globalResourcePath"];

        /// <summary>
        /// Simple name of this assembly. It serves both as the prefix of the satellite file name
        /// and as the base name of the ResourceManager created over a satellite.
        /// </summary>
        private static string RESOURCE_FILE_NAME;

        /// <summary>
        /// Guards creation of the singleton loader and every write to resourcesTable.
        /// </summary>
        private static object writerLock;

        private static bool writing = false;


        /// <summary>
        /// Type initializer that fixes the satellite file prefix and creates the lock object before
        /// any getter runs. The unrestricted file permission is asserted for this frame because
        /// Assembly.GetName can demand path-discovery permission on the assembly's location.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        static VSShellSys()
        {
            System.Security.Permissions.FileIOPermission fiop = new System.Security.Permissions.FileIOPermission(System.Security.Permissions.PermissionState.Unrestricted);
            fiop.Assert();
            RESOURCE_FILE_NAME = typeof(VSShellSys).Assembly.GetName().Name;
            writerLock = new object();
        }

        /// <summary>
        /// Private so that only GetLoader creates an instance. The base name must match the
        /// embedded resource name in the compiled assembly, or every fallback lookup finds nothing.
        /// </summary>
        private VSShellSys()
        {
            resources = new System.Resources.ResourceManager("AlraLios.FenraBex.Design.VSShellSys", GetType().Module.Assembly);
        }

        /// <summary>
        /// Double-checked lazy creation of the singleton. The first null test avoids taking the
        /// lock once the loader exists, and the second test under the lock stops two threads that
        /// both saw null from each building an instance. If the constructor throws, the exception
        /// reaches the caller and loader stays null, so the next call tries again.
        /// </summary>
        private static VSShellSys GetLoader()
        {
            if (loader == null)
            {
                bool gotLock = false;
                try
                {
                    // The ref flag overload reports whether the lock was really taken, so the
                    // finally block below only releases a lock this thread holds.
                    System.Threading.Monitor.Enter(writerLock, ref gotLock);
                    if (loader == null)
                    {
                        // We set this to true vefore calling the object constructor.  If something
                        // goes wrong and an exception is thrown, we want all the calls to avoid
                        // coming back into the loader.
                        loading = true;
                        try
                        {
                            loader = new VSShellSys();
                        }
                        finally
                        {
                            // Resetting in finally means the flag goes back to false whether
                            // construction succeeds or throws.
                            loading = false;
                        }
                    }
                }
                finally
                {
                    if (gotLock)
                        System.Threading.Monitor.Exit(writerLock);
                }
            }

            return loader;
        }

        /// <summary>
        /// Returns the manager to use for one culture. It first takes a non-null cached entry.
        /// Otherwise it probes the candidate folders for a satellite assembly and, failing that,
        /// takes the embedded manager. The result is stored in resourcesTable under the lock. If
        /// another thread stored a non-null manager first, that manager is returned instead, so
        /// later calls for the culture share one instance.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private static System.Resources.ResourceManager getResourceManager(System.Globalization.CultureInfo keyInfo)
        {
            System.Resources.ResourceManager rm = null;
            // Both tests are needed because a key can be present with a null value; only a
            // non-null entry counts as a cache hit.
            if (resourcesTable.Contains(keyInfo) && resourcesTable[keyInfo] != null)
            {
                rm = (System.Resources.ResourceManager)resourcesTable[keyInfo];
            }
            else
            {
                System.Globalization.CultureInfo ci = keyInfo;
                string cultureName = ci.Name;
                string parentCultureName = ci.Parent.Name;
                // Holds true when the culture is specific, such as fr-FR, and only then is the
                // parent culture's folder (fr) probed as well. A neutral culture such as fr probes
                // only its own folder.
                bool isNeutralCulture = !ci.IsNeutralCulture;

                // Reading the application base directory can need file path permission. The assert
                // is reverted right after, so it covers only this one read.
                System.Security.Permissions.FileIOPermission fiop = new System.Security.Permissions.FileIOPermission(System.Security.Permissions.PermissionState.Unrestricted);
                fiop.Assert();
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                System.Security.CodeAccessPermission.RevertAssert();

                // Build out the possible location paths
                //
                ArrayList paths = new ArrayList();
                // Candidate folders are collected in priority order, and the loop below stops at
                // the first that yields a manager.
                if (basePath != null)
                {
                    // When an HTTP context exists, the private assemblies sit in the bin folder
                    // under the base directory. For fr-FR this adds base\bin\fr-FR and then
                    // base\bin\fr.
                    if (System.Web.HttpContext.Current != null)
                    {
                        string binPath = System.IO.Path.Combine(basePath, "bin");
                        paths.Add(System.IO.Path.Combine(binPath, cultureName));
                        if (isNeutralCulture)
                            paths.Add(System.IO.Path.Combine(binPath, parentCultureName));
                    }
                    else
                    {
                        // Path to the satellite culture resources dlls.
                        //
                        paths.Add(System.IO.Path.Combine(basePath, cultureName));
                        // Outside a web request the culture folders sit directly under the base
                        // directory, giving base\fr-FR and then base\fr for fr-FR.
                        if (isNeutralCulture)
                            paths.Add(System.IO.Path.Combine(basePath, parentCultureName));
                    }
                }

                // Path to the global package or assembly culture resources dlls.
                //
                if (globalResourcePath != null)
                {
                    // Global folders come after the local ones, so a satellite beside the
                    // application overrides one under globalResourcePath.
                    paths.Add(System.IO.Path.Combine(globalResourcePath, cultureName));
                    if (isNeutralCulture)
                        paths.Add(System.IO.Path.Combine(globalResourcePath, parentCultureName));
                }

                // Worked order for fr-FR outside a web request with a global path set: base\fr-FR,
                // base\fr, global\fr-FR, global\fr. The first folder that holds a loadable
                // satellite dll wins, and the rest are not probed.
                foreach (string path in paths)
                {
                    rm = loadResource(RESOURCE_FILE_NAME, path);
                    if (rm != null)
                        break;
                }
            }

            // No satellite was found, so the embedded manager is used and cached for this culture.
            // This stops every later lookup from probing the disk again.
            if (rm == null)
            {
                VSShellSys loader = GetLoader();
                if (loader != null)
                {
                    rm = loader.resources;
                }

                bool gotLock = false;
                try
                {
                    System.Threading.Monitor.Enter(writerLock, ref gotLock);
                    // Rechecked under the lock because another thread may have filled the entry
                    // since the unlocked read. An existing non-null entry wins and replaces the
                    // local result, which keeps one shared manager per culture.
                    if (!resourcesTable.Contains(keyInfo))
                        resourcesTable.Add(keyInfo, rm);
                    else if (resourcesTable[keyInfo] == null)
                        resourcesTable[keyInfo] = rm;
                    else
                        rm = (System.Resources.ResourceManager)resourcesTable[keyInfo];
                }
                finally
                {
                    if (gotLock)
                        System.Threading.Monitor.Exit(writerLock);
                }
            }
            else if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
            {
                // Reached with a manager loaded from disk, or with one taken from the cache, in
                // which case the test below is false and nothing is written. A freshly loaded
                // manager is recorded under the lock.
                bool gotLock = false;
                try
                {
                    System.Threading.Monitor.Enter(writerLock, ref gotLock);
                    // Repeats the test inside the lock so a manager that another thread stored in
                    // the meantime is not overwritten.
                    if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
                        resourcesTable.Add(keyInfo, rm);
                    else if (resourcesTable[keyInfo] == null)
                        resourcesTable[keyInfo] = rm;
                    else
                        rm = (System.Resources.ResourceManager)resourcesTable[keyInfo];
                }
                finally
                {
                    if (gotLock)
                        System.Threading.Monitor.Exit(writerLock);
                }
            }

            // Non-null whenever the embedded loader could be built, since that is the last
            // fallback.
            return rm;
        }

        /// <summary>
        /// Tries one folder. It returns a manager over the satellite assembly at that folder, or
        /// null when the file is absent or any step throws. Because failures become null, a damaged
        /// or unreadable satellite makes getResourceManager move on to the next folder rather than
        /// fail the lookup.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private static System.Resources.ResourceManager loadResource(string className, string path)
        {
            System.Resources.ResourceManager rm = null;
            try
            {
                // For the fr-FR folder this is folder\fr-FR\<assembly name>.custom_resources.dll,
                // where the assembly name comes from RESOURCE_FILE_NAME.
                string assemblyFullName = System.IO.Path.Combine(path, className + ".custom_resources.dll");
                System.Security.Permissions.FileIOPermission fiop = new System.Security.Permissions.FileIOPermission(
                    System.Security.Permissions.FileIOPermissionAccess.Read, assemblyFullName);
                fiop.Assert();
                if (System.IO.File.Exists(assemblyFullName))
                {
                    // The assembly is loaded into the process and stays loaded. Probing the same
                    // path again for another culture would reuse it rather than load a second
                    // copy.
                    System.Reflection.Assembly a = System.Reflection.Assembly.LoadFrom(assemblyFullName);
                    // The manager is created without checking that the assembly holds resources
                    // under this base name. The file's existence alone is what selects it, and
                    // missing entries surface only at lookup time.
                    rm = new System.Resources.ResourceManager(className, a);
                }
                System.Security.CodeAccessPermission.RevertAssert();
            }
            catch
            {
                // Any exception from the permission, the file check or the load is swallowed so
                // the caller just tries the next folder.
                rm = null;
            }
            return rm;
        }

        /// <summary>
        /// Uses the culture returned by AlraLios.Shared.SharedUtils.GetClientCulture. A call with
        /// only a key binds to the single-argument overload instead, which returns an empty string
        /// for a missing key.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            return GetString(AlraLios.Shared.SharedUtils.GetClientCulture(), name, args);
        }

        /// <summary>
        /// Looks up the value and, when arguments are supplied, treats it as a composite format
        /// string. For example, a resource "{0} of {1}" with args 3 and 7 yields "3 of 7". The
        /// value is cast directly to string, so the key must hold a string. With arguments it must
        /// also exist, since string.Format needs a non-null format.
        /// </summary>
        public static string GetString(System.Globalization.CultureInfo culture, string name, params object[] args)
        {
            string res = (string)getResourceValue(name, culture);
            // With null or empty args the raw value is returned unformatted, braces included, and
            // it may be null for a missing key.
            if (args != null && args.Length > 0)
            {
                return string.Format(res, args);
            }
            else
            {
                return res;
            }
        }

        public static string GetString(string name)
        {
            return GetString(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Unlike the params overload, this never returns null. A missing key or a non-string value
        /// yields an empty string.
        /// </summary>
        public static string GetString(System.Globalization.CultureInfo culture, string name)
        {
            string result = "";
            object obj = getResourceValue(name, culture);
            if (obj is string)
            {
                result = ((string)obj);
            }
            return result;
        }

        public static bool GetBoolean(string name)
        {
            return GetBoolean(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Returns false both for a stored false and for a missing or non-bool entry, so callers
        /// cannot tell these apart.
        /// </summary>
        public static bool GetBoolean(System.Globalization.CultureInfo culture, string name)
        {
            bool result = false;
            object obj = getResourceValue(name, culture);
            if (obj is bool)
            {
                result = ((bool)obj);
            }
            return result;
        }

        public static char GetChar(string name)
        {
            return GetChar(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// The default here is the null character, returned for a missing key or a non-char value.
        /// </summary>
        public static char GetChar(System.Globalization.CultureInfo culture, string name)
        {
            char result = ((char)0);
            object obj = getResourceValue(name, culture);
            if (obj is char)
            {
                result = ((char)obj);
            }
            return result;
        }

        public static byte GetByte(string name)
        {
            return GetByte(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// The is test requires an exact boxed byte. An entry stored as any other numeric type
        /// yields 0 rather than being converted.
        /// </summary>
        public static byte GetByte(System.Globalization.CultureInfo culture, string name)
        {
            byte result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is byte)
            {
                result = ((byte)obj);
            }
            return result;
        }

        public static short GetShort(string name)
        {
            return GetShort(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        public static short GetShort(System.Globalization.CultureInfo culture, string name)
        {
            short result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is short)
            {
                result = ((short)obj);
            }
            return result;
        }

        public static int GetInt(string name)
        {
            return GetInt(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// No widening or parsing takes place. A resource stored as the string "42" or as a long
        /// returns 0, and only a boxed int returns its value.
        /// </summary>
        public static int GetInt(System.Globalization.CultureInfo culture, string name)
        {
            int result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is int)
            {
                result = ((int)obj);
            }
            return result;
        }

        public static long GetLong(string name)
        {
            return GetLong(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// A resource stored as an int read through here gives 0, because a boxed int is not a
        /// long.
        /// </summary>
        public static long GetLong(System.Globalization.CultureInfo culture, string name)
        {
            long result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is long)
            {
                result = ((long)obj);
            }
            return result;
        }

        public static float GetFloat(string name)
        {
            return GetFloat(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// A value stored as double, for example 1.5, returns 0 here rather than 1.5f; only a boxed
        /// float matches.
        /// </summary>
        public static float GetFloat(System.Globalization.CultureInfo culture, string name)
        {
            float result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is float)
            {
                result = ((float)obj);
            }
            return result;
        }

        public static double GetDouble(string name)
        {
            return GetDouble(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Same exact-type rule as the other getters: a float entry returns 0 through this method.
        /// </summary>
        public static double GetDouble(System.Globalization.CultureInfo culture, string name)
        {
            double result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is double)
            {
                result = ((double)obj);
            }
            return result;
        }

        public static object GetObject(string name)
        {
            return GetObject(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Returns the raw resource object, or null when neither the culture's manager nor the
        /// embedded resources hold the key.
        /// </summary>
        public static object GetObject(System.Globalization.CultureInfo culture, string name)
        {
            return getResourceValue(name, culture);
        }

        /// <summary>
        /// Core lookup shared by every getter. It asks the culture's chosen manager first, and if
        /// that yields null, asks the embedded manager. A satellite that covers only some keys
        /// therefore still works, with the rest coming from the binary. The ResourceManager itself
        /// also walks parent cultures before returning null.
        /// </summary>
        private static object getResourceValue(string name, System.Globalization.CultureInfo culture)
        {
            object result = null;
            // Never null here as long as the embedded loader could be built, because
            // getResourceManager falls back to it.
            System.Resources.ResourceManager rm = getResourceManager(culture);
            // Passing the culture explicitly makes the manager resolve for that culture rather
            // than the current thread's UI culture.
            result = rm.GetObject(name, culture);
            if (result == null)
            {
                // We didn't get it from a resource file, so we must be looking at something
                // that's still in the binary.
                //
                VSShellSys loader = GetLoader();
                // When the culture's manager already is the embedded one, this repeats the same
                // lookup and again yields null for an unknown key.
                if (loader != null)
                {
                    System.Resources.ResourceManager res = loader.resources;
                    result = res.GetObject(name, culture);
                }
            }

            return result;
        }

    }
}
