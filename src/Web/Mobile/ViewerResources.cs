/*
 * Looks up text and format strings by key in the embedded resource table, in the client's culture.
 * The first GetString call builds, under a lock, one shared instance that owns the
 * ResourceManager, and every later lookup reuses it. GetFormatString returns the same text as
 * GetString, and callers pass it to string.Format. The constants name the keys used for command
 * captions, property descriptions and error messages.
 */
namespace AlraLios.Web.Mobile
{
    using System.Reflection;
    using System.Resources;
    using System.Collections;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Permissions;
    using System.Security.Principal;

    internal class ViewerResources
    {
        // Command constants
        internal const string PreviousCommandKey = "IDS_COMMAND_PREVIOUS";
        /// <summary>
        /// Callers format this with two arguments. For example, ReportPartsDataSource passes an
        /// item's title as {0} and its comma-joined data as {1}.
        /// </summary>
        internal const string OneColumnDisplayFormatKey = "IDS_ONE_COLUMN_DISPLAY_FORMAT";
        internal const string DrilldownCommandKey = "IDS_COMMAND_DRILLDOWN";
        internal const string BackCommandKey = "IDS_COMMAND_BACK";
        internal const string NextCommandKey = "IDS_COMMAND_NEXT";

        // Managment property description constants
        internal const string MaxColumnsDescriptionKey = "ID_MaxColumnsDescr";
        internal const string RecordNumberDescriptionKey = "ID_RecordNumberDescr";
        internal const string ReportSourceDescriptionKey = "ID_ReportSourceDescr";
        internal const string LogOnInfoDescriptionKey = "ID_LogOnInfoDescr";
        internal const string ReportPartsDescriptionKey = "ID_ReportPartsDescr";
        internal const string ReportSourceClassFactoryNameDescriptionKey = "ID_ReportSourceClassFactoryNameDescr";
        internal const string ParameterFieldInfoDescriptionKey = "ID_ParameterFieldInfoDescr";
        internal const string IsDisplayHeaderDescriptionKey = "ID_IsDisplayHeaderDescr";
        internal const string SelectionFormulaDescriptionKey = "ID_SelectionFormulaDescr";
        internal const string OnDrillDescriptionKey = "ID_OnDrillDescr";
        internal const string IsDisplayTitleDescriptionKey = "ID_IsDisplayTitleDescr";
        internal const string OnReportPartBookmarkNavigationDescriptionKey = "ID_OnReportPartBookmarkNavigationDescr";
        internal const string AutoDataBindDescriptionKey = "ID_AutoDataBindDescr";
        internal const string EnterpriseLogonDescriptionKey = "ID_EnterpriseLogonDescr";

        // Managment exception constants
        internal const string ProgrammingErrorKey = "ID_ProgrammingErr";
        internal const string MaxColumnsLessThan1ErrorKey = "ID_MaxColumnsLessThan1Err";
        internal const string NoReportPartsKey = "ID_NoReportParts";
        internal const string NoReportSourceKey = "ID_NoReportSource";

        //others
        private static bool m_UseParentResource = false;
        /// <summary>
        /// Built on the first GetString call and shared by every later call.
        /// </summary>
        private static ViewerResources m_SysRM = null;
        private ResourceManager m_rm;
        private static Hashtable m_RMCache = null;
        private static string m_globalResourcePath = null;
        private static string m_crystalWebAppBase;
        private static object m_lockObject;
        private static bool m_isInitialized = false;

        static ViewerResources()
        {
            m_globalResourcePath = ConfigurationSettings.AppSettings["globalResourcePath"];
            m_RMCache = new Hashtable();
            FileIOPermission securityAllFiles = new FileIOPermission(PermissionState.Unrestricted);
            securityAllFiles.Assert();
            m_crystalWebAppBase = typeof(ViewerResources).Assembly.GetName().Name;
			// GetString locks on this object, so it must exist before any lookup. The static
			// constructor runs before the first use of a static member, so it does.
			m_lockObject = new object();
        }

        private ViewerResources()
        {
            // This base name must match the full name of the resource embedded in this assembly.
            // Otherwise lookups throw MissingManifestResourceException.
            this.m_rm = new ResourceManager("AlraLios.Web.Mobile.MobileViewerSys", this.GetType().Module.Assembly);
        }

        /// <summary>The text of the key in the client's language; the key itself when the table lacks it.</summary>
        internal static string GetString(string key)
        {
            // The lock makes sure only one instance is built when several requests arrive at once.
            // The lookup below runs outside the lock and uses the instance set here.
            lock (m_lockObject)
            {
                if (m_SysRM == null)
                    m_SysRM = new ViewerResources();
            }
            // The culture is read on each call, so one instance serves every client language.
            // ResourceManager falls back to parent cultures and then to the neutral table.
            string value = m_SysRM.m_rm.GetString(key, AlraLios.Shared.SharedUtils.GetClientCulture());
            // A key that is missing from every table comes back unchanged, so the screen shows the
            // key instead of null.
            return value == null ? key : value;
        }

        /// <summary>A format string (with {0}, {1} places) of the table.</summary>
        internal static string GetFormatString(string key)
        {
            // No formatting happens here; the {0} and {1} places stay in the returned text.
            return GetString(key);
        }
    }
}
