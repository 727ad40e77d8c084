/*
 * Looks up localized resource values by name and culture for URL reporting, preferring a custom
 * resource assembly named after this assembly with a ".custom_resources.dll" suffix over the
 * resources embedded in this assembly. getResourceManager searches culture-named folders under the
 * application directory and then under an optional global path, and caches the chosen
 * ResourceManager per culture in a static Hashtable. writerLock guards both that cache and the
 * one-time creation of the instance that holds the embedded resources. The typed getters all go
 * through getResourceValue, which falls back to the embedded resources for any key the custom
 * assembly lacks, and they return the type's default value when the stored value has a different
 * type.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Web;

using AlraLios.Shared;

namespace AlraLios.Web.UrlReporting
{
    /// <summary>
    /// Provides localized resources for URL reporting.  Custom resource assemblies
    /// found next to the application or in the global resource path take precedence
    /// over the resources embedded in this assembly.
    /// </summary>
    internal class UrlReportingSys
    {
        /// <summary>
        /// Resource key names, passed as the name argument of the getters below.
        /// </summary>
        internal const string L_ACCOUNT_INFO = "L_ACCOUNT_INFO";
        internal const string L_IF_YOU_ARE_UNSURE = "L_IF_YOU_ARE_UNSURE";
        internal const string L_LOG_ON = "L_LOG_ON";
        internal const string L_Logon_Authentication = "L_Logon_Authentication";
        internal const string L_Logon_CMS = "L_Logon_CMS";
        internal const string L_Logon_Password = "L_Logon_Password";
        internal const string L_Logon_Title = "L_Logon_Title";
        internal const string L_Logon_Username = "L_Logon_Username";
        internal const string L_PLS_CHK_APS = "L_PLS_CHK_APS";
        internal const string L_REENTER_USERNAME = "L_REENTER_USERNAME";
        internal const string L_RETRIEVE_ERROR = "L_RETRIEVE_ERROR";

        private static bool loading;
        private static UrlReportingSys loader;
        private ResourceManager resources;
        private static Hashtable resourcesTable;
        private static string globalResourcePath;
        /// <summary>
        /// Simple name of this assembly. It is both the file-name prefix of the custom resource DLL
        /// and the base name of the ResourceManager built over that DLL in loadResource.
        /// </summary>
        private static string RESOURCE_FILE_NAME;
        /// <summary>
        /// Serializes creation of the loader and every write to resourcesTable.
        /// </summary>
        private static object writerLock;
        private static bool writing;

        static UrlReportingSys()
        {
            loading = false;
            loader = null;
            writing = false;
            // Null when the appSettings key is absent; getResourceManager then skips the global
            // search folders.
            globalResourcePath = System.Configuration.ConfigurationSettings.AppSettings["globalResourcePath"];
            resourcesTable = new Hashtable();
            FileIOPermission permission = new FileIOPermission(PermissionState.Unrestricted);
            permission.Assert();
            RESOURCE_FILE_NAME = typeof(UrlReportingSys).Assembly.GetName().Name;
            writerLock = new object();
        }

        private UrlReportingSys()
        {
            // Base name "AlraLios.Web.UrlReporting" in this assembly. This embedded manager is the
            // fallback in both getResourceManager and getResourceValue.
            resources = new ResourceManager("AlraLios.Web.UrlReporting", GetType().Module.Assembly);
        }

        /// <summary>
        /// Double-checked creation: the outer test avoids taking the lock once the loader exists,
        /// and the inner test stops two threads that both saw null from each building an instance.
        /// </summary>
        private static UrlReportingSys GetLoader()
        {
            if (loader == null)
            {
                lock (writerLock)
                {
                    if (loader == null)
                    {
                        loading = true;
                        try
                        {
                            loader = new UrlReportingSys();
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

        private static ResourceManager getResourceManager(CultureInfo keyInfo)
        {
            ResourceManager manager = null;

            // A cache hit needs a non-null entry; otherwise the folder search runs again.
            if (resourcesTable.Contains(keyInfo) && resourcesTable[keyInfo] != null)
            {
                manager = (ResourceManager)resourcesTable[keyInfo];
            }
            else
            {
                string cultureName = keyInfo.Name;
                string parentName = keyInfo.Parent.Name;
                // Neutral cultures skip the parent folder. For example, "de-DE" searches "de-DE"
                // and then "de", while "de" searches only "de", because its parent is the
                // invariant culture with an empty name.
                bool useParent = !keyInfo.IsNeutralCulture;

                FileIOPermission permission = new FileIOPermission(PermissionState.Unrestricted);
                permission.Assert();
                // The base directory is read under an asserted file permission that is reverted
                // immediately afterwards.
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                CodeAccessPermission.RevertAssert();

                // Collect the directories to search for a custom resource assembly
                ArrayList searchPaths = new ArrayList();
                if (baseDirectory != null)
                {
                    // Inside an HTTP request the custom assemblies are looked for under the bin
                    // subfolder. For example, with base C:\app and culture fr-FR, the search goes
                    // to C:\app\bin\fr-FR and then C:\app\bin\fr. Outside a request, the search
                    // goes to C:\app\fr-FR and then C:\app\fr.
                    if (HttpContext.Current != null)
                    {
                        string binDirectory = Path.Combine(baseDirectory, "bin");
                        searchPaths.Add(Path.Combine(binDirectory, cultureName));
                        if (useParent) searchPaths.Add(Path.Combine(binDirectory, parentName));
                    }
                    else
                    {
                        searchPaths.Add(Path.Combine(baseDirectory, cultureName));
                        if (useParent) searchPaths.Add(Path.Combine(baseDirectory, parentName));
                    }
                }
                if (globalResourcePath != null)
                {
                    searchPaths.Add(Path.Combine(globalResourcePath, cultureName));
                    if (useParent) searchPaths.Add(Path.Combine(globalResourcePath, parentName));
                }

                // The first folder that yields a loadable assembly wins. The order is local
                // culture, local parent, global culture, global parent.
                foreach (string path in searchPaths)
                {
                    manager = loadResource(RESOURCE_FILE_NAME, path);
                    if (manager != null)
                    {
                        break;
                    }
                }
            }

            // No custom assembly was found, so the embedded manager is used and cached, and later
            // lookups for this culture skip the file search.
            if (manager == null)
            {
                // Fall back to the resources embedded in this assembly
                UrlReportingSys sys = GetLoader();
                if (sys != null)
                {
                    manager = sys.resources;
                }
                // The cache is re-checked under the lock: if another thread stored a manager
                // meanwhile, that one is returned, so callers for a culture share one instance.
                lock (writerLock)
                {
                    if (!resourcesTable.Contains(keyInfo))
                        resourcesTable.Add(keyInfo, manager);
                    else if (resourcesTable[keyInfo] == null)
                        resourcesTable[keyInfo] = manager;
                    else
                        manager = (ResourceManager)resourcesTable[keyInfo];
                }
            }
            else if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
            {
                // A custom manager found by the search is stored so the DLL is not probed again
                // for this culture.
                lock (writerLock)
                {
                    if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
                        resourcesTable.Add(keyInfo, manager);
                    else if (resourcesTable[keyInfo] == null)
                        resourcesTable[keyInfo] = manager;
                    else
                        manager = (ResourceManager)resourcesTable[keyInfo];
                }
            }
            return manager;
        }

        /// <summary>
        /// Returns null when the file does not exist or when anything in the load throws. Read
        /// access is asserted only for this one file name.
        /// </summary>
        private static ResourceManager loadResource(string className, string path)
        {
            ResourceManager manager = null;
            try
            {
                string fileName = Path.Combine(path, className + ".custom_resources.dll");
                FileIOPermission permission = new FileIOPermission(FileIOPermissionAccess.Read, fileName);
                permission.Assert();
                if (File.Exists(fileName))
                {
                    Assembly assembly = Assembly.LoadFrom(fileName);
                    // The resource base name is the assembly's simple name, so the custom DLL must
                    // embed its resources under that name.
                    manager = new ResourceManager(className, assembly);
                }
                CodeAccessPermission.RevertAssert();
            }
            catch
            {
                manager = null;
            }
            return manager;
        }

        /// <summary>
        /// The overloads without a culture use SharedUtils.GetClientCulture().
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            return GetString(SharedUtils.GetClientCulture(), name, args);
        }

        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            // The value is cast to string, so a non-string resource throws InvalidCastException.
            // With no args, the value is returned as is, which is null when the key is not found
            // anywhere. This differs from GetString(culture, name), which returns "".
            string format = (string)getResourceValue(name, culture);
            if (args != null && args.Length > 0)
            {
                // The resource text is the composite format. For example, the text "Page {0}" with
                // args {3} gives "Page 3".
                return string.Format(format, args);
            }
            return format;
        }

        public static string GetString(string name)
        {
            return GetString(SharedUtils.GetClientCulture(), name);
        }

        public static string GetString(CultureInfo culture, string name)
        {
            // Stays "" when the key is missing or holds a non-string value.
            string result = "";
            object value = getResourceValue(name, culture);
            if (value is string)
            {
                result = (string)value;
            }
            return result;
        }

        public static bool GetBoolean(string name)
        {
            return GetBoolean(SharedUtils.GetClientCulture(), name);
        }

        public static bool GetBoolean(CultureInfo culture, string name)
        {
            // Like the other typed getters, this does not convert values. It returns true only for
            // a stored bool; an int 1 stored under this name gives false.
            bool result = false;
            object value = getResourceValue(name, culture);
            if (value is bool)
            {
                result = (bool)value;
            }
            return result;
        }

        public static char GetChar(string name)
        {
            return GetChar(SharedUtils.GetClientCulture(), name);
        }

        public static char GetChar(CultureInfo culture, string name)
        {
            char result = '\0';
            object value = getResourceValue(name, culture);
            if (value is char)
            {
                result = (char)value;
            }
            return result;
        }

        public static byte GetByte(string name)
        {
            return GetByte(SharedUtils.GetClientCulture(), name);
        }

        public static byte GetByte(CultureInfo culture, string name)
        {
            byte result = 0;
            object value = getResourceValue(name, culture);
            if (value is byte)
            {
                result = (byte)value;
            }
            return result;
        }

        public static short GetShort(string name)
        {
            return GetShort(SharedUtils.GetClientCulture(), name);
        }

        public static short GetShort(CultureInfo culture, string name)
        {
            // The boxed value must be exactly a short. A stored int 5 gives 0 here, and a stored
            // short gives 0 from GetInt.
            short result = 0;
            object value = getResourceValue(name, culture);
            if (value is short)
            {
                result = (short)value;
            }
            return result;
        }

        public static int GetInt(string name)
        {
            return GetInt(SharedUtils.GetClientCulture(), name);
        }

        public static int GetInt(CultureInfo culture, string name)
        {
            int result = 0;
            object value = getResourceValue(name, culture);
            if (value is int)
            {
                result = (int)value;
            }
            return result;
        }

        public static long GetLong(string name)
        {
            return GetLong(SharedUtils.GetClientCulture(), name);
        }

        public static long GetLong(CultureInfo culture, string name)
        {
            long result = 0L;
            object value = getResourceValue(name, culture);
            if (value is long)
            {
                result = (long)value;
            }
            return result;
        }

        public static float GetFloat(string name)
        {
            return GetFloat(SharedUtils.GetClientCulture(), name);
        }

        public static float GetFloat(CultureInfo culture, string name)
        {
            float result = 0f;
            object value = getResourceValue(name, culture);
            if (value is float)
            {
                result = (float)value;
            }
            return result;
        }

        public static double GetDouble(string name)
        {
            return GetDouble(SharedUtils.GetClientCulture(), name);
        }

        public static double GetDouble(CultureInfo culture, string name)
        {
            double result = 0d;
            object value = getResourceValue(name, culture);
            if (value is double)
            {
                result = (double)value;
            }
            return result;
        }

        public static object GetObject(string name)
        {
            return GetObject(SharedUtils.GetClientCulture(), name);
        }

        /// <summary>
        /// Returns the raw value, or null when neither the culture's manager nor the embedded one
        /// has the key.
        /// </summary>
        public static object GetObject(CultureInfo culture, string name)
        {
            return getResourceValue(name, culture);
        }

        private static object getResourceValue(string name, CultureInfo culture)
        {
            object value = null;
            // This is the custom manager when one was found for the culture, otherwise the
            // embedded one.
            ResourceManager manager = getResourceManager(culture);
            value = manager.GetObject(name, culture);
            // A null result means the key is absent there, so the embedded resources are tried
            // next. This lets a custom assembly override only some keys.
            if (value == null)
            {
                UrlReportingSys sys = GetLoader();
                if (sys != null)
                {
                    ResourceManager defaultManager = sys.resources;
                    value = defaultManager.GetObject(name, culture);
                }
            }
            return value;
        }
    }
}
