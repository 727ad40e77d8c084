/*
 * Looks up resource values by name for a culture. For each CultureInfo, getResourceManager picks a
 * ResourceManager from the first custom resource assembly found along a list of search folders, or
 * else this assembly's embedded resources, and caches the pick in resourcesTable under writerLock.
 * getResourceValue asks that manager and, when it returns null, asks the embedded resources. The
 * typed getters wrap getResourceValue, with or without an explicit culture, and return a default
 * value when the resource is missing or of another type.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Web;
using AlraLios.Shared;

namespace AlraLios.Web.Services
{
    /// <summary>
    /// Looks up localized resources, preferring custom resource assemblies
    /// found next to the application or in the configured global resource path.
    /// </summary>
    internal class WebServicesSys
    {
        /// <summary>
        /// Each key constant equals its own name, so the constant can be passed straight to
        /// GetString.
        /// </summary>
        internal const String IDS_ERR_CANNOT_CREATE_REPORTSOURCE = "IDS_ERR_CANNOT_CREATE_REPORTSOURCE";
        internal const String IDS_ERR_DIRECTORY_NOT_FOUND = "IDS_ERR_DIRECTORY_NOT_FOUND";
        internal const String IDS_ERR_PROMPTING_NOT_SUPPORTED = "IDS_ERR_PROMPTING_NOT_SUPPORTED";
        internal const String IDS_ERROR_PROPERTY_NOT_SUPPORTED = "IDS_ERROR_PROPERTY_NOT_SUPPORTED";

        private static bool loading;
        private static WebServicesSys loader;
        private ResourceManager resources;
        /// <summary>
        /// Maps each CultureInfo to the ResourceManager chosen for it, so later lookups for that
        /// culture skip the file search; all writes take writerLock.
        /// </summary>
        private static Hashtable resourcesTable;
        private static String globalResourcePath;
        /// <summary>
        /// Holds this assembly's simple name, used both as the prefix of the custom file name (name
        /// + .custom_resources.dll) and as the base name handed to that file's ResourceManager.
        /// </summary>
        private static String RESOURCE_FILE_NAME;
        private static object writerLock;
        private static bool writing;

        [SecuritySafeCritical]
        static WebServicesSys()
        {
            loading = false;
            loader = null;
            writing = false;
            // Null when the app setting is absent, in which case getResourceManager skips the
            // global search folders.
            globalResourcePath = ConfigurationSettings.AppSettings["globalResourcePath"];
            resourcesTable = new Hashtable();
            FileIOPermission permission = new FileIOPermission(PermissionState.Unrestricted);
            permission.Assert();
            RESOURCE_FILE_NAME = typeof(WebServicesSys).Assembly.GetName().Name;
            writerLock = new object();
        }

        private WebServicesSys()
        {
            // The base name is this class's full type name, so the embedded resources must be
            // stored under it; this manager is the final fallback for every lookup.
            resources = new ResourceManager("AlraLios.Web.Services.WebServicesSys", GetType().Module.Assembly);
        }

        private static WebServicesSys GetLoader()
        {
            // Builds the single shared instance on first call; the second null test inside the
            // lock stops two threads that both saw null from each making one.
            if (loader == null)
            {
                lock (writerLock)
                {
                    if (loader == null)
                    {
                        loading = true;
                        try
                        {
                            loader = new WebServicesSys();
                        }
                        finally
                        {
                            loading = false;
                        }
                    }
                }
            }
            return loader;
        }

        [SecuritySafeCritical]
        private static ResourceManager getResourceManager(CultureInfo keyInfo)
        {
            ResourceManager resourceManager = null;

            // A stored non-null manager is a cache hit and skips both the search and the storing
            // below.
            if (resourcesTable.Contains(keyInfo) && resourcesTable[keyInfo] != null)
            {
                resourceManager = (ResourceManager)resourcesTable[keyInfo];
            }
            else
            {
                String sCultureName = keyInfo.Name;
                String sParentName = keyInfo.Parent.Name;
                // A neutral culture such as fr has the invariant culture as parent, whose empty
                // name would just repeat the base folder, so only specific cultures such as fr-CA
                // also try their parent, here fr.
                bool bUseParent = !keyInfo.IsNeutralCulture;

                FileIOPermission permission = new FileIOPermission(PermissionState.Unrestricted);
                permission.Assert();
                // The base directory is read under a temporary unrestricted file permission that
                // is reverted right after.
                String sBaseDir = AppDomain.CurrentDomain.BaseDirectory;
                CodeAccessPermission.RevertAssert();

                ArrayList searchPaths = new ArrayList();
                if (sBaseDir != null)
                {
                    // When running under a web request the search uses the bin folder. For fr-CA
                    // and a base of C:\site the order is C:\site\bin\fr-CA, then C:\site\bin\fr,
                    // then the same two names under globalResourcePath.
                    if (HttpContext.Current != null)
                    {
                        String sBinDir = Path.Combine(sBaseDir, "bin");
                        searchPaths.Add(Path.Combine(sBinDir, sCultureName));
                        if (bUseParent)
                        {
                            searchPaths.Add(Path.Combine(sBinDir, sParentName));
                        }
                    }
                    else
                    {
                        searchPaths.Add(Path.Combine(sBaseDir, sCultureName));
                        if (bUseParent)
                        {
                            searchPaths.Add(Path.Combine(sBaseDir, sParentName));
                        }
                    }
                }

                if (globalResourcePath != null)
                {
                    searchPaths.Add(Path.Combine(globalResourcePath, sCultureName));
                    if (bUseParent)
                    {
                        searchPaths.Add(Path.Combine(globalResourcePath, sParentName));
                    }
                }

                // The first folder holding a loadable custom assembly wins; later folders are not
                // tried.
                foreach (String sPath in searchPaths)
                {
                    resourceManager = loadResource(RESOURCE_FILE_NAME, sPath);
                    if (resourceManager != null)
                    {
                        break;
                    }
                }
            }

            // No custom assembly was found, so the embedded manager is stored for this culture,
            // sparing later calls the search; if another thread stored a manager first, that one
            // is returned so all callers share it.
            if (resourceManager == null)
            {
                WebServicesSys sysLoader = GetLoader();
                if (sysLoader != null)
                {
                    resourceManager = sysLoader.resources;
                }

                lock (writerLock)
                {
                    if (!resourcesTable.Contains(keyInfo))
                    {
                        resourcesTable.Add(keyInfo, resourceManager);
                    }
                    else if (resourcesTable[keyInfo] == null)
                    {
                        resourcesTable[keyInfo] = resourceManager;
                    }
                    else
                    {
                        resourceManager = (ResourceManager)resourcesTable[keyInfo];
                    }
                }
            }
            else if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
            {
                // A custom manager was found: it is stored unless another thread stored one
                // meanwhile, in which case the stored one is returned instead.
                lock (writerLock)
                {
                    if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
                    {
                        resourcesTable.Add(keyInfo, resourceManager);
                    }
                    else
                    {
                        resourceManager = (ResourceManager)resourcesTable[keyInfo];
                    }
                }
            }

            return resourceManager;
        }

        [SecuritySafeCritical]
        private static ResourceManager loadResource(String className, String path)
        {
            ResourceManager resourceManager = null;
            try
            {
                // With an assembly name of N and a search folder of C:\site\bin\fr-CA, the file
                // looked for is C:\site\bin\fr-CA\N.custom_resources.dll.
                String sFileName = Path.Combine(path, className + ".custom_resources.dll");
                FileIOPermission permission = new FileIOPermission(FileIOPermissionAccess.Read, sFileName);
                permission.Assert();
                if (File.Exists(sFileName))
                {
                    Assembly resourceAssembly = Assembly.LoadFrom(sFileName);
                    // The manager reads from the loaded file under the same base name as the file
                    // prefix; any failure while loading gives null, and the caller moves on to the
                    // next folder.
                    resourceManager = new ResourceManager(className, resourceAssembly);
                }
                CodeAccessPermission.RevertAssert();
            }
            catch
            {
                resourceManager = null;
            }
            return resourceManager;
        }

        /// <summary>
        /// Uses the culture from SharedUtils.GetClientCulture; a call with only a name binds to
        /// GetString(String) instead, since the non-params overload is preferred.
        /// </summary>
        public static String GetString(String name, params object[] args)
        {
            return GetString(SharedUtils.GetClientCulture(), name, args);
        }

        public static String GetString(CultureInfo culture, String name, params object[] args)
        {
            String sValue = (String)getResourceValue(name, culture);
            // Formats only when arguments are given, so a value such as "Folder {0} not found"
            // with \Sales becomes "Folder \Sales not found"; a missing name gives null from this
            // overload, while GetString(culture, name) gives an empty string.
            if (args != null && args.Length > 0)
            {
                return String.Format(sValue, args);
            }
            else
            {
                return sValue;
            }
        }

        public static String GetString(String name)
        {
            return GetString(SharedUtils.GetClientCulture(), name);
        }

        public static String GetString(CultureInfo culture, String name)
        {
            String sValue = "";
            object value = getResourceValue(name, culture);
            // Any value that is missing or not a string yields an empty string.
            if (value is String)
            {
                sValue = (String)value;
            }
            return sValue;
        }

        public static bool GetBoolean(String name)
        {
            return GetBoolean(SharedUtils.GetClientCulture(), name);
        }

        public static bool GetBoolean(CultureInfo culture, String name)
        {
            bool bValue = false;
            // Each typed getter unboxes only an exact type match: a value stored as int and read
            // through GetLong gives 0L, and a missing value gives false, '\0' or zero.
            object value = getResourceValue(name, culture);
            if (value is bool)
            {
                bValue = (bool)value;
            }
            return bValue;
        }

        public static char GetChar(String name)
        {
            return GetChar(SharedUtils.GetClientCulture(), name);
        }

        public static char GetChar(CultureInfo culture, String name)
        {
            char cValue = '\0';
            object value = getResourceValue(name, culture);
            if (value is char)
            {
                cValue = (char)value;
            }
            return cValue;
        }

        public static byte GetByte(String name)
        {
            return GetByte(SharedUtils.GetClientCulture(), name);
        }

        public static byte GetByte(CultureInfo culture, String name)
        {
            byte byValue = 0;
            object value = getResourceValue(name, culture);
            if (value is byte)
            {
                byValue = (byte)value;
            }
            return byValue;
        }

        public static short GetShort(String name)
        {
            return GetShort(SharedUtils.GetClientCulture(), name);
        }

        public static short GetShort(CultureInfo culture, String name)
        {
            short sValue = 0;
            object value = getResourceValue(name, culture);
            if (value is short)
            {
                sValue = (short)value;
            }
            return sValue;
        }

        public static int GetInt(String name)
        {
            return GetInt(SharedUtils.GetClientCulture(), name);
        }

        public static int GetInt(CultureInfo culture, String name)
        {
            int iValue = 0;
            object value = getResourceValue(name, culture);
            if (value is int)
            {
                iValue = (int)value;
            }
            return iValue;
        }

        public static long GetLong(String name)
        {
            return GetLong(SharedUtils.GetClientCulture(), name);
        }

        public static long GetLong(CultureInfo culture, String name)
        {
            long lValue = 0L;
            object value = getResourceValue(name, culture);
            if (value is long)
            {
                lValue = (long)value;
            }
            return lValue;
        }

        public static float GetFloat(String name)
        {
            return GetFloat(SharedUtils.GetClientCulture(), name);
        }

        public static float GetFloat(CultureInfo culture, String name)
        {
            float fValue = 0f;
            object value = getResourceValue(name, culture);
            if (value is float)
            {
                fValue = (float)value;
            }
            return fValue;
        }

        public static double GetDouble(String name)
        {
            return GetDouble(SharedUtils.GetClientCulture(), name);
        }

        public static double GetDouble(CultureInfo culture, String name)
        {
            double dValue = 0d;
            object value = getResourceValue(name, culture);
            if (value is double)
            {
                dValue = (double)value;
            }
            return dValue;
        }

        public static object GetObject(String name)
        {
            return GetObject(SharedUtils.GetClientCulture(), name);
        }

        public static object GetObject(CultureInfo culture, String name)
        {
            return getResourceValue(name, culture);
        }

        /// <summary>
        /// Asks the culture's manager first and then the embedded resources, so a custom assembly
        /// need hold only the names it overrides; the culture is passed to GetObject too, letting
        /// each manager fall back through parent cultures.
        /// </summary>
        private static object getResourceValue(String name, CultureInfo culture)
        {
            object value = null;
            ResourceManager resourceManager = getResourceManager(culture);
            value = resourceManager.GetObject(name, culture);
            if (value == null)
            {
                WebServicesSys sysLoader = GetLoader();
                if (sysLoader != null)
                {
                    value = sysLoader.resources.GetObject(name, culture);
                }
            }
            return value;
        }
    }
}
