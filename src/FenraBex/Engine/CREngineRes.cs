/*
 * Looks up localized engine resources for a culture, preferring a custom resource assembly found
 * on disk over the resources embedded in this assembly. getResourceManager searches culture-named
 * subfolders of the application base directory (under bin when an HTTP context exists) and of the
 * configured globalResourcePath. It caches the chosen ResourceManager per CultureInfo in
 * resourcesTable and falls back to the embedded manager held by a lazily created singleton. Every
 * public GetXxx accessor goes through getResourceValue, which asks the cached manager first and
 * retries the embedded one for keys it lacks. Creating the singleton and writing to the cache both
 * lock writerLock.
 */
using System;
using AlraLios.Shared;
using System.Security;
using System.Security.Permissions;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Web;
using System.Collections;               //ArrayList.


namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// Callers use only the static members; the single private instance exists to hold the embedded
	/// ResourceManager.
	/// </summary>
	internal class CREngineRes
	{
		/// <summary>
		/// Runs once, before the type is first used and after the static field initializers. It
		/// records the assembly's simple name, which is used both as the file name prefix of the
		/// custom DLL and as the resource base name looked up inside it.
		/// </summary>
		static CREngineRes()
		{
 			FileIOPermission permission = new FileIOPermission( PermissionState.Unrestricted );
			permission.Assert();

			RESOURCE_FILE_NAME = typeof(CREngineRes).Assembly.GetName().Name;
		}

		private CREngineRes()
		{
			// The base name is fixed, so this manager reads the resources embedded in this
			// assembly, with the usual ResourceManager fallback from specific culture to parent to
			// neutral resources.
			resources = new ResourceManager("AlraLios.FenraBex.Engine.CREngine", this.GetType().Module.Assembly );
		}

        /// <summary>
        /// Double-checked locking: the unlocked check skips the lock once loader is set, and the
        /// second check under writerLock keeps two threads that both saw null from each building an
        /// instance.
        /// </summary>
        private static CREngineRes GetLoader()
        {
            if (loader == null)
            {
                lock (writerLock)
                {
                    if (loader == null)
                    {
                        // loading is true only while the constructor runs; finally clears it even
                        // if construction throws, in which case loader stays null and the
                        // exception propagates.
                        loading = true;
                        try { loader = new CREngineRes(); }
                        finally { loading = false; }
                    }
                }
            }

            return loader;
        }

        /// <summary>
        /// Returns the manager to use for keyInfo: a cached one, else the first custom resource
        /// assembly found in the lookup directories, else the embedded manager. The result is
        /// stored in resourcesTable so later calls for the same culture skip the directory search.
        /// </summary>
        public static System.Resources.ResourceManager getResourceManager(System.Globalization.CultureInfo keyInfo)
        {
            System.Resources.ResourceManager resourceManager = null;

            // A key stored with a null value counts as a miss here, so the directory search runs
            // again for that culture.
            if ( resourcesTable.Contains(keyInfo) && resourcesTable[keyInfo] != null )
            {
                resourceManager = (System.Resources.ResourceManager)resourcesTable[keyInfo];
            }
            else
            {
                // Only a specific culture adds its parent's folder as a second choice; a neutral
                // culture searches only its own folder.
                String thisCultureName = keyInfo.Name;  // eg, 'ar','ar-SA'
                String parentCultureName = keyInfo.Parent.Name; // eg, 'ar'
                bool isSpecificCulture = !keyInfo.IsNeutralCulture;

                // Get the application runtime directory.
                FileIOPermission permission = new FileIOPermission( PermissionState.Unrestricted );
                permission.Assert();

                // The application base directory is read while the unrestricted file I/O assert is
                // active, and the assert is reverted straight after.
                string applicationDirectory = System.AppDomain.CurrentDomain.BaseDirectory;
                CodeAccessPermission.RevertAssert();

                // List of lookup directories.
                ArrayList lookupDirectories = new ArrayList();

                // Check the application runtime bin (ASP.NET) or root (WinForms) directory.
                if (applicationDirectory != null)
                {
                    // A live HttpContext is taken to mean a web application, whose assemblies sit
                    // in the bin subfolder; otherwise the culture folders sit directly under the
                    // base directory.
                    if (HttpContext.Current != null)
                    {
                        // Example: for culture ar-SA in a web application based at C:\App, the
                        // folders are C:\App\bin\ar-SA and then C:\App\bin\ar.
                        lookupDirectories.Add(Path.Combine(Path.Combine(applicationDirectory, "bin"), thisCultureName));

                        if (isSpecificCulture)
                            lookupDirectories.Add(Path.Combine(Path.Combine(applicationDirectory, "bin"), parentCultureName));
                    }
                    else
                    {
                        lookupDirectories.Add(Path.Combine(applicationDirectory, thisCultureName));

                        if (isSpecificCulture)
                            lookupDirectories.Add(Path.Combine(applicationDirectory, parentCultureName));
                    }
                }

                // Check the "globalResourcePath" shared directory.
                if (globalResourcePath != null)
                {
                    // The shared folders come after the application folders, so a custom assembly
                    // beside the application takes precedence over one in globalResourcePath.
                    lookupDirectories.Add(Path.Combine(globalResourcePath, thisCultureName));

                    if (isSpecificCulture)
                        lookupDirectories.Add(Path.Combine(globalResourcePath, parentCultureName));
                }

                // If custom resources exists - use them and break.
                foreach(string directory in lookupDirectories)
                {
                    // Directories are tried in the order added; the first that yields a manager
                    // wins, and the rest are not checked.
                    resourceManager = loadResource(RESOURCE_FILE_NAME,directory);

                    if (resourceManager != null)
                        break;
                }
            }

            // No custom assembly was found, so the embedded manager from the singleton is used
            // instead.
            if (resourceManager == null)
            {
                CREngineRes loader = GetLoader();
                if (loader != null)
                {
                    resourceManager = loader.resources;
                }

                // Writes are serialized by writerLock while reads above happen without it, the
                // pattern Hashtable allows for concurrent readers with one writer at a time.
                lock (writerLock)
                {
                    // Under the lock the table is checked again: if another thread stored a
                    // non-null manager for this culture meanwhile, that manager is returned
                    // instead of this one, so all callers share one instance per culture.
                    if (!resourcesTable.Contains(keyInfo))
                        resourcesTable.Add(keyInfo, resourceManager);
                    else
                    {
                        if (resourcesTable[keyInfo] == null)
                            resourcesTable[keyInfo] = resourceManager;
                        else
                            resourceManager = (System.Resources.ResourceManager)resourcesTable[keyInfo];
                    }
                }

            }
            else if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
            {
                // Save the currently used resource manager.
                lock (writerLock)
                {
                    // Same re-check for a custom manager found on disk: a manager already stored
                    // by another thread replaces the one just loaded.
                    if (!resourcesTable.Contains(keyInfo) || resourcesTable[keyInfo] == null)
                        resourcesTable.Add(keyInfo, resourceManager);
                    else
                    {
                        if (resourcesTable[keyInfo] == null)
                            resourcesTable[keyInfo] = resourceManager;
                        else
                            resourceManager = (System.Resources.ResourceManager)resourcesTable[keyInfo];
                    }
                }
            }

            // Null only when neither a custom assembly nor the embedded singleton supplied a
            // manager.
            return resourceManager;
        }

        /// <summary>
        /// Attempts to load custom resources (_custom_resources.dll).
        /// </summary>
        /// <param name="className">Resource class name.</param>
        /// <param name="path">Path to check for the custom resource dll.</param>
        /// <returns>A valid resource manager, or null.</returns>
        private static ResourceManager loadResource(string className, string path)
        {
            // Tries to build a manager from the file <className>.custom_resources.dll in path.
            // Returns null if the file is absent or any step throws, so getResourceManager moves
            // on to the next directory.
            ResourceManager resourceManager = null;

            // Attempt to load the custom resource.
            try
            {
                // Look for the custom resource assembly.
                string resourceAssemblyFileName = Path.Combine(path, className + ".custom_resources.dll");

                // Check that the resource exists before we try to load.
                FileIOPermission permission = new FileIOPermission(FileIOPermissionAccess.Read,resourceAssemblyFileName);
                // The read assert covers only this one file, for the existence check and the load
                // that follows.
                permission.Assert();

                // Checking for the file first means a missing file simply yields null rather than
                // a load exception.
                if (File.Exists(resourceAssemblyFileName))
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(resourceAssemblyFileName);
                    // className is the assembly's simple name, so the custom DLL must contain
                    // resources under that base name.
                    resourceManager = new ResourceManager(className,assembly);
                }

                CodeAccessPermission.RevertAssert();
            }
            catch
            {
                // Every failure, from a bad path to an unloadable assembly, is turned into null.
                resourceManager = null;
            }

            return resourceManager;
        }

        /// <summary>
        /// Same as the culture overload, using the culture that SharedUtils.GetClientCulture
        /// returns.
        /// </summary>
        public static string GetString(string name, params object[] args)
		{
            return GetString(AlraLios.Shared.SharedUtils.GetClientCulture(), name, args);
		}

        /// <summary>
        /// The value is cast straight to string, so a stored value of another type throws
        /// InvalidCastException, and a missing key yields null.
        /// </summary>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            string text = (string)getResourceValue(name, culture);
            // Formatting happens only when arguments are given, so braces in a text fetched
            // without arguments are returned unchanged. Example: text "Page {0} of {1}" with args
            // 3 and 10 gives "Page 3 of 10".
            if (args != null && args.Length > 0)
            {
                return string.Format(text, args);
            }
            return text;
        }

        public static string GetString(string name)
		{
            return GetString(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Unlike the formatting overload, this returns an empty string rather than null or an
        /// exception when the key is missing or holds a non-string value.
        /// </summary>
        public static string GetString(CultureInfo culture, string name)
        {
            string result = "";
            object obj = getResourceValue(name, culture);
            if (obj is string)
            {
                result = (string)obj;
            }
            return result;
        }

        public static bool GetBoolean(string name)
		{
            return GetBoolean(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns false when the key is missing or its value is not a bool; no conversion from
        /// other types is tried.
        /// </summary>
        public static bool GetBoolean(CultureInfo culture, string name)
        {
            bool result = false;
            object obj = getResourceValue(name, culture);
            if (obj is bool)
            {
                result = (bool)obj;
            }
            return result;
        }

        public static char GetChar(string name)
		{
            return GetChar(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns '\0' when the key is missing or its value is not a char.
        /// </summary>
        public static char GetChar(CultureInfo culture, string name)
        {
            char result = '\0';
            object obj = getResourceValue(name, culture);
            if (obj is char)
            {
                result = (char)obj;
            }
            return result;
        }

        public static byte GetByte(string name)
		{
            return GetByte(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns 0 unless the stored value is exactly a byte; a value stored as int, even 5,
        /// gives 0 here.
        /// </summary>
        public static byte GetByte(CultureInfo culture, string name)
        {
            byte result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is byte)
            {
                result = (byte)obj;
            }
            return result;
        }

        public static short GetShort(string name)
		{
            return GetShort(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns 0 unless the stored value is exactly a short.
        /// </summary>
        public static short GetShort(CultureInfo culture, string name)
        {
            short result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is short)
            {
                result = (short)obj;
            }
            return result;
        }

        public static int GetInt(string name)
		{
            return GetInt(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns 0 unless the stored value is exactly an int.
        /// </summary>
        public static int GetInt(CultureInfo culture, string name)
        {
            int result = 0;
            object obj = getResourceValue(name, culture);
            if (obj is int)
            {
                result = (int)obj;
            }
            return result;
        }

        public static long GetLong(string name)
		{
            return GetLong(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns 0 unless the stored value is exactly a long; a boxed int such as 7 fails the
        /// is-long test and gives 0L, not 7.
        /// </summary>
        public static long GetLong(CultureInfo culture, string name)
        {
            long result = 0L;
            object obj = getResourceValue(name, culture);
            if (obj is long)
            {
                result = (long)obj;
            }
            return result;
        }

        public static float GetFloat(string name)
		{
            return GetFloat(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns 0 unless the stored value is exactly a float; a double is not narrowed.
        /// </summary>
        public static float GetFloat(CultureInfo culture, string name)
        {
            float result = 0f;
            object obj = getResourceValue(name, culture);
            if (obj is float)
            {
                result = (float)obj;
            }
            return result;
        }

        public static double GetDouble(string name)
		{
            return GetDouble(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns 0.0 unless the stored value is exactly a double.
        /// </summary>
        public static double GetDouble(CultureInfo culture, string name)
        {
            double result = 0.0;
            object obj = getResourceValue(name, culture);
            if (obj is double)
            {
                result = (double)obj;
            }
            return result;
        }

        public static object GetObject(string name)
		{
            return GetObject(AlraLios.Shared.SharedUtils.GetClientCulture(), name);
		}

        /// <summary>
        /// Returns the raw value with no type check; null when neither the culture's manager nor
        /// the embedded one has the key.
        /// </summary>
        public static object GetObject(CultureInfo culture, string name)
        {
            return getResourceValue(name, culture);
        }

        /// <summary>
        /// Central lookup used by every accessor: it asks the culture's manager first, then retries
        /// the embedded manager, so a custom assembly only needs to contain the keys it overrides.
        /// </summary>
        private static object getResourceValue(string name, CultureInfo culture)
        {
            object resource = null;
            ResourceManager resources = getResourceManager(culture);
            resource = resources.GetObject(name, culture);
            // A null result from a custom manager falls through to the embedded resources; when
            // the culture's manager is already the embedded one, the same lookup simply runs
            // twice.
            if (resource == null)
            {
                CREngineRes res = CREngineRes.GetLoader();
                if (res != null)
                {
                    resources = res.resources;
                    resource = resources.GetObject(name, culture);
                }
            }
            return resource;
        }

        #region Resource ID's
        /// <summary>
        /// Each ID's value is the same text as its constant name, and that text is the key passed
        /// to the GetXxx methods and looked up in the resource set.
        /// </summary>
        internal const string IDS_COPYRIGHT										= "IDS_COPYRIGHT";
        internal const string GROUP_NAME_FIELD_NAME                             = "GROUP_NAME_FIELD_NAME";
        internal const string PARAM_PROMPT_ALL							        = "PARAM_PROMPT_ALL";
        internal const string PARAM_PROMPT_INCLUDE_ONDEMAND_SUBREPORT	        = "PARAM_PROMPT_INCLUDE_ONDEMAND_SUBREPORT";

        internal const string IDS_ENTRPT_LOGONINFO                              = "IDS_ENTRPT_LOGONINFO";
        internal const string IDS_ENTRPT_DOCUMENTURI                            = "IDS_ENTRPT_DOCUMENTURI";
        internal const string IDS_ENTRPT_RPTAPPSERVER                           = "IDS_ENTRPT_RPTAPPSERVER";
        internal const string IDS_ENTRPT_ENTSESSION                             = "IDS_ENTRPT_ENTSESSION";

        internal const string IDS_CATEGORY_REPORT                               = "IDS_CATEGORY_REPORT";

        internal const string IDS_ERROR_INVALIDAREANAME                         = "IDS_ERROR_INVALIDAREANAME";
        internal const string IDS_ERROR_INVALIDSECTIONNAME                      = "IDS_ERROR_INVALIDSECTIONNAME";
        internal const string IDS_ERROR_INVALIDOBJECTNAME                       = "IDS_ERROR_INVALIDOBJECTNAME";
        internal const string IDS_ERROR_INVALIDOBJECTINDEX                      = "IDS_ERROR_INVALIDOBJECTINDEX";
        internal const string IDS_ERROR_INVALIDPAGE                             = "IDS_ERROR_INVALIDPAGE";
        internal const string IDS_ERROR_NOTMAINREPORT                           = "IDS_ERROR_NOTMAINREPORT";
        internal const string IDS_ERROR_INVALIDPARAMETERFIELDTYPE               = "IDS_ERROR_INVALIDPARAMETERFIELDTYPE";
        internal const string IDS_ERROR_INVALIDARGUMENT							= "IDS_ERROR_INVALIDARGUMENT";
        internal const string IDS_ERROR_INVALIDEXPORTOPTIONS					= "IDS_ERROR_INVALIDEXPORTOPTIONS";
        internal const string IDS_ERROR_INVALIDREPORTNAME						= "IDS_ERROR_INVALIDREPORTNAME";
        internal const string IDS_ERROR_INVALID_CE_URI                          = "IDS_ERROR_INVALID_CE_URI";
        internal const string IDS_ERROR_DESERIALIZATIONFAILED					= "IDS_ERROR_DESERIALIZATIONFAILED";
        internal const string IDS_ERROR_NOFILEPATH								= "IDS_ERROR_NOFILEPATH";
        internal const string IDS_ERROR_LOADCRPEFAIL                            = "IDS_ERROR_LOADCRPEFAIL";
        internal const string IDS_ERROR_LICENSEOVERLIMIT						= "IDS_ERROR_LICENSEOVERLIMIT";
        internal const string IDS_ERROR_CANNOTSAVE                              = "IDS_ERROR_CANNOTSAVE";
        internal const string IDS_ERROR_STRINGTOOLONG							= "IDS_ERROR_STRINGTOOLONG";
		internal const string IDS_ERROR_LOGONFAILED								= "IDS_ERROR_LOGONFAILED";
        internal const string IDS_ERROR_INVALIDSORTNUMBER						= "IDS_ERROR_INVALIDSORTNUMBER";
        internal const string IDS_ERROR_INVALIDREPORTPARTID                     = "IDS_ERROR_INVALIDREPORTPARTID";
        internal const string IDS_ERROR_INVALID_REPORT_PART                     = "IDS_ERROR_INVALID_REPORT_PART";
        internal const string IDS_ERROR_INTERNALERROR                           = "IDS_ERROR_INTERNALERROR";
        internal const string IDS_ERROR_CANNOTSETTOPBOTTOMN                     = "IDS_ERROR_CANNOTSETTOPBOTTOMN";
        internal const string IDS_ERROR_INVALIDDECIMAL                          = "IDS_ERROR_INVALIDDECIMAL";
        internal const string IDS_ERROR_INVALIDFIELDNAME                        = "IDS_ERROR_INVALIDFIELDNAME";
        internal const string IDS_ERROR_INVALIDTABLENAME                        = "IDS_ERROR_INVALIDTABLENAME";
        internal const string IDS_ERROR_PARAMETERCURRENTVALUE                   = "IDS_ERROR_PARAMETERCURRENTVALUE";
        internal const string IDS_ERROR_INVALIDROOTDIR                          = "IDS_ERROR_INVALIDROOTDIR";
        internal const string IDS_ERROR_INVALIDKEYCODE                          = "IDS_ERROR_INVALIDKEYCODE";
        internal const string IDS_ERROR_MISSING_KEYCODE_REGISTRY_SETTING                    = "IDS_ERROR_MISSING_KEYCODE_REGISTRY_SETTING";
        internal const string IDS_ERROR_KEYCODE_ASSEMBLY_CANNOT_LOAD                        = "IDS_ERROR_KEYCODE_ASSEMBLY_CANNOT_LOAD";
        internal const string IDS_ERROR_OBSOLETEWIDTHPROPERTY                   = "IDS_ERROR_OBSOLETEWIDTHPROPERTY";
        internal const string IDS_ERROR_OBSOLETEHEIGHTPROPERTY                  = "IDS_ERROR_OBSOLETEHEIGHTPROPERTY";
        internal const string IDS_ERROR_NEED_TO_USE_OLD_COMPLUS_ENGINE          = "IDS_ERROR_NEED_TO_USE_OLD_COMPLUS_ENGINE";
        internal const string IDS_ERROR_REPORTNOTINMANIFESTRESOURCES            = "IDS_ERROR_REPORTNOTINMANIFESTRESOURCES";
        internal const string IDS_ERROR_NOT_SUPPORTED                           = "IDS_ERROR_NOT_SUPPORTED";
        internal const string IDS_ERROR_EXPORT_DLL_NOT_FOUND                    = "IDS_ERROR_EXPORT_DLL_NOT_FOUND";
        internal const string IDS_ERROR_INVALID_EXPORT_FORMAT			        = "IDS_ERROR_INVALID_EXPORT_FORMAT";
        internal const string IDS_ERROR_NOT_SUPPORTED_BY_SUBREPORT		        = "IDS_ERROR_NOT_SUPPORTED_BY_SUBREPORT";
        internal const string IDS_ERROR_REPORT_HAS_NO_TABLES			        = "IDS_ERROR_REPORT_HAS_NO_TABLES";
        internal const string IDS_ERROR_INVALID_DATASOURCE				        = "IDS_ERROR_INVALID_DATASOURCE";
        internal const string IDS_ERROR_PARAMETER_NOT_IMPLEMENTED		        = "IDS_ERROR_PARAMETER_NOT_IMPLEMENTED";
        internal const string IDS_ERROR_EXPORT_TO_RESPONSE_IN_HTML_FORMAT_NOT_SUPPORTED         = "IDS_ERROR_EXPORT_TO_RESPONSE_IN_HTML_FORMAT_NOT_SUPPORTED";
        internal const string IDS_ERROR_INVALIDGROUP			= "IDS_ERROR_INVALIDGROUP";
        internal const string IDS_ERROR_SETDATASOURCE_OLEDBDATAREADER_NOT_SUPPORTED = "IDS_ERROR_SETDATASOURCE_OLEDBDATAREADER_NOT_SUPPORTED";
        
        internal const string IDS_ERROR_CR_RUNTIME_NOT_INSTALLED                = "IDS_ERROR_CR_RUNTIME_NOT_INSTALLED";

        internal const string IDS_ERROR_PRINT_NULLARGUMENT                      = "IDS_ERROR_PRINT_NULLARGUMENT";
        internal const string IDS_ERROR_PRINT_PAGENUMBEROUTOFRANGE              = "IDS_ERROR_PRINT_PAGENUMBEROUTOFRANGE";
        internal const string IDS_ERROR_PRINT_NOTSUPPORTPRINTRANGE              = "IDS_ERROR_PRINT_NOTSUPPORTPRINTRANGE";

        internal const string IDS_MSG_NOPRINTER                                 = "IDS_MSG_NOPRINTER"; 
        internal const string IDS_MSG_PRINTOPTIONS                              = "IDS_MSG_PRINTOPTIONS";
        internal const string IDS_MSG_SECOND                                    = "IDS_MSG_SECOND";
        internal const string IDS_MSG_SECONDS                                   = "IDS_MSG_SECONDS";
        internal const string IDS_MSG_LICENCE_EXCEEDED                          = "IDS_MSG_LICENCE_EXCEEDED";

        internal const string IDS_EVENTLOG_SOURCE                               = "IDS_EVENTLOG_SOURCE";

        internal const string IDS_EXCEPTION_NO_REPORT_FILENAME                  = "IDS_EXCEPTION_NO_REPORT_FILENAME";
        internal const string IDS_EXCEPTION_SESSIONNOTINITIALIZED               = "IDS_EXCEPTION_SESSIONNOTINITIALIZED";
        internal const string IDS_EXCEPTION_ENTERPRISELOGONFAILED               = "IDS_EXCEPTION_ENTERPRISELOGONFAILED";
        internal const string IDS_EXCEPTION_XMLSERIALIZATIONFAILED              = "IDS_EXCEPTION_XMLSERIALIZATIONFAILED";
        internal const string IDS_EXCEPTION_BADENTERPRISELOGONINFO              = "IDS_EXCEPTION_BADENTERPRISELOGONINFO";
        internal const string IDS_EXCEPTION_CE_NOT_FOUND                        = "IDS_EXCEPTION_CE_NOT_FOUND";        
        internal const string IDS_DOCURIEDITOR_FILTER                           = "IDS_DOCURIEDITOR_FILTER";
        internal const string IDS_OPENFILEDIALOG_TITLE                          = "IDS_OPENFILEDIALOG_TITLE";

        internal const string IDS_ENTRPT_APSSERVER								= "IDS_ENTRPT_APSSERVER";
        internal const string IDS_ENTRPT_USERNAME								= "IDS_ENTRPT_USERNAME";
        internal const string IDS_ENTRPT_PASSWORD								= "IDS_ENTRPT_PASSWORD";
        internal const string IDS_ENTRPT_AUTHTYPE								= "IDS_ENTRPT_AUTHTYPE";

        internal const string IDS_REPORTDATAVIEW_GROUPPATH                          = "IDS_REPORTDATAVIEW_GROUPPATH";
        internal const string IDS_REPORTDATAVIEW_TOSTRINGFORMAT                     = "IDS_REPORTDATAVIEW_TOSTRINGFORMAT";
        internal const string IDS_REPORTDATAVIEW_COLUMNS                            = "IDS_REPORTDATAVIEW_COLUMNS";
                                                                                     
        internal const string IDS_REPORTDATAVIEW_REPORT                             = "IDS_REPORTDATAVIEW_REPORT";

        internal const string IDS_ERROR_UNSUPPORTED_FILEFORMAT                              = "IDS_ERROR_UNSUPPORTED_FILEFORMAT";
        internal const string IDS_ERROR_SET_PARAMETERFIELDUSAGE                             = "IDS_ERROR_SET_PARAMETERFIELDUSAGE";

        internal const string IDS_ERROR_PRINT_REFORMAT                                      = "IDS_ERROR_PRINT_REFORMAT";

        internal const string IDS_ERROR_PRINTLAYOUT_INVALID_SHRINK                          = "IDS_ERROR_PRINTLAYOUT_INVALID_SHRINK";
        internal const string IDS_ERROR_PRINTLAYOUT_INVALID_SCALE                           = "IDS_ERROR_PRINTLAYOUT_INVALID_SCALE";
        internal const string IDS_ERROR_PRINTLAYOUT_DISSOC_OFF                              = "IDS_ERROR_PRINTLAYOUT_DISSOC_OFF";

        internal const string IDS_HTMLEXPORTING_VIEWPAGES                                   = "IDS_HTMLEXPORTING_VIEWPAGES";
        internal const string IDS_HTMLEXPORTING_FIRST                                       = "IDS_HTMLEXPORTING_FIRST";
        internal const string IDS_HTMLEXPORTING_PREVIOUS                                    = "IDS_HTMLEXPORTING_PREVIOUS";
        internal const string IDS_HTMLEXPORTING_NEXT                                        = "IDS_HTMLEXPORTING_NEXT";
        internal const string IDS_HTMLEXPORTING_LAST                                        = "IDS_HTMLEXPORTING_LAST";
		#endregion Resource ID's

        /// <summary>
        /// True only while GetLoader is running the private constructor.
        /// </summary>
        private static bool loading;
        /// <summary>
        /// Lazily created singleton whose resources field supplies the embedded fallback manager.
        /// </summary>
        private static CREngineRes loader;
        private ResourceManager resources;
        /// <summary>
        /// Maps CultureInfo to the ResourceManager chosen for it; entries are added under
        /// writerLock and kept for the life of the process.
        /// </summary>
        private static Hashtable resourcesTable = new Hashtable();        //Collection CAN expand.

        /// <summary>
        /// Read once at type initialization from the appSettings key globalResourcePath; when that
        /// key is absent the value is null and the shared folders are not searched.
        /// </summary>
        private static string globalResourcePath = System.Configuration.ConfigurationSettings.AppSettings["globalResourcePath"];              

        /// <summary>
        /// Assembly simple name, set in the static constructor; used both as the custom DLL file
        /// name prefix and as its resource base name.
        /// </summary>
        static string RESOURCE_FILE_NAME;

		/// <summary>
		/// Guards creation of loader and every write to resourcesTable.
		/// </summary>
		private static object writerLock = new object();
        private static bool writing = false;

    }
}
