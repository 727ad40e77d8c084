namespace AlraLios.ReportAppServer
{
	/// <summary>
	/// Summary description for EromPropertyBagConstants.
	/// </summary>
	public class EromPropertyBagConstants
	{
        /// <summary>
        /// Key names are matched exactly as written, so changing a string here changes which bag
        /// entry every reader and writer uses.
        /// </summary>
        public static readonly string CUBE_URI               = "cube_uri";           // cube URI for Cube_Uri command file
        public static readonly string NAMESERVICE_IOR         = "nameservice_ior"; // for Cube_Uri command file: nameservice ior to locate APS

        public static readonly string FILE_PATH               = "path";               // all file paths...command file, web, and eclient
        /// <summary>
        /// Alias of FILE_PATH, so a document path and a file path share the same bag entry, "path".
        /// </summary>
        public static readonly string DOCUMENT_PATH           = FILE_PATH;
        public static readonly string DOCUMENT_TYPE           = "ext";                // type of path
        public static readonly string DOCUMENT_DISPLAYNAME    = "displayname";
        public static readonly string DOCUMENT_OPEN_READONLY  = "openreadonly";       // for command file
        public static readonly string DOCUMENT_TIMESTAMP      = "timestamp";          // needed when opening web document (RIV > 5.5 and Desktop) - not if using the OI
        public static readonly string CONNECTIONINFOS         = "connectioninfos";
        public static readonly string DOCUMENT_IS_REMOTE      = "isremotedoc"; 

        public static readonly string MSMD_PATH               = "msmd_path";          // mdb path
        ///currently used by Formula Editor to distinguish odbc vs. access connection 
        public static readonly string ODBC_DATASOURCE_CATEGORY= "odbc_dscategory";
        ///currently used by Formula Editor to distinguish odbc vs. access connection 
        public static readonly string ODBC_DATASOURCE         = "odbc_datasource";
        ///currently used by Formula Editor to distinguish tables from views / queries 
        public static readonly string ODBC_TABLETYPE          = "odbc_tabletype";

        public static readonly string PDS_TYPE                = "pds_type";           // for a desktop create pds connection - contains "hi" or "fc"
        /// <summary>
        /// The subtype only has meaning together with the PDS_TYPE value.
        /// </summary>
        public static readonly string PDS_SUBTYPE             = "pds_subtype";        // for a hi pds connection - hi subtype should be "256" or "1024", for fc subtype should empty
    
        public static readonly string DIRECTORY_MANAGER_PROGID = "progid";               // used only for directory manager
        public static readonly string DIRECTORY_MANAGER_OPTIONS = "dirmgr_connect_optons";  // used only for directory manager

        /// <summary>
        /// Kept so that report files which still carry these older IDs can be read.
        /// </summary>
        public static readonly string OLD_TIGER_PROPID        = "old_tiger_propid";   // Property ID that was previously written to CE .rpt files
        public static readonly string OLD_TIGER_QUERYITEMID   = "old_tiger_queryitemid";// Query Item ID that was previously written to CE .rpt files

        public static readonly string DELAY                   = "delay";
        /// <summary>
        /// These keys name entries in the property bag that GetEnterpriseSession reads when it logs
        /// on from stored credentials or a token.
        /// </summary>
        public static readonly string SERVER                  = "ras";
        public static readonly string CE_SERVER               = "ce_aps";
        public static readonly string CE_USERNAME             = "ce_usr";
        public static readonly string CE_PASSWORD             = "ce_pwd";
        /// <summary>
        /// A non-empty value under this key takes precedence over the user, password, server and
        /// auth entries.
        /// </summary>
        public static readonly string CE_TOKEN                = "ce_tkn";
        public static readonly string CE_AUTH                 = "ce_auth";

        public EromPropertyBagConstants()
		{
		}       
 	}
 
}
