using System;
using System.Text;
using System.Web;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Globalization;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise
{
    /// <summary>
    /// ResourceManager initializes a ResourceManager for each string resource
    /// and provides a single point of access for all string resources.
    /// This implementation retrieves the assembly in which "foo.resx" resides
    /// and attaches the ResourceManager associated with "foo".
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public sealed class ResourceManager
    {
        private const string STRING_RESOURCE_SUPPORTED_CULTURE_TEST = "IDS_SUPPORTED_CULTURE_TEST";

        private const string STRING_RESOURCE_PREFIX = "AlraLios.Enterprise.Strings";
        private const string STRING_RESOURCE_NAME = "AlraLios.Enterprise.Strings.strings";
        private const string STRING_RESOURCE_DEV_ONLY_RESOURCE_NAME = "AlraLios.Enterprise.Strings.strings.devonly";
        private const string STRING_RESOURCE_CATEGORY_NAME = "AlraLios.Enterprise.Strings.strings.category";
        private const string STRING_RESOURCE_LANGUAGE_INVARIANT = "en";

        private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(ResourceManager).FullName, "traces Contoso ResourceManager");
        private static readonly String _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);

        private ResourceManager()
        {
        }

        /// <summary>
        /// Loads a manager for the given base name from the strings assembly whose version matches
        /// this assembly's, so the text always comes from the same build. Assembly.Load throws if
        /// that assembly cannot be found, and the exception reaches the caller.
        /// </summary>
        private static System.Resources.ResourceManager GetResourceManager(string baseName)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            string assemblyName = string.Format("AlraLios.Enterprise.Strings, Version={0}, Culture=neutral, PublicKeyToken=692fbea5521e1304", version);
            Trace.WriteLineIf(_traceSwitch.TraceInfo, string.Format("Loading string resource \"{0}\" via assembly \"{1}\".", baseName, assemblyName), _traceCategory);
            // The string tables ship inside this one assembly.
            Assembly assembly = Assembly.GetExecutingAssembly();
            return new System.Resources.ResourceManager(baseName, assembly);
        }

        private static System.Resources.ResourceManager _resourceMgr = null;
        private static System.Resources.ResourceManager _resourceMgrDevOnly = null;
        private static System.Resources.ResourceManager _resourceMgrCategory = null;

        /// <summary>
        /// Only _resourceMgr is checked, so the three managers are created together on first use.
        /// Two threads arriving at once may each build them; the last assignment wins.
        /// </summary>
        private static void EnsureResourceManagers()
        {
            // _resourceMgr is assigned last, so if loading the dev-only or category set throws it
            // stays null and later calls run this block again.
            if (_resourceMgr == null)
            {
                _resourceMgrDevOnly = GetResourceManager(STRING_RESOURCE_DEV_ONLY_RESOURCE_NAME);
                _resourceMgrCategory = GetResourceManager(STRING_RESOURCE_CATEGORY_NAME);
                Thread.MemoryBarrier();
                _resourceMgr = GetResourceManager(STRING_RESOURCE_NAME);
            }
        }

        /// <summary>
        /// Validates the specified culture info and returns the specific instance that should be used.
        /// </summary>
        /// <param name="cultureInfo">The culture info to validate.</param>
        /// <returns>The validated culture info.</returns>
        private static CultureInfo ValidateCultureInfo(CultureInfo cultureInfo)
        {
            if (cultureInfo == null)
            {
                return null;
            }

            if (cultureInfo.IsNeutralCulture)
            {
                return cultureInfo;
            }

            // CHT is special case because we don't ship zh-MO but ship zh-CHT.
            // Thus, zh-MO requests need to use zh-CHT as the parent culture.
            if (cultureInfo.Name == "zh-MO")
            {
                return new CultureInfo("zh-CHT");
            }

            return cultureInfo.Parent;
        }

        /// <summary>
        /// Determines whether the specified resource culture is supported.
        /// </summary>
        /// <param name="cultureInfo">The culture info to test.</param>
        /// <returns><b>true</b> if the specified culture is supported; otherwise, <b>false</b>.</returns>
        public static bool IsCultureSupported(CultureInfo cultureInfo)
        {
            if (cultureInfo == null)
            {
                throw new ArgumentNullException("cultureInfo");
            }

            // Any English culture is reported as supported without touching the resources, because
            // the fallback resources serve English.
            if (cultureInfo.TwoLetterISOLanguageName == STRING_RESOURCE_LANGUAGE_INVARIANT)
            {
                return true;
            }

            EnsureResourceManagers();  // Initialize resource managers...
            // ValidateCultureInfo is applied here too, so a specific culture is tested through its
            // neutral parent. Passing tryParents as false means only that exact set counts as
            // supported.
            cultureInfo = ValidateCultureInfo(cultureInfo);  // Validate culture...
            ResourceSet resourceSet = _resourceMgr.GetResourceSet(cultureInfo, true, false);
            return resourceSet != null;
        }

        /// <summary>
        /// Gets the page request culture info.
        /// </summary>
        /// <returns>The page request culture info.</returns>
        public static CultureInfo GetPageRequestCultureInfo()
        {
            if (HttpContext.Current == null)
            {
                return null;
            }

            if (HttpContext.Current.Request.UserLanguages == null)
            {
                return null;
            }

            foreach (string user_language in HttpContext.Current.Request.UserLanguages)
            {
                // Drops a quality suffix, so "de-DE;q=0.8" yields "de-DE".
                string culture_name = user_language.Split(new char[] { ';' })[0];
                // A bare "zh" is made specific so that validation gives it a Chinese parent rather
                // than leaving it neutral.
                if (culture_name == "zh")
                {
                    culture_name = "zh-CN";
                }

                CultureInfo culture_info = Utils.Utilities.GetCultureInfoFromName(culture_name);
                // The result is validated again later inside IsCultureSupported, so a specific
                // culture is validated twice. For example, de-DE becomes de here, and de is
                // neutral, so the second pass leaves it as de.
                culture_info = ValidateCultureInfo(culture_info); // Validate culture...
                if (culture_info != null && IsCultureSupported(culture_info))
                {
                    return culture_info;
                }
            }

            return null;
        }

        /// <summary>
        /// Retrieves the value of a resource for the specified culture.
        /// </summary>
        /// <param name="id">The string resource ID.</param>
        /// <param name="cultureInfo">The culture info to use for localizing the resource string.</param>
        /// <returns>The string value for the specified string resource ID.</returns>
        public static string GetString(string id, CultureInfo cultureInfo)
        {
            EnsureResourceManagers();  // Initialize resource managers...

            string what;
            string culture;
            if (cultureInfo != null)
            {
                cultureInfo = ValidateCultureInfo(cultureInfo); // Validate culture...
                what = "explicit";
                culture = cultureInfo.Name;
            }
            else if ((cultureInfo = GetPageRequestCultureInfo()) != null)
            {
                what = "request";
                culture = cultureInfo.Name;
            }
            else
            {
                what = "thread";
                culture = Thread.CurrentThread.CurrentUICulture.Name;
            }

            // Because general is searched first, an id defined in several sets always resolves to
            // the general value.
            string value = _resourceMgr.GetString(id, cultureInfo);  // Get string from general resource...
            if (value != null)
            {
                Trace.WriteLineIf(_traceSwitch.TraceVerbose, string.Format("Resource string \"{0}\" found value \"{1}\" with {2} culture \"{3}\" in general resource.", id, value, what, culture), _traceCategory);
                return value;
            }

            value = _resourceMgrDevOnly.GetString(id, cultureInfo);  // Get string from devonly resource...
            if (value != null)
            {
                Trace.WriteLineIf(_traceSwitch.TraceVerbose, string.Format("Resource string \"{0}\" found value \"{1}\" with {2} culture \"{3}\" in dev-only resource.", id, value, what, culture), _traceCategory);
                return value;
            }

            value = _resourceMgrCategory.GetString(id, cultureInfo);  // Get string from category resource...
            if (value != null)
            {
                Trace.WriteLineIf(_traceSwitch.TraceVerbose, string.Format("Resource string \"{0}\" found value \"{1}\" with {2} culture \"{3}\" in category resource.", id, value, what, culture), _traceCategory);
                return value;
            }

            Trace.WriteLineIf(_traceSwitch.TraceError, string.Format("Resource string \"{0}\" not found with {1} culture \"{2}\".", id, what, culture), _traceCategory);
            return null;
        }

        /// <summary>
        /// Retrieves the value of a resource for the current culture.
        /// </summary>
        /// <param name="id">The string resource ID.</param>
        /// <returns>The string value for the current culture for the specified string resource ID.</returns>
        public static string GetString(string id)
        {
            return GetString(id, null);
        }
    }
}
