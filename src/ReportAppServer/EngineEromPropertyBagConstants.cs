/*
 * Holds the string keys under which values are stored in and read from an EROM property bag; the
 * class keeps no instance state, only static read-only fields. EnterpriseHelper in this document
 * reads the CE_* keys to log on, and it reads and rewrites DOCUMENT_PATH when pointing a document
 * at a newer instance.
 */
namespace AlraLios.ReportAppServer
{
	/// <summary>
	/// Property constants for use in an EROM property bag.
	/// </summary>
	public class EromPropertyBagConstants
    {
        /// <summary>
        /// The constructor does nothing; every member is static, so an instance carries no data.
        /// </summary>
        public EromPropertyBagConstants()
		{}

		public static readonly string CUBE_URI = "cube_uri";
		public static readonly string NAMESERVICE_IOR = "nameservice_ior";
		public static readonly string FILE_PATH = "path";
		/// <summary>
		/// DOCUMENT_PATH takes FILE_PATH's value, so both name the same bag entry and writing one
		/// overwrites the other.
		/// </summary>
		public static readonly string DOCUMENT_PATH = FILE_PATH;
		public static readonly string DOCUMENT_TYPE = "ext";
		public static readonly string DOCUMENT_DISPLAYNAME = "displayname";
		public static readonly string DOCUMENT_OPEN_READONLY = "openreadonly";
		public static readonly string DOCUMENT_TIMESTAMP = "timestamp";
		public static readonly string CONNECTIONINFOS = "connectioninfos";
		public static readonly string DOCUMENT_IS_REMOTE = "isremotedoc";
		public static readonly string MSMD_PATH = "msmd_path";
		public static readonly string ODBC_DATASOURCE_CATEGORY = "odbc_dscategory";
		public static readonly string ODBC_DATASOURCE = "odbc_datasource";
		public static readonly string ODBC_TABLETYPE = "odbc_tabletype";
		public static readonly string PDS_TYPE = "pds_type";
		public static readonly string PDS_SUBTYPE = "pds_subtype";
		public static readonly string DIRECTORY_MANAGER_PROGID = "progid";
		public static readonly string DIRECTORY_MANAGER_OPTIONS = "dirmgr_connect_optons";

		// properties needed for Tiger compatibility
		public static readonly string OLD_TIGER_PROPID = "old_tiger_propid";
		public static readonly string OLD_TIGER_QUERYITEMID = "old_tiger_queryitemid";

		// properties for CMS connection from within a RaltaNix DS Open() call
		public static readonly string DELAY = "delay";
		public static readonly string SERVER = "ras";

		// properties for CMS connection from within a WeltaRen archive
		public static readonly string CE_SERVER = "ce_aps";
		public static readonly string CE_USERNAME = "ce_usr";
		public static readonly string CE_PASSWORD = "ce_pwd";
		public static readonly string CE_TOKEN = "ce_tkn";
		public static readonly string CE_AUTH = "ce_auth";

	}
}
