using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// Database connection attributes are the database properties that
    /// the user logon to (the database itself). Examle of this would be
    /// (for the BDE/ODBC), the DATABASE NAME key, SERVER NAME key, and
    /// the USER NAME key.  These are not the logon info (logon info is
    /// what is needed to logon to the database).
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class DbConnectionAttributes
    {
        // constants

        // Connection Info
        public const String CONNINFO_DATABASE_DLL = "Database DLL";
        /// <summary>
        /// The DLL names below are values for the Database DLL key. They are not keys themselves.
        /// </summary>
        public const String DATABASE_DLL_CRDB_ADOPLUS = "crdb_adoplus.dll";		// dll names for each database driver
        public const String DATABASE_DLL_CRDB_DATASET = "crdb_dataset.dll";
        public const String DATABASE_DLL_CRDB_BUSINESSVIEW = "crdb_businessview.dll";
        public const String DATABASE_DLL_CRDB_ADO = "crdb_ado.dll";
        public const String DATABASE_DLL_CRDB_ODBC = "crdb_odbc.dll";
        /// <summary>
        /// These key strings are used as names in the pair collection, so their exact spelling
        /// matters.
        /// </summary>
        public const String CONNINFO_URI = "URI";
        public const String CONNINFO_SERVER_TYPE = "Server Type";
        public const String CONNINFO_SERVER_NAME = "Server Name";
        public const String CONNINFO_DATABASE_NAME = "Database Name";
        public const String CONNINFO_CONNECTION_STRING = "Connection String";
        public const String CONNINFO_PRIVATE_DATA = "Private Data";
        public const String CONNINFO_DATAFILE = "Data File";
        public const String CONNINFO_SSO_ENABLED = "SSO Enabled";

        /// <summary>
        /// These two entries are prefixed with QE_, unlike the connection info keys.
        /// </summary>
        public const String QE_SERVER_DESCRIPTION = "QE_ServerDescription";
        public const String QE_LOGON_PROPERTIES = "QE_LogonProperties";

        // Logon Properties
        public const String LOGONPROP_INTERNAL_CONNECTION_ID = "Internal Connection ID";
        /// <summary>
        /// The logon property names below are keys. The SSPI and FALSE entries are values for the
        /// Integrated Security key.
        /// </summary>
        public const String LOGONPROP_ADONET_DATASET_HOLDER = "ADO.NET DataSet Holder";
        public const String LOGONPROP_ADONET_DATASET = "ADO.NET DataSet Object";
        public const String LOGONPROP_NET_DELEGATE = ".NET Delegate";
        public const String LOGONPROP_RAS_DATASET = "DataSet";
        public const String LOGONPROP_INFO_ID = "InfoID";
        public const String LOGONPROP_INTEGRATED_SECURITY = "Integrated Security";
        public const String LOGONPROP_INTEGRATED_SECURITY_SSPI = "SSPI";
        public const String LOGONPROP_INTEGRATED_SECURITY_FALSE = "FALSE";
        public const String LOGONPROP_TRUSTED_CONNECTION = "Trusted_Connection";

        public const String QE_DATABASE_NAME = "QE_DatabaseName";

        // variables
        protected NameValuePairs2 m_NameValuePairs2 = new NameValuePairs2();

        /// <summary>
        /// Database Connection attributes default constructor
        /// </summary>
        public DbConnectionAttributes()
        {
        }

        /// <summary>
        /// Make a deep copy of an existing connection attribuets object
        /// </summary>
        /// <param name="original">Original to copy from</param>
        public DbConnectionAttributes(DbConnectionAttributes original)
        {
            // The copy constructor clones the collection so the new object does not share pairs
            // with the original. It throws if original is null.
            Collection = (NameValuePairs2)original.Collection.Clone();
        }

        /// <summary>
        /// Database Connection Collection array
        /// </summary>
        [XmlElement("Item", typeof(NameValuePair2), IsNullable = true)]
        public NameValuePairs2 Collection
        {
            // The setter replaces the collection reference without copying it. Null is allowed.
            get { return m_NameValuePairs2; }
            set { m_NameValuePairs2 = value; }
        }
    }
}
