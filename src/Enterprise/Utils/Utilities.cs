/*
 * Gathers the shared constants for querying and showing info objects (table, relation and field
 * names, folder IDs, item kinds and item types) together with static helpers built on them. Field
 * lists are built lazily and cached, so callers can check whether a field key is indexed or
 * sortable and can map a common field to its property-bag key by position. Lookup helpers turn
 * CUIDs, RUIDs, GUIDs and numeric IDs into IDs or item types by running queries against an
 * InfoStore; other helpers read plugin interfaces, alert instances, scheduling info and the
 * session locale. Authentication helpers read the installed plugins into a dictionary, filter it
 * and order it. A chain of trace helpers dumps items and their nested properties recursively, one
 * indent level per layer.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.Utils
{
	/// <summary>
	/// This class contains all the constants that will be used throughout the samples, as well as
	/// utility methods.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class Utilities
	{
		// Trace categories
		public const string TRACE_CATEGORY_FORMAT		= "({0})";
		/// <summary>
		/// Named after this class's full type name, so its level is looked up under that name;
		/// every error trace in this class is guarded by its TraceError flag.
		/// </summary>
		private static readonly TraceSwitch _traceSwitch		= new TraceSwitch(typeof(Utilities).FullName,
			"traces Business Objects Utilities");
		/// <summary>
		/// Must stay below _traceSwitch: static initializers run in text order, and reading the
		/// switch before it is assigned would throw during type initialization. The result is the
		/// switch display name in parentheses, per TRACE_CATEGORY_FORMAT.
		/// </summary>
		private static readonly string _traceCategory		= string.Format(TRACE_CATEGORY_FORMAT, _traceSwitch.DisplayName);
		/// <summary>
		/// Public switch for tracing executed queries, exposed so that other classes can guard
		/// their query traces with it.
		/// </summary>
		[CLSCompliant(false)]
		public static readonly TraceSwitch _queryTraceSwitch = new TraceSwitch("BusinessObjectsEnterpriseQueries",
			"traces all Business Objects Enterprise queries");
		/// <summary>
		/// Built the same way as _traceCategory and bound by the same ordering rule, because this
		/// initializer reads _queryTraceSwitch.
		/// </summary>
		[CLSCompliant(false)]
		public static readonly string _queryTraceCategory	= string.Format(TRACE_CATEGORY_FORMAT, _queryTraceSwitch.DisplayName);
		
		/// <summary>
		/// All resource keys should start with this prefix
		/// </summary>
		public const string KEY_RESOURCE_PREFIX				= "IDS_";

		public const string DIRECTORY_ROOT = "./";
		

		/// <summary>
		/// Manifest resource names are this prefix followed by a file name, and GetImageResource
		/// relies on it, so images have to be embedded under this namespace path.
		/// </summary>
		private const string IMAGE_NAMESPACE_PREFIX			= "AlraLios.Enterprise.images.";
		public const int DEFAULT_ICON_SIZE					= 16;

		public const string AUTH_PLUGIN_CATEGORY			= "auth";
		public const string AUTH_TYPE_ENTERPRISE			= "Enterprise";
		public const string AUTH_TYPE_WINDOWS_AD			= "WindowsAD";
		public const string AUTH_TYPE_WINDOWS_NT			= "WindowsNT";
		public const string AUTH_TYPE_LDAP					= "LDAP";
		public const string AUTH_TYPE_SAPR3					= "SAPR3";
		public const string SEC_TYPE_PREFIX					= "sec";
		public const string SEC_TYPE_ENTERPRISE				= "secEnterprise";
		public const string SEC_TYPE_WINDOWS_AD				= "secWinAD";
		public const string SEC_TYPE_WINDOWS_NT				= "secWindowsNT";
		public const string SEC_TYPE_LDAP					= "secLDAP";
		public const string SEC_TYPE_SAPR3					= "secSAPR3";
		/// <summary>
		/// SortAuthList places known plugins first, in the order of this array; SEC_TYPE_SAPR3 is
		/// not listed, so it is sorted along with the remaining plugins. Entries are compared with
		/// dictionary keys, which GetInstalledAuthDictionary fills with plugin prog IDs.
		/// </summary>
		public static readonly string[]	DEFAULT_KNOWN_SEC_TYPES	= new string[]
		{
			SEC_TYPE_ENTERPRISE,
			SEC_TYPE_LDAP,
			SEC_TYPE_WINDOWS_AD,
			SEC_TYPE_WINDOWS_NT
		};

		public const string USER_NAME_GUEST	= "Guest";
		public const string USER_NAME_ADMIN	= "Administrator";

		// Table names
		public const string TABLE_INFO_OBJECTS	= "CI_INFOOBJECTS";
		public const string TABLE_SYSTEM_OBJECTS = "CI_SYSTEMOBJECTS";
        public const string TABLE_APP_OBJECTS = "CI_APPOBJECTS";

		// Relation names
		public const string REL_SELECT_USING_PROP	= "SELECTUSINGPROPERTY";
		public const string REL_IS_ALLOWED			= "ISALLOWED";
		public const string REL_CHILDREN			= "CHILDREN";
		public const string REL_MEMBERS				= "MEMBERS";
		public const string REL_ANCESTORS			= "ANCESTORS";
		public const string REL_DESCENDENTS			= "DESCENDENTS";
		public const string REL_ORPHANS				= "ORPHANS";
		public const string REL_CONNECTED_COMPONENTS= "CONNECTEDCOMPONENTS";
		public const string REL_GROUPS				= "GROUPS";
		public const string REL_PARENTS				= "PARENTS";
		public const string REL_PROP_LIST_CONTAINS	= "PROPERTYLISTCONTAINS";

        /// <summary>
        /// Every entry is upper case because IsKnownRelationName upper-cases its input before an
        /// exact lookup here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly string[] KNOWN_RELATION_NAMES	= new string[]
		{
			REL_SELECT_USING_PROP,
			REL_IS_ALLOWED,
			REL_CHILDREN,
			REL_MEMBERS,
			REL_ANCESTORS,
			REL_DESCENDENTS,
			REL_ORPHANS,
			REL_CONNECTED_COMPONENTS,
			REL_GROUPS,
			REL_PARENTS,
			REL_PROP_LIST_CONTAINS
		};
		/// <summary>
		/// Formatting with two values gives CHILDREN("a","b") for the values a and b, with each
		/// value wrapped in double quotes.
		/// </summary>
		public const string REL_CHILDREN_FORMAT	= REL_CHILDREN + "(\"{0}\",\"{1}\")";
		public const string RELATION_CATEGORY_NAME	= "Category-Document";
		/// <summary>
		/// Expands at compile time to SI_NAME='Category-Document', a ready-made condition on the
		/// name field.
		/// </summary>
		public const string RELATION_CATEGORY		= "SI_NAME='" + RELATION_CATEGORY_NAME + "'";

		// Processing server names
		public const string PAGE_SERVER				= "Page Server";
		public const string REPORT_APP_SERVER		= "Report Application Server";

		// Folder object IDs and types.
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_ULTIMATE_LOGICAL_ROOT			= "4";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_REAL_ROOT						= "23";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_LOGICAL_ROOT					= "0";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_CATEGORY_ROOT_CORPORATE		= "45";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_CATEGORY_ROOT_PERSONAL		= "47";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_INBOX_FOLDERS					= "48";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_TEMP_STORAGE					= "49";
        [EditorBrowsable(EditorBrowsableState.Never)]
		public const string ID_FOLDER_USER_FOLDERS					= "18";

        /// <summary>
        /// Read by IsKnownFolder. The two category roots are kept apart in KNOWN_CATEGORY_IDS, so
        /// IsKnownFolder returns false for "45" and "47".
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly string[] KNOWN_FOLDER_IDS		= new string[]
		{
			ID_FOLDER_ULTIMATE_LOGICAL_ROOT,
			ID_FOLDER_REAL_ROOT,
			ID_FOLDER_LOGICAL_ROOT,
			ID_FOLDER_INBOX_FOLDERS,
			ID_FOLDER_TEMP_STORAGE,
			ID_FOLDER_USER_FOLDERS
		};
        [EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly string[] KNOWN_CATEGORY_IDS = new string[]
		{
			ID_FOLDER_CATEGORY_ROOT_CORPORATE,
			ID_FOLDER_CATEGORY_ROOT_PERSONAL
		};
        /// <summary>
        /// Unlike KNOWN_FOLDER_IDS, this list includes both category roots and leaves out "4", so
        /// IsTopLevelFolder("4") is false while IsKnownFolder("4") is true. ItemTypeFromID answers
        /// every ID in this list without a query.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly string[] TOP_LEVEL_FOLDER_IDS	= new string[]
		{
			ID_FOLDER_REAL_ROOT,
			ID_FOLDER_LOGICAL_ROOT,
			ID_FOLDER_CATEGORY_ROOT_CORPORATE,
			ID_FOLDER_CATEGORY_ROOT_PERSONAL,
			ID_FOLDER_INBOX_FOLDERS,
			ID_FOLDER_TEMP_STORAGE,
			ID_FOLDER_USER_FOLDERS
		};

		// Item kinds are what the user sees.
        public const string ITEM_KIND_FOLDER_LOGICAL = null;
        public const string ITEM_KIND_FOLDER = "Folder";
		public const string ITEM_KIND_FAVORITES_FOLDER		= "FavoritesFolder";
		public const string ITEM_KIND_CORPORATE_CATEGORY	= "Category";
		public const string ITEM_KIND_PERSONAL_CATEGORY		= "PersonalCategory";
		public const string ITEM_KIND_INBOX					= "Inbox";
		public const string ITEM_KIND_OBJECT_PACKAGE		= "ObjectPackage";
        public const string ITEM_KIND_SHORTCUT              = "Shortcut";
		public const string ITEM_KIND_WEBIDOCUMENT			= "Webi";
		public const string ITEM_KIND_CALENDAR				= "Calendar";
		public const string ITEM_KIND_PROGRAM				= "Program";
		public const string ITEM_KIND_RALTANIX		= "RaltaNix";
		public const string ITEM_KIND_HYPERLINK				= "Hyperlink";
		public const string ITEM_KIND_ANALYSIS				= "Analysis";
		public const string ITEM_KIND_EXCEL					= "Excel";
		public const string ITEM_KIND_PDF					= "Pdf";
		public const string ITEM_KIND_POWERPOINT			= "PowerPoint";
		public const string ITEM_KIND_RTF					= "Rtf";
		public const string ITEM_KIND_TEXT					= "Txt";
		public const string ITEM_KIND_WORD					= "Word";
		public const string ITEM_KIND_MYINFOVIEW			= "MyInfoView";
		public const string ITEM_KIND_FULLCLIENT			= "FullClient";
		public const string ITEM_KIND_PUBLICATION			= "Publication";
		public const string ITEM_KIND_MANAGED				= "Managed";
		public const string ITEM_KIND_DISK_UNMANAGED		= "DiskUnmanaged";
		public const string ITEM_KIND_FTP					= "Ftp";
		public const string ITEM_KIND_SMTP					= "Smtp";
		public const string ITEM_KIND_USER					= "User";
		public const string ITEM_KIND_USER_GROUP			= "UserGroup";

		/// <summary>
		/// IsItemKindKnown matches against this list exactly and case-sensitively, so a kind
		/// constant missing from it is reported as unknown.
		/// </summary>
		public static readonly string[] KNOWN_ITEM_KINDS	= new string[]
		{
			ITEM_KIND_FOLDER,
			ITEM_KIND_FAVORITES_FOLDER,
			ITEM_KIND_CORPORATE_CATEGORY,
			ITEM_KIND_PERSONAL_CATEGORY,
			ITEM_KIND_INBOX,
			ITEM_KIND_OBJECT_PACKAGE,
			ITEM_KIND_SHORTCUT,
			ITEM_KIND_WEBIDOCUMENT,
			ITEM_KIND_CALENDAR,
			ITEM_KIND_PROGRAM,
			ITEM_KIND_RALTANIX,
			ITEM_KIND_HYPERLINK,
			ITEM_KIND_ANALYSIS,
			ITEM_KIND_EXCEL,
			ITEM_KIND_PDF,
			ITEM_KIND_POWERPOINT,
			ITEM_KIND_RTF,
			ITEM_KIND_TEXT,
			ITEM_KIND_WORD,
			ITEM_KIND_MYINFOVIEW,
			ITEM_KIND_MANAGED,
			ITEM_KIND_DISK_UNMANAGED,
			ITEM_KIND_FTP,
			ITEM_KIND_SMTP,
			ITEM_KIND_USER,
			ITEM_KIND_USER_GROUP
		};

		/// <summary>
		/// Every non-null item type below is this prefix plus a suffix that in most cases equals
		/// the matching kind; ITEM_TYPE_PDF, for example, is "WeltaRen.Pdf" for the kind "Pdf".
		/// </summary>
		public const string	ITEM_TYPE_PREFIX				= "WeltaRen.";
		// Closest equivalents to item kinds.
		public const string ITEM_TYPE_FOLDER_LOGICAL		= null;
		public const string ITEM_TYPE_FOLDER				= ITEM_TYPE_PREFIX + "Folder";
		public const string ITEM_TYPE_FAVORITES_FOLDER		= ITEM_TYPE_PREFIX + "FavoritesFolder";
		public const string ITEM_TYPE_CORPORATE_CATEGORY	= ITEM_TYPE_PREFIX + "Category";
		public const string ITEM_TYPE_PERSONAL_CATEGORY		= ITEM_TYPE_PREFIX + "PersonalCategory";
		public const string ITEM_TYPE_INBOX					= ITEM_TYPE_PREFIX + "Inbox";
		public const string ITEM_TYPE_OBJECT_PACKAGE		= ITEM_TYPE_PREFIX + "ObjectPackage";
		public const string ITEM_TYPE_SHORTCUT				= ITEM_TYPE_PREFIX + "Shortcut";
		public const string ITEM_TYPE_WEBIDOCUMENT			= ITEM_TYPE_PREFIX + "Webi";
		public const string ITEM_TYPE_CALENDAR				= ITEM_TYPE_PREFIX + "Calendar";
		public const string ITEM_TYPE_PROGRAM				= ITEM_TYPE_PREFIX + "Program";
		/// <summary>
		/// The kind "RaltaNix" maps to the type "WeltaRen.Report", so kind and type
		/// do not always share a suffix.
		/// </summary>
		public const string ITEM_TYPE_RALTANIX		= ITEM_TYPE_PREFIX + "Report";		// RaltaNix objects have item type "WeltaRen.Report"
		public const string ITEM_TYPE_HYPERLINK				= ITEM_TYPE_PREFIX + "Hyperlink";
		public const string ITEM_TYPE_ANALYSIS				= ITEM_TYPE_PREFIX + "Analysis";
		public const string ITEM_TYPE_EXCEL					= ITEM_TYPE_PREFIX + "Excel";
		public const string ITEM_TYPE_PDF					= ITEM_TYPE_PREFIX + "Pdf";
		public const string ITEM_TYPE_POWERPOINT			= ITEM_TYPE_PREFIX + "PowerPoint";
		public const string ITEM_TYPE_RTF					= ITEM_TYPE_PREFIX + "Rtf";
		public const string ITEM_TYPE_TEXT					= ITEM_TYPE_PREFIX + "Txt";
		public const string ITEM_TYPE_WORD					= ITEM_TYPE_PREFIX + "Word";
		public const string ITEM_TYPE_MYINFOVIEW			= ITEM_TYPE_PREFIX + "MyInfoView";
		public const string ITEM_TYPE_FULLCLIENT			= ITEM_TYPE_PREFIX + "FullClient";
		public const string ITEM_TYPE_PUBLICATION			= ITEM_TYPE_PREFIX + "Publication";
		public const string ITEM_TYPE_MANAGED				= ITEM_TYPE_PREFIX + "Managed";
		public const string ITEM_TYPE_DISK_UNMANAGED		= ITEM_TYPE_PREFIX + "DiskUnmanaged";
		public const string ITEM_TYPE_FTP					= ITEM_TYPE_PREFIX + "Ftp";
		public const string ITEM_TYPE_SMTP					= ITEM_TYPE_PREFIX + "Smtp";
		public const string ITEM_TYPE_USER					= ITEM_TYPE_PREFIX + "User";
		public const string ITEM_TYPE_USER_GROUP			= ITEM_TYPE_PREFIX + "UserGroup";

		/// <summary>
		/// IsItemTypeKnown matches against this list exactly and case-sensitively; the order of
		/// entries has no effect on results.
		/// </summary>
		public static readonly string[] KNOWN_ITEM_TYPES	= new string[]
		{
			ITEM_TYPE_FOLDER,
			ITEM_TYPE_FAVORITES_FOLDER,
			ITEM_TYPE_CORPORATE_CATEGORY,
			ITEM_TYPE_PERSONAL_CATEGORY,
			ITEM_TYPE_INBOX,
			ITEM_TYPE_OBJECT_PACKAGE,
			ITEM_TYPE_SHORTCUT,
			ITEM_TYPE_WEBIDOCUMENT,
			ITEM_TYPE_FULLCLIENT,
			ITEM_TYPE_PUBLICATION,
			ITEM_TYPE_CALENDAR,
			ITEM_TYPE_PROGRAM,
			ITEM_TYPE_RALTANIX,
			ITEM_TYPE_HYPERLINK,
			ITEM_TYPE_ANALYSIS,
			ITEM_TYPE_EXCEL,
			ITEM_TYPE_PDF,
			ITEM_TYPE_POWERPOINT,
			ITEM_TYPE_RTF,
			ITEM_TYPE_TEXT,
			ITEM_TYPE_WORD,
			ITEM_TYPE_MYINFOVIEW,
			ITEM_TYPE_MANAGED,
			ITEM_TYPE_DISK_UNMANAGED,
			ITEM_TYPE_FTP,
			ITEM_TYPE_SMTP,
			ITEM_TYPE_USER,
			ITEM_TYPE_USER_GROUP
		};

		// Field keys are used by query objects.
		public const string FIELD_ID						= "SI_ID";
		public const string FIELD_GUID						= "SI_GUID";
		public const string FIELD_CUID						= "SI_CUID";
		public const string FIELD_RUID						= "SI_RUID";
		public const string FIELD_NAME						= "SI_NAME";
		public const string FIELD_DESCRIPTION				= "SI_DESCRIPTION";
		public const string FIELD_PARENT_ID					= "SI_PARENTID";
		public const string FIELD_PARENT_CUID				= "SI_PARENT_CUID";
		public const string FIELD_INSTANCE					= "SI_INSTANCE";
		public const string FIELD_PROGID					= "SI_PROGID";
		public const string FIELD_OWNER						= "SI_OWNER";
		public const string FIELD_OWNER_ID					= "SI_OWNERID";
		public const string FIELD_CREATION_TIME				= "SI_CREATION_TIME";
		public const string FIELD_LAST_RUN_TIME				= "SI_LAST_RUN_TIME";
		/// <summary>
		/// This key is in the indexed list but not in CommonFields, so ItemPropertyFromField has no
		/// property key to map it to.
		/// </summary>
		public const string FIELD_NEXT_RUN_TIME				= "SI_NEXTRUNTIME";
		public const string FIELD_UPDATE_TIME				= "SI_UPDATE_TS";
		public const string FIELD_PROCESS_INFO				= "SI_PROCESSINFO";
		public const string FIELD_SCHEDULE_INFO				= "SI_SCHEDULEINFO";
		public const string FIELD_HAS_THUMBNAIL				= "SI_HASTHUMBNAIL";
		public const string FIELD_FLAGS						= "SI_FLAGS";
		public const string FIELD_HIDDEN_OBJECT				= "SI_HIDDEN_OBJECT";
		public const string FIELD_START_TIME				= "SI_STARTTIME";
		public const string FIELD_END_TIME					= "SI_ENDTIME";
		public const string FIELD_SCHEDULE_STATUS			= "SI_SCHEDULE_STATUS";
		public const string FIELD_PARENT_FOLDER_ID			= "SI_PARENT_FOLDER";
		public const string FIELD_PATH						= "SI_PATH";
		public const string FIELD_PATH_NUM_FOLDERS			= "SI_NUM_FOLDERS";
		public const string FIELD_FILES						= "SI_FILES";
		public const string FIELD_TURN_ON_THUMBNAIL			= "SI_TURNONTHUMBNAIL";
		public const string FIELD_DESTINATION				= "SI_DESTINATION";
		public const string FIELD_DESTINATIONS				= "SI_DESTINATIONS";
		public const string FIELD_DEST_GLOBAL_OPTIONS		= "SI_DEST_GLOBALOPTIONS";
		public const string FIELD_DEST_SCHEDULE_OPTIONS		= "SI_DEST_SCHEDULEOPTIONS";
		public const string FIELD_ALERTS					= "SI_ALERTS";
		public const string FIELD_ALERTS_NUM_ALERTS			= "SI_NUM_ALERTS";
		public const string FIELD_ALERT_MESSAGE				= "SI_ALERT_MESSAGE";
		
		// Field key prefixes
		public const string FIELD_FOLDER_NAME_PREFIX		= "SI_FOLDER_NAME";
		public const string FIELD_FOLDER_ID_PREFIX			= "SI_FOLDER_ID";
		public const string FIELD_FOLDER_OBTYPE_PREFIX		= "SI_FOLDER_OBTYPE";
		public const string FIELD_ALERT_PREFIX				= "SI_ALERT";

		// Property Bag keys
		// Property keys are used to store and retrieve data from report properties.
		// Common properties
		public const string PROP_ID							= "ID";
		public const string PROP_GUID						= "GUID";
		public const string PROP_CUID						= "CUID";
		public const string PROP_RUID						= "RUID";
		/// <summary>
		/// The property key paired with SI_NAME is "Title", not "Name"; CommonProperties pairs the
		/// two lists by position.
		/// </summary>
		public const string PROP_NAME						= "Title";
		public const string PROP_DESCRIPTION				= "Description";
		public const string PROP_PARENT_ID					= "ParentID";
		public const string PROP_PARENT_CUID				= "ParentCUID";
		public const string PROP_INSTANCE					= "Instance";
		public const string PROP_ITEM_TYPE					= "ProgID";
		public const string PROP_PROCESS_INFO				= "ProcessingInfo";
		public const string PROP_SCHEDULE_INFO				= "SchedulingInfo";
		public const string PROP_SCHEDULE_STATUS			= "ScheduleStatus";

		public const string PLUGIN_INTERFACE_REPORT			= "ISReport";

		// COM error codes
		private const int ERROR_NO_SUCH_INTERFACE			= -2147312566;
		/// <summary>
		/// AlertInstanceFromItem checks for this code, where a missing alert property means there
		/// are no alerts rather than an error; ERROR_NO_SUCH_INTERFACE plays the same role in
		/// GetReportFromItem.
		/// </summary>
		private const int ERROR_PROPERTY_NOT_FOUND			= -2147210697;

		/// <summary>
		/// Built on first read and cached in _commonFields, so every later read returns the same
		/// array instance; a caller that writes into it changes it for all callers. Its order must
		/// match CommonProperties entry for entry.
		/// </summary>
		public static string[] CommonFields
		{
			get
			{
				if (_commonFields == null)
				{
					_commonFields = buildCommonFields();
				}
				return _commonFields;
			}
		}
		private static string[] _commonFields = null;

		/// <summary>
		/// The 26 field keys here line up by index with the 26 property keys in
		/// buildCommonProperties; index 4 is SI_NAME here and Title there. Adding, removing or
		/// moving an entry in one list but not the other makes ItemPropertyFromField return the
		/// wrong key.
		/// </summary>
		private static string[] buildCommonFields()
		{
			string[] commonFields = new string[]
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

			return commonFields;
		}
		/// <summary>
		/// Lazily built and cached in the same way as CommonFields; isFieldIndexed reads it.
		/// </summary>
		public static string[] IndexedFields
		{
			get
			{
				if (_indexedFields == null)
				{
					_indexedFields = buildIndexedFields();
				}
				return _indexedFields;
			}
		}
		private static string[] _indexedFields = null;

		/// <summary>
		/// Every key is upper case because isFieldIndexed upper-cases its argument before an exact
		/// lookup. SI_NEXTRUNTIME is listed here but is absent from the common field list.
		/// </summary>
		private static string[] buildIndexedFields()
		{
			string[] indexedFields = new string[]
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

			return indexedFields;
		}
		/// <summary>
		/// A null or empty key gives false instead of throwing. Other keys are upper-cased first,
		/// so "si_name" becomes SI_NAME and returns true, while SI_FLAGS returns false because it
		/// is not in the indexed list.
		/// </summary>
		public static bool isFieldIndexed(string fieldKey)
		{
			if (fieldKey == null || fieldKey.Length <= 0)
			{
				return false;
			}

			return Array.IndexOf(IndexedFields, fieldKey.ToUpper()) >= 0;
		}
		/// <summary>
		/// Cached on first read, like the other field lists.
		/// </summary>
		public static string[] SortableFields
		{
			get
			{
				if (_sortableFields == null)
				{
					_sortableFields = buildSortableFields();
				}
				return _sortableFields;
			}
		}
		private static string[] _sortableFields = null;

		/// <summary>
		/// The seven sortable keys are a subset of the indexed keys, and SortableFieldMapping is
		/// built from this list in the same order.
		/// </summary>
		private static string[] buildSortableFields()
		{
			string[] sortableFields = new string[]
			{
				FIELD_ID,
				FIELD_CUID,
				FIELD_PARENT_ID,
				FIELD_OWNER_ID,
				FIELD_NAME,
				FIELD_UPDATE_TIME,
				FIELD_SCHEDULE_STATUS
			};

			return sortableFields;
		}
		/// <summary>
		/// Follows the same rules as isFieldIndexed: null or empty gives false, and the key is
		/// upper-cased before an exact lookup. So "si_update_ts" is sortable, while SI_GUID, which
		/// is indexed but not listed here, is not.
		/// </summary>
		public static bool isFieldSortable(string fieldKey)
		{
			if (fieldKey == null || fieldKey.Length <= 0)
			{
				return false;
			}

			return Array.IndexOf(SortableFields, fieldKey.ToUpper()) >= 0;
		}
		/// <summary>
		/// Cached on first read, like the field lists it is built from.
		/// </summary>
		public static NameMapping[] SortableFieldMapping
		{
			get
			{
				if (_sortableFieldMapping == null)
				{
					_sortableFieldMapping = buildSortableFieldMapping();
				}
				return _sortableFieldMapping;
			}
		}
		private static NameMapping[] _sortableFieldMapping = null;

		/// <summary>
		/// Creates one NameMapping per sortable field through NameMapping.CreateField, keeping the
		/// order of SortableFields, then copies the ArrayList into a typed array.
		/// </summary>
		private static NameMapping[] buildSortableFieldMapping()
		{
			ArrayList	tempMappings = new ArrayList(SortableFields.Length);
			foreach (string sortableField in SortableFields)
			{
				tempMappings.Add(NameMapping.CreateField(sortableField));
			}

			NameMapping[]	mappings = (NameMapping[]) tempMappings.ToArray(typeof(NameMapping));
			return mappings;
		}

		/// <summary>
		/// Cached on first read, like CommonFields.
		/// </summary>
		public static string[] CommonProperties
		{
			get
			{
				if (_commonProperties == null)
				{
					_commonProperties = buildCommonProperties();
				}
				return _commonProperties;
			}
		}
		private static string[] _commonProperties = null;

		/// <summary>
		/// Property-bag keys kept in step with buildCommonFields. Some are written as literals
		/// instead of PROP_ constants, but ItemPropertyFromField depends only on their position.
		/// </summary>
		private static string[] buildCommonProperties()
		{
			string[] commonProperties = new string[]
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
				PROP_SCHEDULE_STATUS,
				"ParentFolderID",
				"Path",
				"PathNumberOfFolders"
			};

			return commonProperties;
		}

		/// <summary>
		/// Private so that the class cannot be instantiated; every member is static.
		/// </summary>
		private Utilities()
		{
		}

		/// <summary>
		/// Null passes through as null instead of throwing, so optional values can be trimmed
		/// without a check.
		/// </summary>
		public static string Trim(string value)
		{
			if (value == null)
			{
				return null;
			}

			return value.Trim();
		}
		/// <summary>
		/// Formats any object with ToString before trimming; the integer 5, for example, becomes
		/// "5".
		/// </summary>
		public static string Trim(object value)
		{
			if (value == null)
			{
				return null;
			}
			return Trim(value.ToString());
		}

		/// <summary>
		/// Collapses whitespace-only text to null: "   " gives null, " a " gives "a", and null
		/// stays null.
		/// </summary>
		public static string TrimToNull(string value)
		{
			if (value == null)
			{
				return null;
			}
			value = value.Trim();
			if(value == null || value.Length <= 0)
			{
				return null;
			}

			return value;
		}

		/// <summary>
		/// Converts the object with ToString, then applies the string overload's rules.
		/// </summary>
		public static string TrimToNull(object value)
		{
			if (value == null)
			{
				return null;
			}
			return TrimToNull(value.ToString());
		}

		/// <summary>
		/// Converts the culture name to a CultureInfo object, if
		/// the culture name is invalid, returns null;
		/// </summary>
		/// <param name="cultureName"></param>
		/// <returns></returns>
		public static CultureInfo GetCultureInfoFromName(string	cultureName)
		{
			// CreateSpecificCulture maps a neutral name to a specific culture, so "fr" yields
			// fr-FR. An unknown name or a null name throws ArgumentException or a subclass of it;
			// the catch below takes both, so the method returns null.
			try
			{
				return CultureInfo.CreateSpecificCulture(cultureName);
			}
			catch(ArgumentException)
			{				
			}		

			return null;
		}

		/// <summary>
		/// The result is always a culture: a specific culture comes back unchanged, and a neutral
		/// one such as "de" is converted through GetCultureInfoFromName to de-DE. Null, or a
		/// neutral culture that cannot be converted, falls back to InvariantCulture.
		/// </summary>
		public static CultureInfo GetSpecificCulture(CultureInfo culture)
		{
			if (culture != null)
			{
				if (culture.IsNeutralCulture)
				{
					CultureInfo specificCulture = GetCultureInfoFromName(culture.Name);
					if (specificCulture != null)
					{
						return specificCulture;
					}
				}
				else
				{
					return culture;
				}
			}
			return CultureInfo.InvariantCulture;
		}

		/// <summary>
		/// Only the empty string changes, to a single space; null and all other text, whitespace
		/// included, come back as given.
		/// </summary>
		public static string ConvertEmptyToSpace(string	value)
		{
			if (value == null)
			{
				return null;
			}
			if (value.Length <= 0)
			{
				return " ";
			}

			return value;
		}

		/// <summary>
		/// Scans the array in order and returns the ID of the first mapping whose Name equals the
		/// given name, or null when none does; a null array throws from the foreach.
		/// </summary>
		public static string IDFromName(NameMapping[] mappings, string name)
		{
			foreach (NameMapping mapping in mappings)
			{
				if (mapping.Name == name)
				{
					return mapping.ID;
				}
			}
			return null;
		}

		/// <summary>
		/// Maps a field key to a property key by position. For example, "si_name" is upper-cased to
		/// SI_NAME, found at index 4 of CommonFields, and answered with CommonProperties[4],
		/// "Title". A key outside CommonFields gives index -1, so the indexer throws
		/// IndexOutOfRangeException; a null key throws NullReferenceException.
		/// </summary>
		public static string ItemPropertyFromField(string fieldKey)
		{
			int index = Array.IndexOf(CommonFields, fieldKey.ToUpper());
			return CommonProperties[index];
		}

		/// <summary>
		/// Removes from destDictionary every key that is present in sourceDictionary, ignoring
		/// values. If either dictionary is null the call does nothing.
		/// </summary>
		public static void Remove(IDictionary sourceDictionary, IDictionary destDictionary)
		{
			if (sourceDictionary == null || destDictionary == null)
			{
				return;
			}

			foreach (DictionaryEntry entry in sourceDictionary)
			{
				destDictionary.Remove(entry.Key);
			}
		}

		/// <summary>
		/// True only for the two HTML picture states, normal and open.
		/// </summary>
		public static bool IsHtmlIcon(CePictureState	imageType)
		{
			return (imageType == CePictureState.cePictureHTMLNormal || imageType == CePictureState.cePictureHTMLOpen);
		}
		
		/// <summary>
		/// The resource name is IMAGE_NAMESPACE_PREFIX plus filename, so "folder.gif" is looked up
		/// as AlraLios.Enterprise.images.folder.gif; the name must match exactly, including case.
		/// </summary>
		public static byte[] GetImageResource(string	filename)
		{
			Assembly currentAssembly = Assembly.GetExecutingAssembly();
			Stream stream = currentAssembly.GetManifestResourceStream(IMAGE_NAMESPACE_PREFIX + filename);
			int imageDataLength = (int)stream.Length;
			
			// An empty resource gives null rather than a zero-length array.
			if (imageDataLength <= 0)
			{
				return null;
			}
			
			byte[] image = new byte[imageDataLength];
			// The data is read with one Read call; if that returns fewer bytes than the stream
			// length, the method returns null rather than a partial image.
			int bytesRead = stream.Read(image, 0, imageDataLength);
			// should be the same.
			if (bytesRead != imageDataLength)
			{
				return null;
			}
			
			return image;
		}

		/// <summary>
		/// Are the auth types the same?
		/// </summary>
		/// <param name="authType1"></param>
		/// <param name="authType2"></param>
		/// <returns></returns>
		public static bool EqualsAuthType(string authType1, string authType2)
		{
			// Two names count as the same when either one, lower-cased, contains the other.
			// "secEnterprise" and "Enterprise" become "secenterprise" and "enterprise"; the first
			// contains the second, so the result is true, which lets a sec-prefixed prog ID match
			// its AUTH_TYPE_ name. An empty string is contained in every string and so matches
			// anything, and a null argument throws NullReferenceException.
			authType1 = authType1.ToLower();
			authType2 = authType2.ToLower();
			return (authType1.IndexOf(authType2) >= 0 || authType2.IndexOf(authType1) >= 0);
		}

		/// <summary>
		/// Sorts the authentication list, keeps the known types in order and maintains
		/// the input parameter's sort order for the remaining types
		/// </summary>
		/// <param name="authDictionary"></param>
		/// <returns></returns>
		private static IList SortAuthList(IDictionary authDictionary)
		{
			// This changes the dictionary it is given: each known key is removed once its value is
			// added, which keeps the second loop from adding that value again. GetSortedAuthList
			// always passes a dictionary it has just built, so no caller's data is altered.
			ArrayList authList = new ArrayList();
			
			// sort and add the known types
			foreach (string key in DEFAULT_KNOWN_SEC_TYPES)
			{
				if (authDictionary.Contains(key))
				{
					authList.Add(authDictionary[key]);
					authDictionary.Remove(key);
				}
			}

			// get the remainder and sort them
			ArrayList remainingAuthList = new ArrayList();
			foreach (DictionaryEntry pair in authDictionary)
			{
				remainingAuthList.Add(pair.Value);
			}

			// Hashtable enumeration order is not defined, so the remaining values are sorted with
			// the default comparer and come out alphabetical by value. With keys secLDAP,
			// secEnterprise and secSAPR3, the result is the value for secEnterprise, then the one
			// for secLDAP, then the one for secSAPR3.
			remainingAuthList.Sort();
			authList.AddRange(remainingAuthList);

			return authList;
		}

		/// <summary>
		/// Builds a dictionary of the authentication types based on the visible list
		/// </summary>
		/// <param name="visibleAuthList">list of known authentication types, use null for all installed</param>
		/// <returns></returns>
		private static IDictionary GetAuthDictionary(IList visibleAuthList)
		{
			// Starts from every installed plugin, keyed by prog ID with the display name as value;
			// a null or empty visible list returns that whole dictionary.
			IDictionary authDictionary = GetInstalledAuthDictionary();
			
			if (visibleAuthList == null || visibleAuthList.Count == 0)
			{
				return authDictionary;
			}

			// only add what's visible
			IDictionary dictionaryToSort = new Hashtable();
			// Visible entries are matched against values, the display names, not against keys.
			// Names that match no installed plugin are skipped, and a name listed twice in
			// visibleAuthList makes Hashtable.Add throw ArgumentException for the repeated key.
			foreach (string auth in visibleAuthList)
			{
				foreach (DictionaryEntry pair in authDictionary)
				{
					if (auth == (string) pair.Value)
					{
						dictionaryToSort.Add(pair.Key, auth);
					}
				}
			}

			return dictionaryToSort;
		}
		/// <summary>
		/// Filters, then orders. The result is a list of display names, with known types first in
		/// DEFAULT_KNOWN_SEC_TYPES order and the rest alphabetical.
		/// </summary>
		public static IList GetSortedAuthList(IList visibleAuthList)
		{
			IDictionary authDictionary = GetAuthDictionary(visibleAuthList);
			return SortAuthList(authDictionary);
		}
		/// <summary>
		/// Opens a SessionMgr, reads its installed authentication prog IDs and stores each one with
		/// the name from NameFromProgId. The using blocks dispose the prog ID list and the
		/// SessionMgr even if a lookup throws, and a prog ID repeated in the list would make
		/// Hashtable.Add throw.
		/// </summary>
		public static IDictionary GetInstalledAuthDictionary()
		{

			IDictionary	installedAuthDictionary = new Hashtable();
			using (SessionMgr sessionMgr = new SessionMgr())
			{
				using (Strings authPIDs = sessionMgr.InstalledAuthProgIds)
				{
					foreach(string authPID in authPIDs)
					{
						installedAuthDictionary.Add(authPID, sessionMgr.NameFromProgId(authPID));
					}
				}
			}
			
			return installedAuthDictionary;
		}
		/// <summary>
		/// Is the name one of the known relation names?
		/// </summary>
		public static bool IsKnownRelationName(string name)
		{
			// Null and whitespace-only names throw instead of returning false; each case is traced
			// first when the switch is at Error level or higher.
			if (name == null)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "name: Cannot be null.",
								  _traceCategory);
				throw new ArgumentNullException("name");
			}

			name = name.Trim();
			if (name.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "name: Cannot be empty.",
								  _traceCategory);
				throw new ArgumentException("Cannot be empty.", "name");
			}

			// Upper-casing makes the check ignore letter case: " children " is trimmed and raised
			// to CHILDREN, which is in KNOWN_RELATION_NAMES.
			name = name.ToUpper();

			int index = Array.IndexOf(KNOWN_RELATION_NAMES, name);
			return (index >= 0);
		}
		/// <summary>
		/// Is the ID one of the known folder IDs?
		/// </summary>
		public static bool IsKnownFolder(string id)
		{
			// Argument rules match IsKnownRelationName, but the ID is only trimmed, not
			// upper-cased. " 23 " is found, while "45" is not, because the category roots are in
			// KNOWN_CATEGORY_IDS.
			if (id == null)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be null.",
								  _traceCategory);
				throw new ArgumentNullException("id");
			}

			id = id.Trim();
			if (id.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be empty.",
								  _traceCategory);
				throw new ArgumentException("Cannot be empty.", "id");
			}

			int index = Array.IndexOf(KNOWN_FOLDER_IDS, id);
			return (index >= 0);
		}
		/// <summary>
		/// Is the ID one of the known category IDs?
		/// </summary>
		public static bool IsKnownCategory(string id)
		{
			// True only for "45" and "47", the corporate and personal category roots, after
			// trimming; null or blank IDs throw as in IsKnownFolder.
			if (id == null)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be null.",
								  _traceCategory);
				throw new ArgumentNullException("id");
			}

			id = id.Trim();
			if (id.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be empty.",
								  _traceCategory);
				throw new ArgumentException("Cannot be empty.", "id");
			}

			int index = Array.IndexOf(KNOWN_CATEGORY_IDS, id);
			return (index >= 0);
		}
		/// <summary>
		/// Is the ID one of the known top level folder IDs?
		/// </summary>
		public static bool IsTopLevelFolder(string id)
		{
			// Checks TOP_LEVEL_FOLDER_IDS after the same trimming and argument checks, so "45" is
			// top level and "4" is not.
			if (id == null)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be null.",
								  _traceCategory);
				throw new ArgumentNullException("id");
			}

			id = id.Trim();
			if (id.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be empty.",
								  _traceCategory);
				throw new ArgumentException("Cannot be empty.", "id");
			}

			int index = Array.IndexOf(TOP_LEVEL_FOLDER_IDS, id);
			return (index >= 0);
		}

		/// <summary>
		/// Tells a unique-ID string from a numeric ID by length alone: more than 20 characters
		/// counts as a UID. "23" is false, and any 21-character string is true whatever its
		/// characters are.
		/// </summary>
		public static bool IsUIDFormat(string id)
		{
			if (id == null || id.Length <= 0)
			{
				return false;
			}

			bool isGUID = (id.Length > 20);
			return isGUID;
		}
		/// <summary>
		/// Splits a comma-separated list with StringUtils.ElementsFromString and puts each
		/// non-empty element under "ids" or "uids" according to IsUIDFormat. Input "23," followed
		/// by a 25-character UID gives ids ["23"] and uids [that UID]. A dictionary that is
		/// returned holds both keys, possibly with empty lists; null or empty input returns null
		/// instead.
		/// </summary>
		public static IDictionary SplitIDs(string ids)
		{
			if (ids == null || ids.Length <= 0)
			{
				return null;
			}

			IList originalIDs = StringUtils.ElementsFromString(ids, ',');
			IList splitIDs = new ArrayList();
			IList splitUIDs = new ArrayList();

			foreach (string id in originalIDs)
			{
				if (id == null || id.Length <= 0)
				{
					continue;
				}
				
				if (IsUIDFormat(id))
				{
					splitUIDs.Add(id);
				}
				else
				{
					splitIDs.Add(id);
				}
			}

			IDictionary splitResults = new Hashtable(2);
			splitResults["ids"] = splitIDs;
			splitResults["uids"] = splitUIDs;
			return splitResults;
		}

		public static string IDFromUID(string	uid,
									   InfoStore infoStore,
									   string	uidField,
									   string	traceCategory)
		{
			// A null trace category falls back to this class's category, so the traces below
			// always have a category.
			if (traceCategory == null)
			{
				traceCategory = _traceCategory;
			}
			// Argument checks run in this order and throw before any query is made: uid, then
			// uidField, then infoStore. An empty uid or uidField throws ArgumentNullException just
			// as null does.
			if (uid == null || uid.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "uid: Cannot be null or empty.",
								  traceCategory);
				throw new ArgumentNullException("uid");
			}
			if (uidField == null || uidField.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "uidField: Cannot be null or empty.",
								  traceCategory);
				throw new ArgumentNullException("uidField");
			}
			if (infoStore == null)
			{
				throw new ArgumentNullException("infoStore");
			}
			// A string of 20 characters or fewer is not treated as a UID and gives null, not an
			// error.
			if (!IsUIDFormat(uid))
			{
				return null;
			}
			// A unique ID never contains a quote; refuse anything that would break out of the literal.
			if (uid.IndexOf('\'') >= 0)
			{
				return null;
			}

			// Builds an equality condition on the chosen field, such as SI_CUID='value'; the quote
			// check above is what keeps the uid inside the single-quoted literal.
			string where = string.Format("{0}='{1}'", uidField, uid);
			EnterpriseQuery query = new EnterpriseQuery(TABLE_INFO_OBJECTS,
														FIELD_ID,
														-1,
														false,
														where,
														null);
			// An ID is returned only for exactly one match; zero matches or several give null.
			using (InfoObjects objects = query.Execute(infoStore, traceCategory))
			{
				if (objects.Count != 1)
				{
					return null;
				}

				// Cast from 1 explicitly because it's a 1-based collection.
				using (InfoObject infoObject = objects[1])
				{
					return infoObject.ID.ToString();
				}
			}
		}

		/// <summary>
		/// Fixes the field to SI_RUID and delegates to IDFromUID; the CUID and GUID variants below
		/// do the same with SI_CUID and SI_GUID.
		/// </summary>
		public static string IDFromRUID(string	ruid,
										InfoStore infoStore,
										string	traceCategory)
		{
			return IDFromUID(ruid,
							 infoStore,
							 FIELD_RUID,
							 traceCategory);
		}

		public static string IDFromCUID(string	cuid,
										InfoStore infoStore,
										string	traceCategory)
		{
			return IDFromUID(cuid,
							 infoStore,
							 FIELD_CUID,
							 traceCategory);
		}

		public static string IDFromGUID(string	guid,
										InfoStore infoStore,
										string	traceCategory)
		{
			return IDFromUID(guid,
							 infoStore,
							 FIELD_GUID,
							 traceCategory);
		}

		/// <summary>
		/// An empty kind throws ArgumentNullException just as null does. The lookup is exact and
		/// case-sensitive, so "folder" is unknown while "Folder" is known.
		/// </summary>
		public static bool IsItemKindKnown(string itemKind)
		{
			if (itemKind == null || itemKind.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "itemKind: Cannot be null or empty.",
								  _traceCategory);
				throw new ArgumentNullException("itemKind");
			}

			int index = Array.IndexOf(KNOWN_ITEM_KINDS, itemKind);
			return (index >= 0);
		}

		/// <summary>
		/// Null or any other kind simply gives false; ITEM_KIND_FOLDER_LOGICAL is null, so it does
		/// not count as a folder kind here.
		/// </summary>
		public static bool IsItemKindFolder(string itemKind)
		{
			return (itemKind == ITEM_KIND_FOLDER ||
					itemKind == ITEM_KIND_FAVORITES_FOLDER);
		}

		public static bool IsItemKindCategory(string itemKind)
		{
			return (itemKind == ITEM_KIND_CORPORATE_CATEGORY ||
					itemKind == ITEM_KIND_PERSONAL_CATEGORY);
		}

		/// <summary>
		/// True for the four kinds that hold other items: the two folder kinds and the two category
		/// kinds.
		/// </summary>
		public static bool IsItemKindHierarchy(string itemKind)
		{
			return (IsItemKindFolder(itemKind) ||
					IsItemKindCategory(itemKind));
		}

		/// <summary>
		/// Mirrors IsItemKindKnown for the prefixed type strings, including the exception for empty
		/// input.
		/// </summary>
		public static bool IsItemTypeKnown(string itemType)
		{
			if (itemType == null || itemType.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "itemType: Cannot be null or empty.",
								  _traceCategory);
				throw new ArgumentNullException("itemType");
			}

			int index = Array.IndexOf(KNOWN_ITEM_TYPES, itemType);
			return (index >= 0);
		}

		public static bool IsItemTypeFolder(string itemType)
		{
			return (itemType == ITEM_TYPE_FOLDER ||
					itemType == ITEM_TYPE_FAVORITES_FOLDER);
		}

		public static bool IsItemTypeCategory(string itemType)
		{
			return (itemType == ITEM_TYPE_CORPORATE_CATEGORY ||
					itemType == ITEM_TYPE_PERSONAL_CATEGORY);
		}

		/// <summary>
		/// Type counterpart of IsItemKindHierarchy: true for the two folder types and the two
		/// category types.
		/// </summary>
		public static bool IsItemTypeHierarchy(string itemType)
		{
			return (IsItemTypeFolder(itemType) ||
					IsItemTypeCategory(itemType));
		}

		/// <summary>
		/// Resolves an ID to its item type, answering well-known folder IDs from constants before
		/// touching the InfoStore.
		/// </summary>
		public static string ItemTypeFromID(string		id,
											InfoStore	infoStore,
											string		traceCategory)
		{
			if (traceCategory == null)
			{
				traceCategory = _traceCategory;
			}
			if (id == null || id.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "id: Cannot be null or empty.",
								  traceCategory);
				throw new ArgumentNullException("id");
			}

			// Folder shortcuts.
			switch (id)
			{
				// The logical roots have no item type, matching ITEM_TYPE_FOLDER_LOGICAL, so they
				// return null without a query.
				case ID_FOLDER_ULTIMATE_LOGICAL_ROOT:
				case ID_FOLDER_LOGICAL_ROOT:
					// ULTIMATE and normal logical root.
					return null;
				// The other top-level folders all report the plain folder type; the category roots
				// are included here and do not get a category type.
				case ID_FOLDER_REAL_ROOT:
				case ID_FOLDER_CATEGORY_ROOT_CORPORATE:
				case ID_FOLDER_CATEGORY_ROOT_PERSONAL:
				case ID_FOLDER_INBOX_FOLDERS:
				case ID_FOLDER_TEMP_STORAGE:
				case ID_FOLDER_USER_FOLDERS:
					return ITEM_TYPE_FOLDER;
				default:
					break;
			}

			// Without an InfoStore, an ID outside the shortcut list cannot be resolved, so null is
			// returned rather than an exception.
			if (infoStore == null)
			{
				return null;
			}

			try
			{
				int numericID;
				// Non-numeric input, such as a CUID, returns null. Because the ID is parsed, it
				// goes into the condition as a number, as in SI_ID=42, with no quoting.
				if (!int.TryParse(id, out numericID))
				{
					return null;
				}
				string where = string.Format("{0}={1}", FIELD_ID, numericID);
				EnterpriseQuery query = new EnterpriseQuery(TABLE_INFO_OBJECTS,
															FIELD_ID,
															-1,
															false,
															where,
															null);
				using (InfoObjects objects = query.Execute(infoStore, traceCategory))
				{
					// Cast from 1 explicitly because it's a 1-based collection.
					using (InfoObject infoObject = objects[1])
					{
						return infoObject.ProgID;
					}
				}
			}
			catch
			{
			}
			// Any failure in the query or the lookup is swallowed and ends here as null, so
			// callers cannot tell a missing object from a store error.
			return null;
		}

		/// <summary>
		/// A null item throws, but any exception raised while reading ProgID is swallowed and
		/// turned into null.
		/// </summary>
		public static string ItemTypeFromItem(InfoObject item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			try
			{
				return item.ProgID;
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Looks up the plugin registered for the numeric object type, returns its prog ID and
		/// disposes the PluginInfo. A null plugin manager throws, while any failure in the lookup
		/// returns null.
		/// </summary>
		public static string ItemTypeFromObjectType(int objectType, PluginManager pluginMgr)
		{
			if (pluginMgr == null)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "pluginMgr: Cannot be null.",
								  _traceCategory);
				throw new ArgumentNullException("pluginMgr");
			}
			try
			{
				using (PluginInfo pluginInfo = pluginMgr.GetPluginInfo(objectType))
				{
					return pluginInfo.ProgID;
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Wraps the item's ISReport plugin interface in a Report; a null item gives null without
		/// any call on the item.
		/// </summary>
		public static Report GetReportFromItem(InfoObject item)
		{
			if (item == null)
			{
				return null;
			}

			try
			{
				return new Report(item.GetPluginInterface(PLUGIN_INTERFACE_REPORT));
			}
			catch (COMException ce)
			{
				// Only the COM error for an unsupported interface is read as "not a report" and
				// returns null; every other COM error is rethrown, keeping its stack, by the bare
				// throw.
				if (ce.ErrorCode != ERROR_NO_SUCH_INTERFACE)
				{
					throw;
				}
			}
			catch (InvalidCastException)
			{
				// Cast of Item to InfoObject failed -- Not a Report
			}

			return null;
		}
		
		/// <summary>
		/// Finds the newest instance of a report, or the report itself when it is an instance, and
		/// returns it only if it ran successfully and recorded at least one alert.
		/// </summary>
		public static InfoObject AlertInstanceFromItem(InfoObject	item,
													   InfoStore	infoStore,
													   string		fields,
													   string		traceCategory)
		{
			if (traceCategory == null)
			{
				traceCategory = _traceCategory;
			}
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}
			if (infoStore == null)
			{
				throw new ArgumentNullException("infoStore");
			}
			if (fields == null || fields.Length <= 0)
			{
				Trace.WriteLineIf(_traceSwitch.TraceError,
								  "fields: Cannot be null or empty.",
								  traceCategory);
				throw new ArgumentNullException("fields");
			}
			
			// Only items that are Report objects are considered. Anything else, or a report whose
			// ReportAlerts is null or empty, returns null before any query.
			Report report = item as Report;
			if (report == null)
			{
				return null;
			}
			if (report.ReportAlerts == null ||
				report.ReportAlerts.Count <= 0)
			{
				return null;
			}

			// An instance is looked up by its own SI_ID; any other report is looked up through
			// SI_PARENTID, which selects objects whose parent is the report. For a report with ID
			// 42 the condition is SI_PARENTID=42.
			string where = string.Format("{0}={1}",
										 report.Instance ? FIELD_ID : FIELD_PARENT_ID,
										 report.ID);
			// Ordering by SI_UPDATE_TS DESC puts the most recently updated object first, so index
			// 1 below is the latest one.
			string orderByClause = string.Format("{0} {1}",
												 FIELD_UPDATE_TIME,
												 "DESC");
			EnterpriseQuery query = new EnterpriseQuery(TABLE_INFO_OBJECTS,
														fields,
														1,
														false,
														where,
														orderByClause);
			using (InfoObjects alertInstanceObjects = query.Execute(infoStore, traceCategory))
			{
				// No matching object means there is no alert instance to return.
				if (alertInstanceObjects.Count == 0)
				{
					return null;
				}

				// Cast from 1 explicitly because it's a 1-based collection.
				item = alertInstanceObjects[1];
				// Make sure the alert has run successfully.
				if (item.SchedulingInfo.Status != CeScheduleStatus.ceStatusSuccess)
				{
					// The unsuccessful instance is disposed here because it is not handed back to
					// the caller.
					item.Dispose();
					item = null;
					return null;
				}
			}

			// SI_NUM_ALERTS is not set if there are no alerts.
			Properties props;
			int numAlerts;
			try
			{
				// Reads the count from the SI_ALERTS property bag. The using block disposes the
				// bag whether or not the count is positive, and a zero or negative count returns
				// null.
				props = EnterpriseQuery.GetPropBag(item, FIELD_ALERTS);
				using (props)
				{
					numAlerts = EnterpriseQuery.GetPropInt(props, FIELD_ALERTS_NUM_ALERTS);
					if (numAlerts <= 0)
					{
						return null;
					}
				}
			}
			catch (COMException ce)
			{
				// A missing property means there are no alerts and returns null; any other COM
				// error is traced with its message and stack, then rethrown.
				if (ce.ErrorCode != ERROR_PROPERTY_NOT_FOUND)
				{
					Trace.WriteLineIf(_traceSwitch.TraceError,
						string.Format("Exception: {0}; Stack: {1}", ce.Message, ce.StackTrace),
						traceCategory);
					throw;
				}
				return null;
			}

			// The object returned is the instance found by the query, not the item that was passed
			// in.
			return item;
		}
		/// <summary>
		/// An item is schedulable when it exposes a non-null SchedulingInfo; the using block
		/// disposes that info as soon as it has been checked.
		/// </summary>
		public static bool IsSchedulable(InfoObject item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			using (SchedulingInfo schedInfo = item.SchedulingInfo)
			{
				return (schedInfo != null);
			}
		}

		/// <summary>
		/// Returns false at the first item that is not schedulable, and true otherwise, including
		/// for an empty sequence. The foreach casts each element to InfoObject, so an element of
		/// another type throws InvalidCastException.
		/// </summary>
		public static bool IsSchedulable(IEnumerable items)
		{
			if (items == null)
			{
				throw new ArgumentNullException("items");
			}

			foreach (InfoObject item in items)
			{
				if (!IsSchedulable(item))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns null for a null session and for the user-default locale, leaving the caller to
		/// choose a culture.
		/// </summary>
		public static CultureInfo GetUICultureInfoFromEnterpriseSession(EnterpriseSession enterpriseSession)
		{
			if (enterpriseSession == null)
			{
				return null;
			}

			CeLocale BOCELocale = enterpriseSession.UserInfo.Locale;
			if (BOCELocale == CeLocale.ceLocaleUserDefault)
			{
				return null;
			}

			// The locale's numeric value is used directly as an LCID, for example 1033 for en-US.
			// Passing false for useUserOverride ignores the user's regional overrides, and an LCID
			// the platform does not know makes the constructor throw.
			int		LCID = (int) BOCELocale;
			CultureInfo cultureInfo = new CultureInfo(LCID, false);

			return cultureInfo;
		}
		
		/// <summary>
		/// Writes one property. For a container it walks the nested properties through
		/// TraceProperties, which calls back here for each child, so the two methods recurse until
		/// a level holds no containers.
		/// </summary>
		public static void TraceProperty(Property	prop, int index, string category)
		{
			if (prop == null)
			{
				Trace.Write("Prop is null.", category);
				return;
			}
			using (Properties nestedProps = prop.Properties)
			{
				string idxStr = string.Empty;
				// A negative index leaves the prefix out. With index 3, name SI_NAME and value
				// Sales, a leaf prints as Prop 3 (SI_NAME, Sales); with index -1 it prints as Prop
				// (SI_NAME, Sales).
				if (index >= 0)
				{
					idxStr = index.ToString() + ' ';
				}
				// The container header is written with Trace.Write and finished by a WriteLine
				// below: a colon when children follow, otherwise just the end of the line.
				if (prop.Container)
				{
					Trace.Write(string.Format("Prop {0}({1})", idxStr, prop.Name),
								 category);
					if (nestedProps.Count <= 0)
					{
						Trace.WriteLine(string.Empty);
						return;
					}
					else
					{
						Trace.WriteLine(":");
					}
					// Calling Unindent in the finally block keeps Trace's shared indent level
					// balanced even if a nested trace throws, so later output is not left shifted.
					try
					{
						// Indent the nested objects
						Trace.Indent();
						TraceProperties(nestedProps, category);
					}
					finally
					{
						// Reset the indent level.
						Trace.Unindent();
					}
				}
				else
				{
					Trace.WriteLine(string.Format("Prop {0}({1}, {2})", idxStr, prop.Name, prop.Value),
									category);
				}
			}
		}
		
		/// <summary>
		/// Prints a count header, then each property one indent level deeper. The loop runs from 1
		/// to Count inclusive because the collection is 1-based.
		/// </summary>
		public static void TraceProperties(Properties	props, string category)
		{
			if (props == null)
			{
				Trace.Write("Props collection is null.", category);
				return;
			}

			Trace.Write(string.Format("Props ({0})", props.Count), category);
			if (props.Count <= 0)
			{
				Trace.WriteLine(string.Empty);
				return;
			}
			Trace.WriteLine(":");

			try
			{
				// Indent the nested objects
				Trace.Indent();
				for (int index = 1; index <= props.Count; ++index)
				{
					// Cast from 1 explicitly because it's a 1-based collection.
					Property prop = props[index];
					TraceProperty(prop, index, category);
				}
			}
			finally
			{
				// Reset the indent level.
				Trace.Unindent();
			}
		}

		/// <summary>
		/// Prints the item's ID, prog ID and title, then its properties one level deeper through
		/// TraceProperties, which adds its own header and another indent level. For index 2 and
		/// item 42 of type WeltaRen.Folder titled Reports, the header reads Item 2 (42,
		/// WeltaRen.Folder, Reports).
		/// </summary>
		public static void TraceItem(InfoObject item, int index, string category)
		{
			if (item == null)
			{
				Trace.Write("Item is null.", category);
				return;
			}
			using (Properties props = item.Properties)
			{
				string idxStr = string.Empty;
				if (index >= 0)
				{
					idxStr = index.ToString() + ' ';
				}
				Trace.Write(string.Format("Item {0}({1}, {2}, {3})", idxStr, item.ID, item.ProgID, item.Title),
							 category);
				if (props.Count <= 0)
				{
					Trace.WriteLine(string.Empty);
					return;
				}
				else
				{
					Trace.WriteLine(":");
				}
				try
				{
					// Indent the nested objects
					Trace.Indent();
					TraceProperties(props, category);
				}
				finally
				{
					// Reset the indent level.
					Trace.Unindent();
				}
			}
		}
		
		/// <summary>
		/// Top of the trace chain: each item goes to TraceItem with its 1-based position, and each
		/// level adds one indent that its own finally block removes.
		/// </summary>
		public static void TraceItems(InfoObjects items, string category)
		{
			if (items == null)
			{
				Trace.Write("Items collection is null.", category);
				return;
			}

			Trace.Write(string.Format("Items ({0})", items.Count), category);
			if (items.Count <= 0)
			{
				Trace.WriteLine(string.Empty);
				return;
			}
			Trace.WriteLine(":");

			try
			{
				// Indent the nested objects
				Trace.Indent();
				for (int index = 1; index <= items.Count; ++index)
				{
					// Cast from 1 explicitly because it's a 1-based collection.
					InfoObject item = items[index];
					TraceItem(item, index, category);
				}
			}
			finally
			{
				// Reset the indent level.
				Trace.Unindent();
			}
		}
	}
}
