/*
 * Holds the shared constants and static helpers for the web controls: the table, field and
 * property names used to build object-store queries, lazily cached field lists, and lookups that
 * turn IDs, UIDs and plugin object types into item types or numeric IDs. CommonFields and
 * CommonProperties are parallel arrays, and ItemPropertyFromField depends on that pairing;
 * NameMapping.CreateField and SortableFieldMapping use it to label each sortable field. Query
 * helpers build filter strings from the FIELD_ constants, run them through EnterpriseQuery against
 * a caller-supplied InfoStore, and dispose the returned collections. Other helpers split
 * placeholder text, order the installed authentication plugins, find the newest pending alert
 * instance of a report, and add or remove the image handler entry in a project's Web.config.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Web;
using EnvDTE;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;

namespace AlraLios.Enterprise.WebControls
{
	#region Internal Constants and Utilties

	/// <summary>
	/// Holds no instance state: every member except the public constructor is static, and the lazy
	/// field arrays below are cached in static fields shared by all callers.
	/// </summary>
	internal sealed class InternalUtils
	{	
		// Fixed constants
		public const string KEY_RES_PREFIX = "IDS_";
		public const string WEB_CONFIG_FILE_NAME = "Web.config";
		public const int DEFAULT_ICON_SIZE = 16;

		// Tables
		public const string TABLE_INFO_OBJECTS = "CI_INFOOBJECTS";
		public const string TABLE_SYSTEM_OBJECTS = "CI_SYSTEMOBJECTS";
		public const string TABLE_APP_OBJECTS = "CI_APPOBJECTS";

		// Direct members of TABLE_SYSTEM_OBJECTS
		public const string USER_NAME_GUEST = "Guest";
		public const string USER_NAME_ADMIN = "Administrator";

		// Items for auth plugins
		private const string AUTH_PLUGIN_CATEGORY = "auth";
		public const string AUTH_TYPE_ENTERPRISE = "Enterprise";
		public const string AUTH_TYPE_WINDOWS = "WindowsNT";
		public const string AUTH_TYPE_LDAP = "LDAP";

		// Items for servers and server plugins
		public const string PAGE_SERVER = "Page Server";
		public const string REPORT_APP_SERVER = "Report Application Server";

		// Folders
		public const string ID_FOLDER_USER_FOLDERS = "18";
		public const string ID_FOLDER_REAL_ROOT = "23";
		/// <summary>
		/// ID "0" is the logical root; itemTypeFromID returns null for it without a query, the same
		/// value as ITEM_TYPE_FOLDER_LOGICAL_ROOT.
		/// </summary>
		public const string ID_FOLDER_LOGICAL_ROOT = "0";

		// Item types
		public const string ITEM_TYPE_FOLDER_LOGICAL_ROOT = null;
		/// <summary>
		/// Every ITEM_TYPE_ value below is this prefix plus a suffix, e.g. ITEM_TYPE_FOLDER is
		/// ITEM_TYPE_PREFIX + "Folder"; isItemTypeKnown compares against these exact,
		/// case-sensitive strings.
		/// </summary>
		public const string ITEM_TYPE_PREFIX = "WeltaRen.";
		public const string ITEM_TYPE_FOLDER = ITEM_TYPE_PREFIX + "Folder";
		public const string ITEM_TYPE_FAVFOLDER = ITEM_TYPE_PREFIX + "FavoritesFolder";
		public const string ITEM_TYPE_OBJPACKAGE = ITEM_TYPE_PREFIX + "ObjectPackage";
		public const string ITEM_TYPE_SHORTCUT = ITEM_TYPE_PREFIX + "Shortcut";
		public const string ITEM_TYPE_CALENDAR = ITEM_TYPE_PREFIX + "Calendar";
		public const string ITEM_TYPE_PROGRAM = ITEM_TYPE_PREFIX + "Program";
		public const string ITEM_TYPE_REPORT = ITEM_TYPE_PREFIX + "Report";
		public const string ITEM_TYPE_HYPERLINK = ITEM_TYPE_PREFIX + "Hyperlink";
		public const string ITEM_TYPE_ANALYSIS = ITEM_TYPE_PREFIX + "Analysis";
		public const string ITEM_TYPE_EXCEL = ITEM_TYPE_PREFIX + "Excel";
		public const string ITEM_TYPE_PDF = ITEM_TYPE_PREFIX + "Pdf";
		public const string ITEM_TYPE_POWERPOINT = ITEM_TYPE_PREFIX + "PowerPoint";
		public const string ITEM_TYPE_RTF = ITEM_TYPE_PREFIX + "Rtf";
		public const string ITEM_TYPE_TEXT = ITEM_TYPE_PREFIX + "Txt";
		public const string ITEM_TYPE_WORD = ITEM_TYPE_PREFIX + "Word";
		public const string ITEM_TYPE_DISKUNMGD = ITEM_TYPE_PREFIX + "DiskUnmanaged";
		public const string ITEM_TYPE_FTP = ITEM_TYPE_PREFIX + "Ftp";
		public const string ITEM_TYPE_SMTP = ITEM_TYPE_PREFIX + "Smtp";
        
		// Item fields
		public const string FIELD_ID = "SI_ID";
		public const string FIELD_GUID = "SI_GUID";
		public const string FIELD_CUID = "SI_CUID";
		public const string FIELD_RUID = "SI_RUID";
		public const string FIELD_NAME = "SI_NAME";
		public const string FIELD_DESCRIPTION = "SI_DESCRIPTION";
		public const string FIELD_PARENT_ID = "SI_PARENTID";
		public const string FIELD_PARENT_CUID = "SI_PARENT_CUID";
		public const string FIELD_INSTANCE = "SI_INSTANCE";
		public const string FIELD_PROGID = "SI_PROGID";
		public const string FIELD_OWNER = "SI_OWNER";
		public const string FIELD_OWNER_ID = "SI_OWNERID";
		public const string FIELD_CREATION_TIME = "SI_CREATION_TIME";
		public const string FIELD_LAST_RUN_TIME = "SI_LAST_RUN_TIME";
		public const string FIELD_NEXT_RUN_TIME = "SI_NEXTRUNTIME";
		public const string FIELD_UPDATE_TIME = "SI_UPDATE_TS";
		public const string FIELD_PROCESS_INFO = "SI_PROCESSINFO";
		public const string FIELD_SCHEDULE_INFO = "SI_SCHEDULEINFO";
		public const string FIELD_HAS_THUMBNAIL = "SI_HASTHUMBNAIL";
		public const string FIELD_FLAGS = "SI_FLAGS";
		public const string FIELD_HIDDEN_OBJECT = "SI_HIDDEN_OBJECT";
		public const string FIELD_START_TIME = "SI_STARTTIME";
		public const string FIELD_END_TIME = "SI_ENDTIME";
		public const string FIELD_SCHEDULE_STATUS = "SI_SCHEDULE_STATUS";
		public const string FIELD_PARENT_FOLDER_ID = "SI_PARENT_FOLDER";
		public const string FIELD_PATH = "SI_PATH";
		public const string FIELD_PATH_NUM_FOLDERS = "SI_NUM_FOLDERS";
		public const string FIELD_FILES = "SI_FILES";
		public const string FIELD_TURN_ON_THUMBNAIL = "SI_TURNONTHUMBNAIL";
		public const string FIELD_DEST_GLOBAL_OPTIONS = "SI_DEST_GLOBALOPTIONS";
		public const string FIELD_DEST_SCHEDULE_OPTIONS = "SI_DEST_SCHEDULEOPTIONS";
		public const string FIELD_ALERTS = "SI_ALERTS";
		public const string FIELD_ALERTS_NUM_ALERTS = "SI_NUM_ALERTS";
		public const string FIELD_ALERT_MESSAGE = "SI_ALERT_MESSAGE";
		public const string FIELD_FOLDER_NAME_PREFIX = "SI_FOLDER_NAME";
		public const string FIELD_FOLDER_ID_PREFIX = "SI_FOLDER_ID";
		public const string FIELD_FOLDER_OBTYPE_PREFIX = "SI_FOLDER_OBTYPE";
		public const string FIELD_ALERT_PREFIX = "SI_ALERT";

		// Item properties
		public const string PROP_ID = "ID";
		public const string PROP_GUID = "GUID";
		public const string PROP_CUID = "CUID";
		public const string PROP_RUID = "RUID";
		public const string PROP_NAME = "Title";
		public const string PROP_DESCRIPTION = "Description";
		public const string PROP_PARENT_ID = "ParentID";
		public const string PROP_PARENT_CUID = "ParentCUID";
		public const string PROP_INSTANCE = "Instance";
        /// <summary>
        /// Its value is ProgID, the property paired with FIELD_PROGID at the same position in
        /// CommonProperties.
        /// </summary>
        public const string PROP_ITEM_TYPE = "ProgID";
		public const string PROP_PROCESS_INFO = "ProcessingInfo";
		public const string PROP_SCHEDULE_INFO = "SchedulingInfo";

		/// <summary>
		/// A set of common fields to get a limited result set
		/// </summary>
		public static string[] CommonFields 
		{ 
			// Built on the first read and then cached in _commonFields; every caller gets the same
			// array, so writing into it changes it for all later lookups, ItemPropertyFromField
			// included.
			get 
			{ 
				if (_commonFields == null)
					_commonFields = buildCommonFields(); 
				return _commonFields;
			}
		}

		private static string[] buildCommonFields()
		{
			// Order matters: entry i here pairs with entry i of buildCommonProperties (26 each),
			// e.g. index 4 is SI_NAME here and Title there.
			string[] common = new string[] 
			{
				FIELD_ID,
				FIELD_GUID,
				FIELD_CUID,
				FIELD_RUID,
				FIELD_NAME,
				FIELD_DESCRIPTION,
				FIELD_PARENT_ID,
				FIELD_PARENT_CUID,
				FIELD_INSTANCE,
				FIELD_PROGID,
				FIELD_OWNER,
				FIELD_OWNER_ID,
				FIELD_CREATION_TIME,
				FIELD_LAST_RUN_TIME,
				FIELD_UPDATE_TIME,
				FIELD_PROCESS_INFO,
				FIELD_SCHEDULE_INFO,
				FIELD_HAS_THUMBNAIL,
				FIELD_FLAGS,
				FIELD_HIDDEN_OBJECT,
				FIELD_START_TIME,
				FIELD_END_TIME,
				FIELD_SCHEDULE_STATUS,
				FIELD_PARENT_FOLDER_ID,
				FIELD_PATH,
				FIELD_PATH_NUM_FOLDERS
			};
			return common;
		}

		/// <summary>
		/// A set of indexed fields to query the object store
		/// </summary>
		public static string[] IndexedFields 
		{ 
			// Built once and cached in _indexedFields, like CommonFields; isFieldIndexed searches
			// this array.
			get 
			{ 
				if (_indexedFields  == null)
					_indexedFields = buildIndexedFields(); 
				return _indexedFields;
			}
		}
		
		private static string[] buildIndexedFields() 
		{
			// Includes FIELD_NEXT_RUN_TIME, which is not in CommonFields, so ItemPropertyFromField
			// cannot map every indexed field.
			string[] indexed = new string[] 
			{
				FIELD_ID,
				FIELD_GUID,
				FIELD_CUID,
				FIELD_RUID,
				FIELD_PARENT_ID,
				FIELD_PARENT_CUID,
				FIELD_OWNER_ID,
				FIELD_NAME,
				FIELD_INSTANCE,
				FIELD_UPDATE_TIME,
				FIELD_NEXT_RUN_TIME,
				FIELD_SCHEDULE_STATUS
			};
			return indexed;
		}

		/// <summary>
		/// The key is upper-cased before the search and every listed constant is upper-case, so
		/// "si_name" and "SI_NAME" both return true; null or empty returns false instead of
		/// throwing.
		/// </summary>
		public static bool isFieldIndexed(string fieldKey)
		{
			if (fieldKey == null || fieldKey.Length <= 0)
				return false;

			return (Array.IndexOf(IndexedFields, fieldKey.ToUpper()) >= 0);
		}

		/// <summary>
		/// A set of fields that can be used as sorting fields
		/// </summary>
		public static string[] SortableFields 
		{ 
			get 
			{ 
				if (_sortableFields  == null)
					_sortableFields = buildSortableFields();
				return _sortableFields;
			}
		}

		private static string[] buildSortableFields()
		{
			// Every entry here also appears in CommonFields, which buildSortableFieldMapping needs
			// because it maps each one through ItemPropertyFromField.
			string[] sortable = new string[]
			{
				FIELD_ID,
				FIELD_CUID,
				FIELD_PARENT_ID,
				FIELD_OWNER_ID,
				FIELD_NAME,
				FIELD_UPDATE_TIME,
				FIELD_SCHEDULE_STATUS
			};
			return sortable;
		}

		/// <summary>
		/// Same case-insensitive lookup as isFieldIndexed, against the seven sortable fields.
		/// </summary>
		public static bool isFieldSortable(string fieldKey)
		{
			if (fieldKey == null || fieldKey.Length <= 0)
				return false;

			return (Array.IndexOf(SortableFields, fieldKey.ToUpper()) >= 0);
		}

		/// <summary>
		/// A set of NameMapping objects that map sortable fields to localized names
		/// </summary>
		public static NameMapping[] SortableFieldMapping
		{
			// Cached after the first build; that first read also builds SortableFields,
			// CommonFields and CommonProperties if they are not cached yet.
			get
			{
				if (_sortableFieldMapping == null)
					_sortableFieldMapping = buildSortableFieldMapping();
				return _sortableFieldMapping;
			}
		}

		private static NameMapping[] buildSortableFieldMapping()
		{
			ArrayList arl = new ArrayList(SortableFields.Length);
			// Each mapping pairs the field key with its property name, e.g. SI_UPDATE_TS with
			// UpdateTime and SI_NAME with Title; idFromName can turn a chosen name back into the
			// key.
			foreach (string key in SortableFields)
			{
				arl.Add(NameMapping.CreateField(key));
			}
			NameMapping[] mapping = (NameMapping[]) arl.ToArray(typeof(NameMapping));
			return mapping;
		}

		/// <summary>
		/// A set of properties to get a limited result set
		/// </summary>
		public static string[] CommonProperties
		{
			get
			{
				if (_commonProperties == null)
					_commonProperties = buildCommonProperties();
				return _commonProperties;
			}
		}

		private static string[] buildCommonProperties()
		{
			// Must stay aligned entry by entry with buildCommonFields; inserting or reordering
			// here without the same change there makes ItemPropertyFromField return the wrong
			// property.
			string[] common = new string[]
			{
				PROP_ID,
				PROP_GUID,
				PROP_CUID,
				PROP_RUID,
				PROP_NAME,
				PROP_DESCRIPTION,
				PROP_PARENT_ID,
				PROP_PARENT_CUID,
				PROP_INSTANCE,
                PROP_ITEM_TYPE,
				"Owner",
				"OwnerID",
				"CreationTime",
				"LastRunTime",
				"UpdateTime",
				PROP_PROCESS_INFO,
				PROP_SCHEDULE_INFO,
				"HasThumbnail",
				"Flags",
				"HiddenObject",
				"StartTime",
				"EndTime",
				"ScheduleStatus",
				"ParentFolderID",
				"Path",
				"PathNumberOfFolders"
			};
			return common;
		}

		#region Trace Objects

		/// <summary>
		/// The switch is named by this class's full type name, so its level is set in configuration
		/// under that name; the error traces below are written only when that level includes
		/// TraceError.
		/// </summary>
		private static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(InternalUtils).FullName, "traces WeltaRen InternalUtils");
		/// <summary>
		/// The category is the switch's display name in parentheses and is passed with every trace
		/// message in this class.
		/// </summary>
		private static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

		#endregion

		#region Item Type Lists

		/// <summary>
		/// Sixteen entries; ITEM_TYPE_CALENDAR and ITEM_TYPE_HYPERLINK are not listed, so
		/// isItemTypeKnown returns false for them.
		/// </summary>
		public static readonly string[] KNOWN_ITEM_TYPES = new string[] 
		{
			ITEM_TYPE_FOLDER,
			ITEM_TYPE_FAVFOLDER,
			ITEM_TYPE_OBJPACKAGE,
			ITEM_TYPE_SHORTCUT,
			ITEM_TYPE_PROGRAM,
			ITEM_TYPE_REPORT,
			ITEM_TYPE_ANALYSIS,
			ITEM_TYPE_EXCEL,
			ITEM_TYPE_PDF,
			ITEM_TYPE_POWERPOINT,
			ITEM_TYPE_RTF,
			ITEM_TYPE_TEXT,
			ITEM_TYPE_WORD,
			ITEM_TYPE_DISKUNMGD,
			ITEM_TYPE_FTP,
			ITEM_TYPE_SMTP
		};

		#endregion

		#region Common Operations

		public InternalUtils() {}

		/// <summary>
		/// Linear search that returns the ID of the first mapping whose Name equals name exactly
		/// (case-sensitive), or null when none matches; e.g. with SortableFieldMapping, Title gives
		/// SI_NAME.
		/// </summary>
		public static string idFromName(NameMapping[] mappings, string name)
		{
			foreach (NameMapping mapping in mappings)
			{
				if (mapping.Name == name)
					return mapping.ID;
			}
			return null;
		}

		/// <summary>
		/// Finds the upper-cased key in CommonFields and returns the property at the same index,
		/// e.g. si_owner gives Owner. The key must be non-null and in CommonFields; otherwise the
		/// index is -1 and the array access throws.
		/// </summary>
		public static string ItemPropertyFromField(string fieldKey)
		{
			int x = Array.IndexOf(CommonFields, fieldKey.ToUpper());
			return CommonProperties[x];
		}

		/// <summary>
		/// The resource key is the prefix plus the field key as given, e.g. SI_NAME looks up
		/// IDS_SI_NAME; the key is not upper-cased here.
		/// </summary>
		public static string LocalizeItemField(string fieldKey)
		{
			return ResourceManager.GetString(KEY_RES_PREFIX + fieldKey);
		}

		/// <summary>
		/// Breaks a format string into literal runs and placeholder tokens in text order, e.g.
		/// "Page {1} of {0}" becomes "Page ", "{1}", " of ", "{0}". Empty runs, as between adjacent
		/// placeholders or at either end, are left out.
		/// </summary>
		public static IList SplitLocalizedResourceString(string localizedString)
		{
			ArrayList stringList = new ArrayList();
			Hashtable argumentHash = new Hashtable();
			ArrayList argumentArrayList = new ArrayList();

			string beginningOfArgumentDelimiter = "{";
			string endOfArgumentDelimiter = "}";
			int index = -1;
			int stringElementNumber = 0;
			StringBuilder stringID = null;
			// Probes {0}, {1}, {2} and so on, stopping at the first number not present, so in "{0}
			// and {2}" only {0} is found and {2} stays in the literal text. Only the first
			// occurrence of each placeholder is recorded, keyed by its position with its token
			// length as the value.
			do
			{
				stringID = new StringBuilder();
				stringID.Append(beginningOfArgumentDelimiter);
				stringID.Append(stringElementNumber.ToString());
				stringID.Append(endOfArgumentDelimiter);
				index = localizedString.IndexOf(stringID.ToString());
				if (index != -1)
				{
					argumentArrayList.Add(index);
					argumentHash.Add(index, stringID.ToString().Length);
				}
				stringElementNumber++;
			} while(index != -1);

			// Placeholders may appear out of number order, so positions are sorted to walk the
			// string left to right; in the example, {1} at 5 comes before {0} at 12.
			argumentArrayList.Sort();

			string subString = string.Empty;
			int previousArgIndex = 0;
			int previousArgIndexPlusOffset = 0;
			for (int i = 0; i < argumentArrayList.Count; i++)
			{
				// The run before placeholder i starts just after the previous placeholder (its
				// position plus its token length), or at 0 for the first; in the example the
				// second run starts at 5 + 3 = 8 and is 12 - 8 = 4 long.
				previousArgIndex = (i == 0) ? 0 : (int)argumentArrayList[i - 1];
				previousArgIndexPlusOffset = (i == 0) ? 0 : previousArgIndex + (int)argumentHash[previousArgIndex];

				int argIndex = (int)argumentArrayList[i];
				int lengthOfStringElement = argIndex - previousArgIndexPlusOffset;
				subString = localizedString.Substring(previousArgIndexPlusOffset, lengthOfStringElement);

				if (subString.Length > 0)
				{
					stringList.Add(subString);
				}
				stringList.Add(localizedString.Substring(argIndex, (int)argumentHash[argIndex]));
			}

			// Trailing text starts after the last placeholder by position, or at 0 when there is
			// none, so a string without placeholders comes back as one element, or as an empty
			// list if the string is empty.
			int lastLength = 0;
			if (argumentArrayList.Count > 0)
			{
				previousArgIndex = (int)argumentArrayList[argumentArrayList.Count - 1];
				lastLength = previousArgIndex + (int)argumentHash[previousArgIndex];
			}
			subString = localizedString.Substring(lastLength);

			if (subString.Length > 0)
			{
				stringList.Add(subString);
			}
			return stringList;
		}

		/// <summary>
		/// Returns display names, not progids: the installed favorites first in this fixed order,
		/// then every other name sorted. It removes the favorites from the dictionary it is given,
		/// so it must get a dictionary the caller no longer needs, as getSortedAuthList provides.
		/// </summary>
		private static IList sortAuthList(IDictionary authDictionary)
		{
			ArrayList list = new ArrayList();

			// add favorites first and remove from dictionary
			string[] favorites = { 
									 "secEnterprise",
									 "secLDAP", 
									 "secWindowsNT"
								 };

			foreach(string itm in favorites)
			{
				if (authDictionary.Contains(itm))
				{
					list.Add(authDictionary[itm]); 
					authDictionary.Remove(itm);  
				}
			}

			//
			// Then sort whatever remains (non-favorites)
			//

			// new arraylist to manualy sort
			ArrayList temp   = new ArrayList(); 
			
			IDictionaryEnumerator walker = authDictionary.GetEnumerator();
			while (walker.MoveNext())
			{
				DictionaryEntry de = (DictionaryEntry) walker.Current;
				temp.Add(de.Value); 
			}
			// Values are the names, so the non-favorites are ordered by the default comparison of
			// those strings.
			temp.Sort();
			list.AddRange(temp);

			return list;
		}

		/// <summary>
		/// Maps installed progids to names and keeps only those whose name appears in
		/// visibleAuthList, matched exactly and case-sensitively; configured names that match no
		/// installed plugin are dropped.
		/// </summary>
		private static IDictionary getAuthDictionary(IList visibleAuthList)
		{
			IDictionary installedAuthList = getInstalledAuthList();

			//
			// If no visible list, show all
			//
			if ((visibleAuthList  == null) || (visibleAuthList .Count == 0))
			{
				// Returns the freshly built installed list itself, so sortAuthList's removals
				// touch only this new Hashtable.
				return installedAuthList;
			}

			// configured list - build
			IDictionary configuredList = new Hashtable();
			// Names in visibleAuthList must be distinct: a repeat matches the same progid again,
			// and Hashtable.Add throws on the duplicate key.
			foreach (string configured in visibleAuthList)
			{
				IDictionaryEnumerator installed = installedAuthList.GetEnumerator();
				while (installed.MoveNext())
				{
					DictionaryEntry de = (DictionaryEntry) installed.Current;
					if (configured == (string) de.Value)
						configuredList.Add(de.Key, configured);
				}
			}

			return configuredList;
		}


		/// <summary>
		/// Filters the installed plugins by the visible names, then orders them with favorites
		/// first; a null or empty visibleAuthList shows every installed plugin.
		/// </summary>
		public static IList getSortedAuthList(IList visibleAuthList)
		{
			IDictionary authDictionary = getAuthDictionary(visibleAuthList);

			return sortAuthList(authDictionary);
		}

		/// <summary>
		/// get names and progids from server
		/// </summary>
		/// <returns>IDictionary</returns>
		public static IDictionary getInstalledAuthList()
		{

			// Keyed by progid with the plugin's name as value; the session manager is disposed
			// once the names are read.
			Hashtable list = new Hashtable();

			// use ProgIds to get list
			using (SessionMgr sm = new SessionMgr())
			{
				foreach(string progid in sm.InstalledAuthProgIds)
				{					
					list.Add(progid, sm.NameFromProgId(progid));	// add tuple to list
				}
			}

			return list;
		}

		/// <summary>
		/// Determine if an item type is known/natively supported by Enterprise
		/// </summary>
		/// <param name="itemType">WeltaRen.* item type, or ProgID of a plug-in object</param>
		public static bool isItemTypeKnown(string itemType)
		{
			// An empty string is rejected with ArgumentNullException as well, after an error
			// trace.
			if (itemType == null || itemType.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError, "itemType: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("itemType");
			}

			int index = Array.IndexOf(KNOWN_ITEM_TYPES, itemType);
			return (index >= 0);
		}

		/// <summary>
		/// Returns the ProgID of the object with the given numeric ID, or null for the logical root
		/// "0", a null store, a non-numeric id, or any failure during the query, since every
		/// exception in the try is swallowed.
		/// </summary>
		public static string itemTypeFromID(string id, InfoStore infoStore)
		{
			if (id == null || id.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError, "id: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("id");
			}
			if (id == "0")
				return null;  // logical root

			if (infoStore == null) return null;

			// The id is parsed so that only an integer goes into the filter, e.g. "42" gives
			// SI_ID=42, while "abc" fails to parse and returns null.
			int numericId;
			if (!int.TryParse(id, out numericId))
				return null;

			try
			{
				string filterString = string.Format("{0}={1}", FIELD_ID, numericId);
				EnterpriseQuery iQuery = new EnterpriseQuery(TABLE_INFO_OBJECTS, FIELD_ID, -1, false, filterString, null);
				using (InfoObjects iObjects = iQuery.execute(infoStore))
				{
					// The first object of the result is read at index 1, the same position
					// idFromUID reads after checking that Count is 1.
					using (InfoObject iObject = iObjects[1])
					{
						return iObject.ProgID;
					}
				}
			}
			catch{}
			return null;
		}

		/// <summary>
		/// Passes no store, so for any non-empty id other than "0" this returns null without
		/// querying.
		/// </summary>
		public static string itemTypeFromID(string id)
		{
			return itemTypeFromID(id, null);
		}

		/// <summary>
		/// A null item throws ArgumentNullException; if reading ProgID throws, null is returned
		/// instead.
		/// </summary>
		public static string itemTypeFromItem(AlraLios.Enterprise.InfoObject item)
		{
			if (item == null) throw new ArgumentNullException("item");

			try
			{
				return item.ProgID;
			}
			catch{}
			return null;
		}

		/// <summary>
		/// Looks up the plugin for a numeric object type and returns its ProgID, disposing the
		/// plugin info; any failure in the lookup gives null, while a null pluginMgr throws.
		/// </summary>
		public static string itemTypeFromObjectType(int objectType, PluginManager pluginMgr)
		{
			if (pluginMgr == null)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError, "pluginMgr: Cannot be null.", _traceCategory);
				throw new ArgumentNullException("pluginMgr");
			}

			try
			{
				using (PluginInfo infoPlugin = pluginMgr.GetPluginInfo(objectType))
				{
					return infoPlugin.ProgID;
				}
			}
			catch{}
			return null;
		}

		#endregion

		#region Field Name To Display Text Mapping

		/// <summary>
		/// Backing caches for the lazy properties above; null means not built yet, and nothing in
		/// this class resets them.
		/// </summary>
		private static string[] _commonFields = null;
		private static string[] _indexedFields = null;
		private static string[] _sortableFields = null;
		private static NameMapping[] _sortableFieldMapping = null;
		private static string[] _commonProperties = null;
		
		#endregion
		
		#region UID and ID conversion methods

		/// <summary>
		/// A value counts as a UID when it is non-empty and its first character is neither a digit
		/// nor a sign, e.g. "AbC12" is a UID while "123", "-5" and "12ab" are not; only the first
		/// character is checked.
		/// </summary>
		internal static bool isUIDFormat(string id)
		{
			if (id == null || id.Length <= 0)
				return false;

			bool isDigit = System.Char.IsDigit(id, 0);
			bool isSignPrefix = (id[0] == '+' || id[0] == '-');

			return !isDigit && !isSignPrefix;
		}

		/// <summary>
		/// Sorts comma-separated entries into two lists under the keys "ids" (plain IDs) and "uids"
		/// (UID format), using isUIDFormat, and skips empty entries. Null or empty input returns
		/// null rather than a dictionary of empty lists.
		/// </summary>
		internal static IDictionary splitIDs(string ids)
		{
			if (ids == null || ids.Length <= 0)
				return null;

			IList arrIDs = StringUtils.elementsFromString(ids, ',');
			IList arrPlainIDs = new ArrayList();
			IList arrUIDs = new ArrayList();
			foreach (string id in arrIDs)
			{
				if (id != null && id.Length > 0)
				{
					if (isUIDFormat(id))
						arrUIDs.Add(id);
					else
						arrPlainIDs.Add(id);
				}
			}
			
			IDictionary dictIDs = new Hashtable(2);
			dictIDs["ids"] = arrPlainIDs;
			dictIDs["uids"] = arrUIDs;

			return dictIDs;
		}

		/// <summary>
		/// Finds the ID of the single object whose uidField equals uid. A numeric-looking uid, one
		/// containing a quote or backslash, zero matches or several matches all return null;
		/// exceptions from the query itself are not caught here.
		/// </summary>
		internal static string idFromUID(string uid, InfoStore infoStore, string uidField)
		{
			if (uid == null || uid.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError, "uid: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("uid");
			}
			if (uidField == null || uidField.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError, "uidField: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("uidField");
			}
			if (infoStore == null)
				throw new ArgumentNullException("infoStore");

			// try to get cuid and return
			if (!isUIDFormat(uid))
				return null;
			// Values with a quote or backslash are refused here because the value is placed
			// between single quotes in the filter text.
			if (uid.IndexOf('\'') >= 0 || uid.IndexOf('\\') >= 0)
				return null;
			// E.g. uidField SI_CUID and uid AbC12 give the filter SI_CUID='AbC12'.
			string filterString = string.Format("{0}='{1}'", uidField, uid);
			EnterpriseQuery query = new EnterpriseQuery(TABLE_INFO_OBJECTS, FIELD_ID, -1, false, filterString, null);
			using (InfoObjects objects = query.execute(infoStore))
			{
				if (objects.Count != 1) return null;
				using (InfoObject item = objects[1])
				{
					return item.ID.ToString();
				}
			}
		}

		/// <summary>
		/// Given a RUID, convert to ID.
		/// </summary>
		/// <returns>ID>=0 if valid, null otherwise.</returns>
		internal static string idFromRUID(string ruid, InfoStore infoStore)
		{
			return idFromUID(ruid, infoStore, FIELD_RUID);
		}

		/// <summary>
		/// Given a CUID, convert to ID.
		/// </summary>
		/// <returns>ID>=0 if valid, null otherwise.</returns>
		internal static string idFromCUID(string cuid, InfoStore infoStore)
		{
			return idFromUID(cuid, infoStore, FIELD_CUID);
		}

		/// <summary>
		/// Given a GUID, convert to ID.
		/// </summary>
		/// <returns>ID>=0 if valid, null otherwise.</returns>
		internal static string idFromGUID(string guid, InfoStore infoStore)
		{
			return idFromUID(guid, infoStore, FIELD_GUID);
		}

		#endregion

		#region Method used in CrystalImageHandler
		internal static bool isHtmlIcon(CePictureState imageType)
		{
			// Uses the non-short-circuit | on two bools; both comparisons run and the result is
			// the same as with ||.
			return (imageType == CePictureState.cePictureHTMLNormal | imageType == CePictureState.cePictureHTMLOpen);
		}
		
		#endregion
		
		#region Alerts operations

        /// <summary>
        /// Given an item info that has all alert indices, this method
        /// returns an item info that represents an alert instance of the item 
        /// if there are alert instances, or returns null if there are no 
        /// waiting alert instances.
        /// </summary>
        internal static InfoObject alertInstanceFromItem(InfoObject item, InfoStore infoStore, string fields)
		{
			// Returns the newest instance of a report only while it is still pending and still has
			// alerts; every other case returns null. A returned object comes from the query, not
			// the item passed in, and nothing here disposes it, so the caller must.
			if (item == null)
				throw new ArgumentNullException("item");
			if (infoStore == null)
				throw new ArgumentNullException("infoStore");
			if (fields == null || fields.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError, "fields: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("fields");
			}

			// Only Report items carry ReportAlerts; any other item type, or a report with no
			// alerts, ends here with null.
			Report report = item as Report;
			if (report == null)
				return null;
			if (report.ReportAlerts.Count <= 0)
				return null;

			// Get the most recent alert instance, if any
			string filterString = string.Format("{0}={1}", (report.Instance ? FIELD_ID : FIELD_PARENT_ID), report.ID);
			// An instance is found by its own ID, and a report by SI_PARENTID to reach its
			// instances, e.g. report 500 that is not an instance gives SI_PARENTID=500; one row
			// sorted by SI_UPDATE_TS descending is the most recent.
			EnterpriseQuery query = new EnterpriseQuery(TABLE_INFO_OBJECTS, fields, 1, false, filterString, "SI_UPDATE_TS DESC");
			using (InfoObjects objects = query.execute(infoStore))
			{
				if (objects.Count == 0)
					return null;

				// item now holds the fetched instance, which outlives the disposed collection; a
				// non-pending instance is disposed here before null is returned.
				item = objects[1];
				if (item.SchedulingInfo.Status != CeScheduleStatus.ceStatusPending)
				{
					item.Dispose();
					item = null;
					return null;
				}
			}

			// See if the instance was killed due to alert conditions not matched
			try
			{
				// The count comes from the SI_NUM_ALERTS entry inside the SI_ALERTS property bag,
				// which is disposed after the read.
				using (Properties propBag = EnterpriseQuery.getPropBag(item, FIELD_ALERTS))
				{
					int numAlerts = EnterpriseQuery.getPropInt(propBag, FIELD_ALERTS_NUM_ALERTS);
					if (numAlerts <= 0)
						return null; // instance killed
				}
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				// Any other COM error is traced and rethrown with its original stack; only the
				// listed code becomes null.
				if (exc.ErrorCode != -2147210697)  // Ignore: Another user has already applied a different change to this object
				{
					Trace.WriteLineIf(_traceSwitch.TraceError, string.Format("Exception: {0}; Stack: {1}", exc.Message, exc.StackTrace), _traceCategory);
					throw;
				}
				return null;
			}

			return item;
		}

		#endregion

		#region Web.config APIs

		/// <summary>
		/// Resolves against the directory of the containing project's file, e.g. project file
		/// C:\Site\Site.csproj with Web.config gives C:\Site\Web.config; a null or empty fileName
		/// returns that directory.
		/// </summary>
		internal static string getProjectPath(ProjectItem projectItem, string fileName)
		{
			Project proj = projectItem.ContainingProject;
			string path = System.IO.Path.GetDirectoryName(proj.FileName);
			if (fileName == null || fileName.Length <= 0)
				return path;

			string fullName = System.IO.Path.Combine(path, fileName);
			return fullName;
		}

		internal static string getWebConfigPath(ProjectItem projectItem)
		{
			return getProjectPath(projectItem, WEB_CONFIG_FILE_NAME);
		}

		/// <summary>
		/// Adds or removes the image handler entry in the given Web.config and saves the file; when
		/// adding and the entry already exists it returns before saving, so repeated adds leave the
		/// file unchanged.
		/// </summary>
		internal static void updateHttpHandlerInWebConfig(string webConfigPath, bool addHandler)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// Clearing XmlResolver stops the load from resolving external DTDs or entities.
			doc.XmlResolver = null;
			doc.Load(webConfigPath);

			// Get existing system.web section
			System.Xml.XmlNode xmlNode = doc.SelectSingleNode("descendant::system.web");

			// Get existing httpHandlers section
			System.Xml.XmlNode xmlNode2 = doc.SelectSingleNode("descendant::system.web/httpHandlers");
			// When system.web has no httpHandlers child, one is appended after a marker comment
			// and then selected again, so xmlNode2 refers to the node now in the document.
			if (xmlNode2 == null)
			{
				System.Xml.XmlComment xmlComment = doc.CreateComment("  HTTPHANDLERS  ");
				xmlNode.AppendChild(xmlComment);
				System.Xml.XmlElement xmlElement = doc.CreateElement("httpHandlers");
				xmlNode.AppendChild(xmlElement);
				xmlNode2 = doc.SelectSingleNode("descendant::system.web/httpHandlers");
			}
			if (xmlNode2 == null)
				return;

			// Find AlraLios item handler
			string selectSingleNodeString = string.Format(
				"system.web/httpHandlers/add[@path='{0}']",
				"EnterpriseImageHandler.aspx"
				);
			// This path is relative to the root element, so it finds only handlers under a
			// system.web that is a direct child of the root, matched by the path
			// EnterpriseImageHandler.aspx.
			System.Xml.XmlNodeList nodes = doc.DocumentElement.SelectNodes(selectSingleNodeString);

			if (addHandler)
			{
				if (nodes.Count > 0)
					return;

				// Write new element
				System.Xml.XmlComment xmlComment = doc.CreateComment("  Crystal Decisions Image Handler  ");
				// This comment text must match, spaces included, the text the removal branch
				// compares against, or a removal leaves the comment behind.
				xmlNode2.AppendChild(xmlComment);
				System.Xml.XmlElement elem = doc.CreateElement("add");
				elem.SetAttribute("verb", "GET");
				elem.SetAttribute("path", "EnterpriseImageHandler.aspx");
				// The assembly-qualified name lets ASP.NET load the handler type from this
				// assembly by name.
				elem.SetAttribute("type", typeof(EnterpriseImageHandler).AssemblyQualifiedName);
				xmlNode2.AppendChild(elem);
			}
			else
			{
				// Remove the image handler comment from the handlers section
				System.Xml.XmlNodeList comments = xmlNode2.SelectNodes("child::comment()");
				// Only comments that are direct children of httpHandlers with exactly this text
				// are removed; other comments stay.
				foreach (System.Xml.XmlNode comment in comments)
				{
					if (comment.Value == "  Crystal Decisions Image Handler  ")
						xmlNode2.RemoveChild(comment);
				}

				// Remove node for the handler, from within the selection obtained above
				foreach (System.Xml.XmlNode node in nodes)
					xmlNode2.RemoveChild(node);
			}

			// Reached after adding a missing entry or after any removal, including one that found
			// nothing to remove.
			doc.Save(webConfigPath);
		}
		
		#endregion
	}
	#endregion

	#region Mapping class

	/// <summary>
	/// A simple data structure to map IDs to Names
	/// </summary>
	internal class NameMapping
	{
		private string _id;
		public  string ID { get { return _id; } }

		private string _name;
		public  string Name { get { return _name; } }
		
		/// <summary>
		/// Stores both values as given; nothing here checks them for null.
		/// </summary>
		public NameMapping(string id, string name)
		{
			_id = id;
			_name = name;
		}
		
		/// <summary>
		/// Name is the property name from ItemPropertyFromField, so fieldKey must be in
		/// CommonFields, e.g. SI_OWNERID gives OwnerID.
		/// </summary>
		public static NameMapping CreateField(string fieldKey)
		{
			return new NameMapping(fieldKey, InternalUtils.ItemPropertyFromField(fieldKey));
		}
		
		/// <summary>
		/// Name is the resource text found under IDS_ plus fieldKey, through LocalizeItemField.
		/// </summary>
		public static NameMapping CreateLocalizedField(string fieldKey)
		{
			return new NameMapping(fieldKey, InternalUtils.LocalizeItemField(fieldKey));
		}
	}

	#endregion

}
