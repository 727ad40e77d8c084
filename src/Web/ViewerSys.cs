using System;
using System.Globalization;
using System.Resources;
using AlraLios.Shared;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.IO;
using System.Collections;
using System.Security;
using System.Security.Permissions;

namespace AlraLios.Web {

    /// <summary>
    /// Internal Class ViewerSys
    /// </summary>
    internal class ViewerSys {
        
        internal const string ID_Search = "ID_Search";
        internal const string ID_FirstPage = "ID_FirstPage";
        internal const string ID_PrevPage = "ID_PrevPage";
        internal const string ID_NextPage = "ID_NextPage";
        internal const string ID_LastPage = "ID_LastPage";
        internal const string ID_GotoPage = "ID_GotoPage";
        internal const string ID_Up = "ID_Up";
        internal const string ID_Refresh = "ID_Refresh";
        internal const string ID_Zoom = "ID_Zoom";
        internal const string ID_PoweredByCrystal = "ID_PoweredByCrystal";
        internal const string ID_ViewList = "ID_ViewList";
        internal const string ID_GoToGroupTree = "ID_GoToGroupTree";
        internal const string ID_GoToPageContent = "ID_GoToPageContent";
        internal const string ID_ReportFileNameEditorTitle = "ID_ReportFileNameEditorTitle";
        internal const string ID_ReportFileNameEditorFilter = "ID_ReportFileNameEditorFilter";
        internal const string ID_RaltaNixViewerName = "ID_RaltaNixViewerName";
        internal const string ID_Str_True = "ID_Str_True";
        internal const string ID_Str_False = "ID_Str_False";
        internal const string ID_NoReportSource = "ID_NoReportSource";
        internal const string ID_NoReportSourceID = "ID_NoReportSourceID";
        internal const string ID_NoReportParts = "ID_NoReportParts";
        internal const string ID_NoData = "ID_NoData";
        internal const string ID_InvalidReportParts = "ID_InvalidReportParts";
        internal const string ID_NoParameterFields = "ID_NoParameterFields";
        internal const string ID_NoLogOnInfos = "ID_NoLogOnInfos";
        internal const string ID_SearchEnd = "ID_SearchEnd";
        internal const string ID_Of = "ID_Of";
        internal const string ID_UnknownLastPageNumberSign = "ID_UnknownLastPageNumberSign";
        internal const string ID_Print = "ID_Print";
        internal const string ID_ShowGroupTree = "ID_ShowGroupTree";
        internal const string ID_Export = "ID_Export";
        internal const string ID_Local_File_Ext = "ID_Local_File_Ext";
        internal const string ID_UntitleFilename = "ID_UntitleFilename";
        internal const string ID_Category_Render = "ID_Category_Render";
        internal const string ID_Category_Toolbar = "ID_Category_Toolbar";
        internal const string ID_Category_GroupTree = "ID_Category_GroupTree";
        internal const string ID_MainReport = "ID_MainReport";
        internal const string ID_UnknownView = "ID_UnknownView";
        internal const string ID_ReportSourceClassFactoryNameDescr = "ID_ReportSourceClassFactoryNameDescr";
        internal const string ID_EnterpriseLogonDescr = "ID_EnterpriseLogonDescr";
        internal const string ID_ReportSourceDescr = "ID_ReportSourceDescr";
        internal const string ID_ReportSourceIDDescr = "ID_ReportSourceIDDescr";
        internal const string ID_SeparatePagesDescr = "ID_SeparatePagesDescr";
        internal const string ID_PageToTreeRatioDescr = "ID_PageToTreeRatioDescr";
        internal const string ID_DisplayGroupTreeDescr = "ID_DisplayGroupTreeDescr";
        internal const string ID_DisplayPageDescr = "ID_DisplayPageDescr";
        internal const string ID_DisplayToolbarDescr = "ID_DisplayToolbarDescr";
        internal const string ID_HasDrilldownTabsDescr = "ID_HasDrilldownTabsDescr";
        internal const string ID_DisplayBottomToolbarDescr = "ID_DisplayBottomToolbarDescr";
        internal const string ID_ToolPanelViewDescr = "ID_ToolPanelViewDescr";
        internal const string ID_ToolPanelWidthDescr = "ID_ToolPanelWidthDescr";
        internal const string ID_ClientTargetDescr = "ID_ClientTargetDescr";
        internal const string ID_HasPageNavigationButtonsDescr = "ID_HasPageNavigationButtonsDescr";
        internal const string ID_HasGotoPageButtonDescr = "ID_HasGotoPageButtonDescr";
        internal const string ID_HasSearchButtonDescr = "ID_HasSearchButtonDescr";
        internal const string ID_HasLevelUpButtonDescr = "ID_HasLevelUpButtonDescr";
        internal const string ID_HasRefreshButtonDescr = "ID_HasRefreshButtonDescr";
        internal const string ID_HasPrintButtonDescr = "ID_HasPrintButtonDescr";
        internal const string ID_HasExportButtonDescr = "ID_HasExportButtonDescr";
        internal const string ID_HasToggleGroupTreeButtonDescr = "ID_HasToggleGroupTreeButtonDescr";
        internal const string ID_HasToggleParameterPanelButtonDescr = "ID_HasToggleParameterPanelButtonDescr";
        internal const string ID_HasCrystalLogoDescr = "ID_HasCrystalLogoDescr";
        internal const string ID_BestFitPageDescr = "ID_BestFitPageDescr";
        internal const string ID_SelectionFormulaDescr = "ID_SelectionFormulaDescr";
        internal const string ID_ViewTimeSelectionFormulaDescr = "ID_ViewTimeSelectionFormulaDescr";
        internal const string ID_ParameterFieldInfoDescr = "ID_ParameterFieldInfoDescr";
        internal const string ID_LogOnInfoDescr = "ID_LogOnInfoDescr";
        internal const string ID_ZoomFactorDescr = "ID_ZoomFactorDescr";
        internal const string ID_HasZoomButtonDescr = "ID_HasZoomButtonDescr";
        internal const string ID_EnableDrillDownDescr = "ID_EnableDrillDownDescr";
        internal const string ID_HyperlinkTargetDescr = "ID_HyperlinkTargetDescr";
        internal const string ID_DrilldownTargetDescr = "ID_DrilldownTargetDescr";
        internal const string ID_ReportPartsDescr = "ID_ReportPartsDescr";
        internal const string ID_RecordNumberDescr = "ID_RecordNumberDescr";
        internal const string ID_RotateSectionsDescr = "ID_RotateSectionsDescr";
        internal const string ID_HasBorderDescr = "ID_HasBorderDescr";
        internal const string ID_PersistLayoutDescr = "ID_PersistLayoutDescr";
        internal const string ID_ReportTitleDescr = "ID_ReportTitleDescr";
        internal const string ID_IsDisplayTitleDescr = "ID_IsDisplayTitleDescr";
        internal const string ID_IsDisplayHeaderDescr= "ID_IsDisplayHeaderDescr";
        internal const string ID_HasPageNavigationLinksDescr = "ID_HasPageNavigationLinksDescr";
        internal const string ID_ShowAllPageIds = "ID_ShowAllPageIds";
        internal const string ID_GroupTreeFormatDescr = "ID_GroupTreeFormatDescr";
        internal const string ID_ToolbarStyleDescr = "ID_ToolbarStyleDescr";
        internal const string ID_PrintModeDescr = "ID_PrintModeDescr";
        internal const string ID_AutoDataBindDescr = "ID_AutoDataBindDescr";
        internal const string ID_EnableDatabaseLogonPromptDescr = "ID_EnableDatabaseLogonPromptDescr";
        internal const string ID_EnableParameterPromptDescr = "ID_EnableParameterPromptDescr";
        internal const string ID_ExportFormatTypeDescr = "ID_ExportFormatTypeDescr";
        internal const string ID_ReuseParameterValuesOnRefreshDescr = "ID_ReuseParameterValuesOnRefreshDescr";
        internal const string ID_EnableToolTipsDescr = "ID_EnableToolTipsDescr";
        internal const string ID_RenderingDPIDescr = "ID_RenderingDPIDescr";
        internal const string ID_CssFilenameDescr = "ID_CssFilenameDescr";
        internal const string ID_ExtraCssFileUrlDescr= "ID_ExtraCssFileUrlDescr";
        internal const string ID_CacheDurationDescr = "ID_CacheDurationDescr";
        internal const string ID_CacheExpirationPolicyDescr = "ID_CacheExpirationPolicyDescr";
        internal const string ID_EnableCachingDescr = "ID_EnableCachingDescr";
        internal const string ID_ReportPropertyDescr = "ID_ReportPropertyDescr";
        internal const string ID_DataSourcesDescr = "ID_DataSourcesDescr";
        internal const string ID_ParameterCollectionDescr = "ID_ParameterCollectionDescr";
        internal const string ID_FileNameDescr = "ID_FileNameDescr";
        internal const string ID_TREE_IMAGE_FOLDER_URL = "ID_TREE_IMAGE_FOLDER_URL";
        internal const string ID_TOOLBAR_IMAGE_FOLDER_URL = "ID_TOOLBAR_IMAGE_FOLDER_URL";
        internal const string ID_UseBrowserLocale = "ID_UseBrowserLocale";
        internal const string ID_FenraBexourceDescr = "ID_FenraBexourceDescr";
        internal const string ID_FenraBexourceDisplayName = "ID_FenraBexourceDisplayName";
        internal const string ID_HomePageURL = "ID_HomePageURL";
        internal const string ID_OnNavigateDescr = "ID_OnNavigateDescr";
        internal const string ID_OnSearchDescr = "ID_OnSearchDescr";
        internal const string ID_OnSubreportDrillDownDescr = "ID_OnSubreportDrillDownDescr";
        internal const string ID_OnRefreshDescr = "ID_OnRefreshDescr";
        internal const string ID_OnZoomDescr = "ID_OnZoomDescr";
        internal const string ID_OnDrillDescr = "ID_OnDrillDescr";
        internal const string ID_OnReportPartBookmarkNavigationDescr = "ID_OnReportPartBookmarkNavigationDescr";
        internal const string ID_OnBeforeRenderDescr = "ID_OnBeforeRenderDescr";
        internal const string ID_OnAfterRenderDescr = "ID_OnAfterRenderDescr";
        internal const string ID_OnBeforeRenderObjectDescr = "ID_OnBeforeRenderObjectDescr";
        internal const string ID_OnAfterRenderObjectDescr = "ID_OnAfterRenderObjectDescr";
        internal const string ID_OnBeforeRenderContentDescr = "ID_OnBeforeRenderContentDescr";
        internal const string ID_OnAfterRenderContentDescr = "ID_OnAfterRenderContentDescr";
        internal const string ID_OnRenderScriptDescr = "ID_OnRenderScriptDescr";
        internal const string ID_OnRenderStyleDescr = "ID_OnRenderStyleDescr";
        internal const string ID_OnFieldDrillDescr = "ID_OnFieldDrillDescr";
        internal const string ID_OnChartDrillDescr = "ID_OnChartDrillDescr";
        internal const string ID_OnEventErrorDescr = "ID_OnEventErrorDescr";
        internal const string ID_OnDataSourceChangedDescr = "ID_OnDataSourceChangedDescr";
        internal const string ID_OnFileNameChangedDescr = "ID_OnFileNameChangedDescr";
        internal const string ID_OnReportChangedDescr = "ID_OnReportChangedDescr";
        internal const string ID_InvalidPageToTreeRatioErr = "ID_InvalidPageToTreeRatioErr";
        internal const string ID_InvalidPageErr = "ID_InvalidPageErr";
        internal const string ID_InvalidGroupTreeErr = "ID_InvalidGroupTreeErr";
        internal const string ID_GroupTreeRenderErr = "ID_GroupTreeRenderErr";
        internal const string ID_PageRenderErr = "ID_PageRenderErr";
        internal const string ID_FailToGetReportSource = "ID_FailToGetReportSource";
        internal const string ID_InvalidPageZoomFactorErr = "ID_InvalidPageZoomFactorErr";
        internal const string ID_GetPageErr = "ID_GetPageErr";
        internal const string ID_GetTotallerErr = "ID_GetTotallerErr";
        internal const string ID_InvalidReportSourceErr = "ID_InvalidReportSourceErr";
        internal const string ID_ReportSourceRestoreErr = "ID_ReportSourceRestoreErr";
        internal const string ID_NullReportSourceStateErr = "ID_NullReportSourceStateErr";
        internal const string ID_NullReportSourceStateStringLengthErr = "ID_NullReportSourceStateStringLengthErr";
        internal const string ID_UnsupportExportFormatErr = "ID_UnsupportExportFormatErr";
        internal const string ID_ControlMustBeInForm = "ID_ControlMustBeInForm";
        internal const string ID_InvalidExportOptions = "ID_InvalidExportOptions";
        internal const string ID_InvalidBatchSize = "ID_InvalidBatchSize";
        internal const string ID_RepPartNavThroughWebServNotSupported = "ID_RepPartNavThroughWebServNotSupported";
        internal const string ID_LogonPromptNotSupported = "ID_LogonPromptNotSupported";
        internal const string ID_ParamPromptNotSupported = "ID_ParamPromptNotSupported";
        internal const string ID_TableNotFound = "ID_TableNotFound";
        internal const string ID_ControlWithReportSourceIDDoesntExist = "ID_ControlWithReportSourceIDDoesntExist";
        internal const string ID_ControlWithReportSourceIDIsntReportSource = "ID_ControlWithReportSourceIDIsntReportSource";
        
        internal const string ID_Category_Data = "ID_Category_Data";
        internal const string ID_Category_Misc = "ID_Category_Misc";
        internal const string ID_Category_Cache = "ID_Category_Cache";

        internal const string ID_Tool_Panel_Group_Tree = "ID_Tool_Panel_Group_Tree";
        internal const string ID_Tool_Panel_Interactive_Parameters = "ID_Tool_Panel_Interactive_Parameters";

        //The following keys must correspond with the naming convention (the ExportedExportFormat.ToString() concatentated to keyprefix EXPORT_FORMAT_)
        internal const string ID_Export_Format_RPT ="ID_Export_Format_RPT";
        internal const string ID_Export_Format_PDF = "ID_Export_Format_PDF";
        internal const string ID_Export_Format_MSEXCEL = "ID_Export_Format_MSEXCEL";
        internal const string ID_Export_Format_RECORDTOMSEXCEL = "ID_Export_Format_RECORDTOMSEXCEL";//for compatibility - Format disactivated in ST.
        internal const string ID_Export_Format_MSWORD = "ID_Export_Format_MSWORD";
        internal const string ID_Export_Format_EDITABLERTF = "ID_Export_Format_EDITABLERTF";
        internal const string ID_Export_Format_RTF = "ID_Export_Format_RTF";
        internal const string ID_Export_Format_XML = "ID_Export_Format_XML";
        internal const string ID_Export_Format_RECORDTOMSEXCEL2007 = "ID_Export_Format_RECORDTOMSEXCEL2007";//for compatibility - Format disactivated in ST.
        internal const string ID_Export_Format_PAGETOMSEXCEL2007 = "ID_Export_Format_PAGETOMSEXCEL2007";
        internal const string ID_Export_Format_RPTR = "ID_Export_Format_RPTR";
        internal const string ID_Export_Format_CSV = "ID_Export_Format_CSV";

        internal const string ID_Parameters = "ID_Parameters";
        internal const string ID_Enter = "ID_Enter";
        internal const string ID_Apply = "ID_Apply";
        internal const string ID_Delete = "ID_Delete";
        internal const string ID_LogonPromptInvalidState = "ID_LogonPromptInvalidState";

        internal const string ID_Reset = "ID_Reset";

        internal const string ID_DisplayStatusbarDescr = "ID_DisplayStatusbarDescr";

        internal const string ID_LastRefreshed = "ID_LastRefreshed";

        internal const string ID_Error_UnableToPrompt = "ID_Error_UnableToPrompt";
        internal const string ID_Error = "ID_Error";
        internal const string ID_Format_Forbidden_Error = "ID_Format_Forbidden_Error";

        /// <summary>
        /// Private field loading
        /// </summary>
        private static bool loading = false;
        /// <summary>
        /// loader
        /// </summary>
        private static ViewerSys loader = null;
        /// <summary>
        /// Private field resources
        /// </summary>
        private System.Resources.ResourceManager resources;
        /// <summary>
        /// Private field resourcesTable
        /// </summary>
        private static Hashtable resourcesTable;
        /// <summary>
        /// Private field globalResourcePath
        /// </summary>
        private static string globalResourcePath;
        /// <summary>
        /// Private field RESOURCE_FILE_NAME
        /// </summary>
        private static string RESOURCE_FILE_NAME;
        /// <summary>
        /// Private field writerLock
        /// </summary>
        private static Object writerLock;
        /// <summary>
        /// Private field writing
        /// </summary>
        private static bool writing = false;

        /// <summary>
        /// Reads the optional extra resource folder from app settings and sets up the per-culture
        /// cache and the lock once per AppDomain.
        /// </summary>
        [SecuritySafeCritical]
        static ViewerSys()
        {
            globalResourcePath = ConfigurationSettings.AppSettings["globalResourcePath"];
            resourcesTable = new Hashtable();
            FileIOPermission perm1 = new FileIOPermission(PermissionState.Unrestricted);
            // The assert lets later file-system probing in this type run under partial trust.
            perm1.Assert();
            // Satellite files are named after this assembly, so renaming the assembly also changes
            // the file names searched for.
            RESOURCE_FILE_NAME = typeof(ViewerSys).Assembly.GetName().Name;
            writerLock = new object();
        }
        
        /// <summary>
        /// Private constructor ViewerSys
        /// </summary>
        private ViewerSys() 
		{
            // Holds the resources built into this assembly; every lookup falls back to these when
            // no satellite file supplies a value.
            resources = new System.Resources.ResourceManager(
                "AlraLios.Web.ViewerSys",
                this.GetType().Module.Assembly);
        }

        /// <summary>
        /// Private method GetLoader
        /// </summary>
        /// <returns>ViewerSys</returns>
        private static ViewerSys GetLoader() 
        {	
            // Double-checked creation: the outer test skips the lock once the loader exists, and
            // the inner test stops two threads both creating it.
            if (loader == null)
            {
                lock (writerLock)
                {
                    if (loader == null)
                    {
                        loading = true;
                        try
                        {
                            loader = new ViewerSys();
                        }
                        finally
                        {
                            // The flag is cleared even if construction throws, so a failed
                            // construction never leaves it set.
                            loading = false;
                        }
                    }
                }
            }
            return loader;
        }

        /// <summary>
        /// Private method getResourceManager
        /// </summary>
        /// <param name="keyInfo">CultureInfo keyInfo</param>
        /// <returns>ResourceManager</returns>
        [SecuritySafeCritical]
		private static ResourceManager getResourceManager(CultureInfo keyInfo) 
		{
            ResourceManager resManager = null;

            // Cache hit; a null entry counts as a miss, so the directories are searched again.
            if (resourcesTable.Contains(keyInfo) &&
                resourcesTable[keyInfo] != null)
            {
                resManager = (ResourceManager) resourcesTable[keyInfo];
            }
            else 
			{
                // Get the neutral and specific culture and hash on those.
                CultureInfo specCulture = keyInfo;
                string lang = specCulture.Name;
                // For a specific culture such as fr-FR this is "fr", tried after the full name; a
                // neutral culture has no separate parent folder to add.
                string neutLang = specCulture.Parent.Name;
                bool hasSpec = !specCulture.IsNeutralCulture;

                new FileIOPermission(System.Security.Permissions.PermissionState.Unrestricted).Assert();
                string appBase = System.AppDomain.CurrentDomain.BaseDirectory;
                // The assert covers only the base-directory read and is revoked straight away.
                System.Security.CodeAccessPermission.RevertAssert();

                System.Collections.ArrayList dirsToTry = new ArrayList();
                if (appBase != null)
                {
                    // Inside a web request, satellites are searched under the bin folder; outside
                    // one, they are searched directly under the application base.
                    if (HttpContext.Current != null)
                    {
                        string bin = System.IO.Path.Combine(appBase, "bin");
                        dirsToTry.Add(System.IO.Path.Combine(bin, lang));
                        if (hasSpec)
                            dirsToTry.Add(System.IO.Path.Combine(bin, neutLang));
                    }
                    else
                    {
                        dirsToTry.Add(System.IO.Path.Combine(appBase, lang));
                        if (hasSpec)
                            dirsToTry.Add(System.IO.Path.Combine(appBase, neutLang));
                    }
                }

                // The configured global path is searched after the application folders, so local
                // files win.
                if (globalResourcePath != null)
                {
                    dirsToTry.Add(System.IO.Path.Combine(globalResourcePath, lang));
                    if (hasSpec)
                        dirsToTry.Add(System.IO.Path.Combine(globalResourcePath, neutLang));
                }

                // The first folder that yields a satellite wins; for fr-FR in a web app the order
                // is bin/fr-FR, bin/fr, then the global path's fr-FR and fr.
                foreach (string path in dirsToTry)
                {
                    // Now try to load the resources from the path
                    resManager = loadResource(RESOURCE_FILE_NAME, path);
                    if (resManager != null)
                    {
                        // We've found a match, so stop
                        break;
                    }
                }
            }
            // With no satellite found, the built-in resources are used and cached for this
            // culture, so later calls skip the search.
            if (resManager == null)
            {
                ViewerSys loader = GetLoader();
                if (loader != null)
                {
                    resManager = loader.resources;
                }
                
                // Writes to the shared table happen under the lock; if another thread already
                // stored a manager, that one is reused so all callers share one instance.
                lock (writerLock)
                {
                    if (!resourcesTable.Contains(keyInfo))
                        resourcesTable.Add(keyInfo, resManager);
                    else
                    {
                        // Make sure the entry in the hashtable is null, otherwise
                        //  there is a race condition
                        if (resourcesTable[keyInfo] == null)
                            resourcesTable[keyInfo] = resManager;
                        else
                            resManager = (ResourceManager)resourcesTable[keyInfo];
                    }
                }
            }
            else if (!resourcesTable.Contains(keyInfo) ||
                     resourcesTable[keyInfo] == null)
            {
                // The else branch in this block also covers an existing null entry, because the
                // outer test lets one through.
                lock (writerLock)
                {
                    // This condition is also true when a null entry already exists, and Add then
                    // throws for the duplicate key.
                    if (!resourcesTable.Contains(keyInfo) ||
                        resourcesTable[keyInfo] == null)
                        resourcesTable.Add(keyInfo, resManager);
                    else
                    {
                        // Make sure the entry in the hashtable is null, otherwise
                        //  there is a race condition
                        if (resourcesTable[keyInfo] == null)
                            resourcesTable[keyInfo] = resManager;
                        else
                            resManager = (ResourceManager)resourcesTable[keyInfo];
                    }
                }
            }
            return resManager;
        }

        /// <summary>
        /// Private method loadResource
        /// </summary>
        /// <param name="className">string className</param>
        /// <param name="path">string path</param>
        /// <returns>ResourceManager</returns>
        [SecuritySafeCritical]
        private static ResourceManager loadResource(string className, string path)
        {
            // Returns null when the file is missing or cannot be loaded, so the caller moves on to
            // the next folder.
            ResourceManager resManager = null;

            try
            {
                // Now make up the full path from the path and the resources
                string fullPath = Path.Combine(path, className + ".custom_resources.dll");
                // Read access is asserted for this one file only.
                System.Security.Permissions.FileIOPermission p = new FileIOPermission(FileIOPermissionAccess.Read, fullPath);
                p.Assert();
                if (File.Exists(fullPath))
                {
                    // The file exists in the path so now read it and 
                    //  create a resource manager based off it.
                    Assembly assem = Assembly.LoadFrom(fullPath);
                    // The base name is the assembly name, so the satellite must embed its
                    // resources under that name.
                    resManager = new System.Resources.ResourceManager(className, assem);
                }
                // If an exception is thrown before this line, the assert is not reverted here.
                CodeAccessPermission.RevertAssert();
            }
            catch 
            {
                // Any failure counts as "not found" and lets the search continue.
                resManager = null;
            }
            return resManager;
        }

        /// <summary>
        /// Method GetString for a given name. The result is formatted with the supplied arguments.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type string.
        /// </returns>
        public static string GetString(string name, params object[] args)
        {
            // Uses the culture of the current client instead of the thread culture.
            return ViewerSys.GetString(SharedUtils.GetClientCulture(), name, args);
        }

        /// <summary>
        /// Method GetString for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type string.
        /// </returns>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            string val = (string)getResourceValue(name, culture);
            // Formatting is applied only when arguments are given, so a text with literal braces
            // is safe unless arguments are passed.
            if (args != null && args.Length > 0)
            {
                // A missing value or a non-string value makes the cast or the format call throw
                // instead of returning an empty string.
                return string.Format(val, args); ;
            }
            return val;
        }

        /// <summary>
        /// Method GetString for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type string.
        /// </returns>
        public static string GetString(string name) 
        {
            return ViewerSys.GetString(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetString for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type string.
        /// </returns>
        public static string GetString(CultureInfo culture, string name) 
        {
            // Missing or non-string values give an empty string rather than null.
            string result = "";
            object o = getResourceValue(name, culture);
            if (o is string) 
            {
                result = (string)o;
            }
            return result;
        }
        
        /// <summary>
        /// Method GetBoolean for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type bool.
        /// </returns>
        public static bool GetBoolean(string name) 
        {
            return ViewerSys.GetBoolean(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetBoolean for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type bool.
        /// </returns>
        public static bool GetBoolean(CultureInfo culture, string name) 
        {
            // All typed getters return the type's default when the key is missing or the stored
            // value has another type; no conversion is attempted.
            bool result = false;
            object o = getResourceValue(name, culture);
            if (o is bool) {
                result = (bool)o;
            }
            return result;
        }

        /// <summary>
        /// Method GetChar for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type char.
        /// </returns>
        public static char GetChar(string name) 
        {
            return ViewerSys.GetChar(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetChar for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type char.
        /// </returns>
        public static char GetChar(CultureInfo culture, string name) 
        {
            char result = '\0';
            object o = getResourceValue(name, culture);
            if (o is char) 
            {
                result = (char)o;
            }
            return result;
        }

        /// <summary>
        /// Method GetByte for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type byte.
        /// </returns>
        public static byte GetByte(string name) 
        {
            return ViewerSys.GetByte(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetByte for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type byte.
        /// </returns>
        public static byte GetByte(CultureInfo culture, string name) 
        {
            byte result = 0;
            object o = getResourceValue(name, culture);
            if (o is byte) 
            {
                result = (byte)o;
            }
            return result;
        }
        
        /// <summary>
        /// Method GetShort for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type short.
        /// </returns>
        public static short GetShort(string name) 
        {
            return ViewerSys.GetShort(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetShort for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type short.
        /// </returns>
        public static short GetShort(CultureInfo culture, string name) 
        {
            short result = 0;
            object o = getResourceValue(name, culture);
            if (o is short) 
            {
                result = (short)o;
            }
            return result;
        }
        
        /// <summary>
        /// Method GetInt for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type int.
        /// </returns>
        public static int GetInt(string name) 
        {
            return ViewerSys.GetInt(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetInt for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type int.
        /// </returns>
        public static int GetInt(CultureInfo culture, string name) 
        {
            int result = 0;
            object o = getResourceValue(name, culture);
            if (o is int) 
            {
                result = (int)o;
            }
            return result;
        }

        /// <summary>
        /// Method GetLong for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type long.
        /// </returns>
        public static long GetLong(string name) 
        {
            return ViewerSys.GetLong(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetLong for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type long.
        /// </returns>
        public static long GetLong(CultureInfo culture, string name) 
        {
            long result = 0;
            object o = getResourceValue(name, culture);
            if (o is long) 
            {
                result = (long)o;
            }
            return result;
        }

        /// <summary>
        /// Method GetFloat for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type float.
        /// </returns>
        public static float GetFloat(string name) 
        {
            return ViewerSys.GetFloat(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetFloat for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type float.
        /// </returns>
        public static float GetFloat(CultureInfo culture, string name) 
        {
            float result = (float)0.0;
            object o = getResourceValue(name, culture);
            if (o is float) 
            {
                result = (float)o;
            }
            return result;
        }

        /// <summary>
        /// Method GetDouble for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type double.
        /// </returns>
        public static double GetDouble(string name) 
        {
            return ViewerSys.GetDouble(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetDouble for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type double.
        /// </returns>
        public static double GetDouble(CultureInfo culture, string name) 
        {
            double result = 0.0;
            object o = getResourceValue(name, culture);
            if (o is double) 
            {
                result = (double)o;
            }
            return result;
        }

        /// <summary>
        /// Method GetObject for a given name.
        /// </summary>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type Object.
        /// </returns>
        public static object GetObject(string name) 
        {
            return ViewerSys.GetObject(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Method GetObject for a given name and CultureInfo.
        /// </summary>
        /// <param name="culture">
        /// CultureInfo type.
        /// </param>
        /// <param name="name">
        /// String type.
        /// </param>
        /// <returns>
        /// Resource object of type Object.
        /// </returns>
        public static object GetObject(CultureInfo culture, string name) 
        {
            return getResourceValue(name, culture);
        }

        /// <summary>
        /// Private method getResourceValue
        /// </summary>
        /// <param name="name">string name</param>
        /// <param name="culture">CultureInfo culture</param>
        /// <returns>object</returns>
        private static object getResourceValue(string name, CultureInfo culture) 
        {
            object o = null;
            // The cached manager may be a satellite or the built-in one; either way it is asked
            // with the requested culture.
            ResourceManager manager = getResourceManager(culture);
            o = manager.GetObject(name, culture);

            // If non is found, see if it is in the standard resource manager. This
            //  allows the user to override runtime resource files with things the
            //  initial design might not have thought of.
            if (o == null)
            {
                // Keys absent from a satellite still resolve from the built-in resources, so a
                // satellite only needs the entries it overrides.
                ViewerSys loader = GetLoader();
                if (loader != null)
                {
                    ResourceManager sysResources = loader.resources;
                    o = sysResources.GetObject(name, culture);
                }
            }
            return o;
        }
    }
}
