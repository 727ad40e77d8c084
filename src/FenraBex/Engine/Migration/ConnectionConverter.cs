/*
 * Converts connection descriptions between the EROM model (a ConnectionInfo whose Attributes is a
 * PropertyBag) and the .Net model (AlraLios.Shared.ConnectionInfo with a DbConnectionAttributes
 * collection), in both directions. Kinds and types map by numeric value through two lookup tables,
 * and attribute bags are copied key by key, recursing into nested bags. COM values are carried
 * across as XML strings inside a marker-keyed holder, which the reverse conversion turns back into
 * objects. When server, database and logon values are written, CRQE connections store them under
 * QE_ keys and inside the nested logon property bag, while other kinds use plain top-level keys.
 * ADO and ODBC drivers also get their own integrated-security flag written and read back.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.XmlSerialize;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine.Migration
{
    /// <summary>
    /// Provides utility methods for converting between .Net and EROM ConnectionInfo objects.
    /// </summary>
    [AspNetHostingPermission(SecurityAction.LinkDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    class ConnectionConverter
    {
        #region Constants

        /// <summary>
        /// Top-level attribute keys for server and database on every kind except CRQE; the
        /// EROM-to-.Net conversion reads back the same keys.
        /// </summary>
        private const string CONNINFO_SERVER_NAME = "Server Name";
        private const string CONNINFO_DATABASE_NAME = "Database Name";
        /// <summary>
        /// CRQE connections keep server, logon bag and database under these three keys;
        /// QE_LogonProperties holds a nested PropertyBag, and every CRQE step skips that bag when
        /// it is absent.
        /// </summary>
        private const string QE_SERVER_DESCRIPTION = "QE_ServerDescription";
        private const string QE_LOGON_PROPERTIES = "QE_LogonProperties";
        private const string QE_DATABASE_NAME = "QE_DatabaseName";

        /// <summary>
        /// Written into the logon property bag after any remove or replace pass. Both names are
        /// also in the pseudonym lists, so a remove pass clears them before they are written again.
        /// </summary>
        private const string PRE_QE_SERVERNAME = "PreQEServerName";
        private const string PRE_QE_DATABASENAME = "PreQEDatabaseName";

        /// <summary>
        /// Key of the single entry in the holder that wraps a serialized COM object. On the way
        /// back, any DbConnectionAttributes value holding this key is deserialized rather than
        /// treated as a nested bag.
        /// </summary>
        private const string INTERNAL_ATTRIBUTE_SERIALIZED_OBJECT = "__EROM_OBJECT__";

        #endregion

        #region Constant Arrays

        /// <summary>
        /// Size of both lookup tables, so enum values 0 through 6 are the only ones the translators
        /// accept; any other value throws IndexOutOfRangeException when indexed.
        /// </summary>
        private const int CONNECTION_KIND_COUNT = 7;

        static CrConnectionInfoKindEnum[] sm_eromConnectionInfoKinds = new CrConnectionInfoKindEnum[CONNECTION_KIND_COUNT];

        static ConnectionInfoType[] sm_dnetConnectionInfoTypes = new ConnectionInfoType[CONNECTION_KIND_COUNT];

        /// <summary>
        /// Logon property keys that may hold the server name. They are removed or overwritten when
        /// a new CRQE server name is set. "Database Name" also appears in DBNamePseudonyms, and the
        /// database step runs second, so with replace enabled it ends up holding the database name,
        /// e.g. server "S1", database "D1" leaves it as "D1".
        /// </summary>
        static string[] ServerNamePseudonyms =
        {
            "Dictionary Location",
            PRE_QE_SERVERNAME,
            "DSN",
            "FILEDSN",
            "Data Source",
            "Server",
            "Database Name",
            "Repository Object Name"
        };

        /// <summary>
        /// Logon property keys that may hold the database name, handled the same way as
        /// ServerNamePseudonyms when a new CRQE database name is set.
        /// </summary>
        static string[] DBNamePseudonyms =
        {
            PRE_QE_DATABASENAME,
            "DBQ",
            "Database",
            "Location",
            "DB",
            "Initial Catalog",
            "Database Name",
            "Repository URI"
        };

        /// <summary>
        /// Runs before any static member is used, so both tables are filled before the first
        /// translation. The result is an identity mapping, e.g. kind value 3 becomes type value 3.
        /// </summary>
        static ConnectionConverter()
        {
            // Each position maps onto the enum member with the same value on the other side
            for (int i = 0; i < CONNECTION_KIND_COUNT; i++)
            {
                sm_eromConnectionInfoKinds[i] = (CrConnectionInfoKindEnum)i;
                sm_dnetConnectionInfoTypes[i] = (ConnectionInfoType)i;
            }
        }

        #endregion

        #region Backend Converter Utilities
        /// <param name="PropBag">The PropertyBag to remove the key/value pairs from.</param>
        /// <param name="PropsToRemove">List of the properties to remove</param>
        private static void RemoveValuesInPropBag(PropertyBag PropBag, string[] PropsToRemove)
        {
            // Walks the names in order and removes only those present in the bag; names that are
            // missing are skipped.
            string curPropertyValueToRemove = null;
            for (int i = 0; i < PropsToRemove.Length; i++)
            {
                curPropertyValueToRemove = PropsToRemove[i];
                if (PropBag.Contains(curPropertyValueToRemove))
                    PropBag.Remove(curPropertyValueToRemove);
            }
        }

        /// <param name="PropBag">The PropertyBag to replace the key/value pairs for.</param>
        /// <param name="PropsToReplace">List of the properties to replace</param>
        private static void ReplaceValuesInPropBag(PropertyBag PropBag, string[] PropsToReplace, string ReplacementValue)
        {
            // Overwrites only keys already present and never adds new ones. For that reason the
            // caller writes the PreQE key itself afterwards.
            string curPropertyValueToReplace = null;
            for (int i = 0; i < PropsToReplace.Length; i++)
            {
                curPropertyValueToReplace = PropsToReplace[i];
                if (PropBag.Contains(curPropertyValueToReplace))
                    PropBag[curPropertyValueToReplace] = ReplacementValue;
            }
        }
        #endregion

        #region ConnectionInfoType/Kind Translators

        /// <summary>
        /// Converts the EROM Connection Kind to a .Net ConnectionInfoType
        /// </summary>
        /// <param name="eConnectionInfoKind">EROM Connection Kind</param>
        /// <returns>.Net ConnectionInfoType</returns>
        public static ConnectionInfoType EROMConnectionInfoKindToDNETConnectionInfoType(CrConnectionInfoKindEnum eConnectionInfoKind)
        {
            // Casts the kind to int and indexes the table, which returns the type with the same
            // numeric value.
            return sm_dnetConnectionInfoTypes[(int)eConnectionInfoKind];
        }

        /// <summary>
        /// Converts the .Net ConnectionInfoType to an EROM Connection Kind
        /// </summary>
        /// <param name="eConnectionInfoType">.Net ConnectionInfoType</param>
        /// <returns>EROM Connection Kind</returns>
        public static CrConnectionInfoKindEnum DNETConnectionInfoTypeToEROMConnectionInfoKind(ConnectionInfoType eConnectionInfoType)
        {
            // The reverse of the lookup above, through the kind table and with the same 0 to 6
            // range.
            return sm_eromConnectionInfoKinds[(int)eConnectionInfoType];
        }
        #endregion

        #region Attributes Translators

        /// <summary>
        /// Converts the EROM PropertyBag to a .Net DbConnectionAttributes Collection
        /// </summary>
        /// <param name="propBag">EROM PropertyBag</param>
        /// <returns>.Net DbConnectionAttributes Collection</returns>

        public static DbConnectionAttributes EROMPropertyBagToDNETDbConnectionAttributes(PropertyBag propBag)
        {
            // Create .Net Collection to Hold Property Bag
            DbConnectionAttributes holder = new DbConnectionAttributes();

            string sKey = null;
            object value = null;

            // Keys are visited in PropertyIDs order, and each is copied under the same name into
            // the new collection.
            ISCRStrings PropKeys = propBag.PropertyIDs;

            for (int i = 0; i < PropKeys.Count; ++i)
            {
                sKey = PropKeys[i];

                value = propBag[sKey];

                // This test runs before the COM test, so a nested bag is always converted
                // recursively rather than serialized.
                if (value is PropertyBag)
                {
                    // If the value is once again a Property Bag make sure to convert it
                    // so that the .Net Framework and clients can use it
                    value = EROMPropertyBagToDNETDbConnectionAttributes((PropertyBag)value);
                }
                else if (value != null && Marshal.IsComObject(value))
                {
                    // If the value is not a string or a prop bag and is not null, it very well
                    // could be a COM object and the .Net Framework and clients won't know what
                    // to do with it. So serialize the object to a string in the hopes that we
                    // can rebuild it later from the string...
                    ISPersistXml iso = (ISPersistXml)value;
                    // The cast above needs the COM value to implement ISPersistXml; its XML string
                    // is what DNETDbConnectionAttributesToEROMPropertyBag turns back into an
                    // object.
                    XmlSerializerClass xMrSerializer = new XmlSerializerClass();
                    String sSerializedObject = xMrSerializer.SaveObjectToString(iso);

                    // ... smuggle a special string like this into the .Net collection
                    // through a private DbConnectionAttributes holder ...
                    DbConnectionAttributes indirectHolder = new DbConnectionAttributes();
                    indirectHolder.Collection.Add(new NameValuePair2(INTERNAL_ATTRIBUTE_SERIALIZED_OBJECT, sSerializedObject));

                    // and we'll look for this string in DNETDbConnectionAttributesToEROMPropertyBag
                    value = indirectHolder;
                }

                // Null and plain values such as strings and booleans pass through unchanged; only
                // bags and COM objects are replaced.
                holder.Collection.Add(new NameValuePair2(sKey, value));
            }
            return holder;
        }

        /// <summary>
        /// Converts a .Net DbConnectionAttributes Collection to an EROM PropertyBag
        /// </summary>
        /// <param name="holder">.Net DbConnectionAttributes Collection</param>
        /// <returns>EROM PropertyBag</returns>

        public static PropertyBag DNETDbConnectionAttributesToEROMPropertyBag(DbConnectionAttributes holder)
        {
            // Builds a new bag and never changes the holder. Entries are added in collection
            // order.
            PropertyBag eBag = new PropertyBagClass();

            // Conversion to EROM object
            NameValuePairs2 attribs = holder.Collection;
            NameValuePair2 nvp = null;

            string sKey = null;
            object value = null;

            for (int i = 0; i < attribs.Count; ++i)
            {
                nvp = (NameValuePair2)attribs[i];

                // Entry names are cast to string, so every name must be a string.
                sKey = (string)nvp.Name;
                value = nvp.Value;

                if (value is DbConnectionAttributes)
                {
                    DbConnectionAttributes tempHolder = (DbConnectionAttributes)value;

                    // Look to see if this is an indirection into a serialized object...
                    if (tempHolder.Collection.ContainsKey(INTERNAL_ATTRIBUTE_SERIALIZED_OBJECT))
                    {
                        string sSerializedObject = (string)(tempHolder.Collection.Lookup(INTERNAL_ATTRIBUTE_SERIALIZED_OBJECT));
                        XmlSerializerClass xMlSerializer = new XmlSerializerClass();
                        value = xMlSerializer.CreateObjectFromString(sSerializedObject);
                    }
                    else
                    {
                        // If the value is another Collection of values convert the
                        // collection using the method
                        value = DNETDbConnectionAttributesToEROMPropertyBag((DbConnectionAttributes)value);
                    }
                }
                // Values that are not DbConnectionAttributes, including null, are added unchanged.
                eBag.Add(sKey, value);
            }
            return eBag;
        }
        #endregion

        #region ConnectionInfo Translators

        /// <summary>
        /// Converts a .Net ConnectionInfo to an EROM ConnectionInfo
        /// </summary>
        /// <param name="dnetConnectionInfo">.Net ConnectionInfo</param>
        /// <returns>EROM ConnectionInfo</returns>

        public static AlraLios.ReportAppServer.DataDefModel.ConnectionInfo DNETConnectionInfoToEROMConnectionInfo(AlraLios.Shared.ConnectionInfo dnetConnectionInfo)
        {
            // Null in gives null out, with no object created.
            if (dnetConnectionInfo == null)
                return null;

            AlraLios.ReportAppServer.DataDefModel.ConnectionInfoClass eromConnectionInfo =
                new AlraLios.ReportAppServer.DataDefModel.ConnectionInfoClass();

            // Kind must be set before SetServerDatabaseAndLogonOnEromConnectionInfo runs, because
            // that method chooses CRQE or plain keys from Kind.
            eromConnectionInfo.Kind = DNETConnectionInfoTypeToEROMConnectionInfoKind(dnetConnectionInfo.Type);

            // Attributes must be assigned before the logon call, which writes "SSO Enabled" and
            // the server and database keys into this bag and reads QE_LogonProperties from it;
            // assigning afterwards would discard those writes.
            eromConnectionInfo.Attributes = DNETDbConnectionAttributesToEROMPropertyBag(dnetConnectionInfo.Attributes);

            // Passing false with the overload's default of no replace leaves existing pseudonym
            // entries as they are; only the PreQE keys and top-level keys are written.
            SetServerDatabaseAndLogonOnEromConnectionInfo(eromConnectionInfo,
                dnetConnectionInfo.ServerName,
                dnetConnectionInfo.DatabaseName,
                dnetConnectionInfo.UserID,
                dnetConnectionInfo.Password,
                dnetConnectionInfo.IntegratedSecurity,
                false);

            return eromConnectionInfo;
        }

        /// <summary>
        /// Forwards to the full overload with bReplaceOldProperties set to false.
        /// </summary>
        internal static void SetServerDatabaseAndLogonOnEromConnectionInfo(
           AlraLios.ReportAppServer.DataDefModel.ConnectionInfo eromConnectionInfo,
           string sServerName, string sDatabaseName, string sUserName, string sPassword,
           bool bIntegratedSecurity, bool bRemoveOldPropertiesFirst)
        {
            SetServerDatabaseAndLogonOnEromConnectionInfo(eromConnectionInfo, sServerName, sDatabaseName, sUserName,
                                                          sPassword, bIntegratedSecurity, bRemoveOldPropertiesFirst,
                                                          false);
        }

        /// <summary>
        /// Writes credentials, SSO flag, driver security flag, server and database into the
        /// connection's Attributes. If both bRemoveOldPropertiesFirst and bReplaceOldProperties are
        /// true, removal wins, because replace sits in the else branch.
        /// </summary>
        internal static void SetServerDatabaseAndLogonOnEromConnectionInfo(
             AlraLios.ReportAppServer.DataDefModel.ConnectionInfo eromConnectionInfo,
             string sServerName,
             string sDatabaseName,
             string sUserName,
             string sPassword,
             bool bIntegratedSecurity,
             bool bRemoveOldPropertiesFirst,
             bool bReplaceOldProperties
            )
        {
            eromConnectionInfo.UserName = sUserName;
            eromConnectionInfo.Password = sPassword;

            // SSO is enabled only for integrated security with a null or empty user name. For
            // example, integrated security with user "bob" stores false.
            if (bIntegratedSecurity && (sUserName == null || sUserName.Length == 0))
            {
                eromConnectionInfo.Attributes["SSO Enabled"] = true;
            }
            else
            {
                eromConnectionInfo.Attributes["SSO Enabled"] = false;
            }

            // Sets the ADO or ODBC logon flag from bIntegratedSecurity alone, whether or not a
            // user name is given.
            SetDatabaseDriverSpecificIntegratedSecurityProperties(eromConnectionInfo, bIntegratedSecurity);

            // Read after the security step above, which only edits this bag in place. When it is
            // null, only the top-level attributes change.
            PropertyBag logonProperties = (PropertyBag)eromConnectionInfo.Attributes[QE_LOGON_PROPERTIES];

            // CRQE stores names under the QE_ keys and in the logon bag; every other kind uses
            // only "Server Name" and "Database Name".
            if (eromConnectionInfo.Kind == CrConnectionInfoKindEnum.crConnectionInfoKindCRQE)
            {
                // A null or empty name leaves every existing server entry unchanged, and the same
                // holds for the database below.
                if (sServerName != null && sServerName.Length > 0)
                {
                    eromConnectionInfo.Attributes[QE_SERVER_DESCRIPTION] = sServerName;

                    if (logonProperties != null)
                    {
                        if (bRemoveOldPropertiesFirst)
                        {
                            RemoveValuesInPropBag(logonProperties, ServerNamePseudonyms);
                        }
                        else if (bReplaceOldProperties)
                        {
                            ReplaceValuesInPropBag(logonProperties, ServerNamePseudonyms, sServerName);
                        }
                        // Written last, so the key exists even when replace found nothing to
                        // overwrite and removal has just cleared it.
                        logonProperties[PRE_QE_SERVERNAME] = sServerName;
                    }
                }

                if (sDatabaseName != null && sDatabaseName.Length > 0)
                {
                    eromConnectionInfo.Attributes[QE_DATABASE_NAME] = sDatabaseName;

                    if (logonProperties != null)
                    {
                        if (bRemoveOldPropertiesFirst)
                        {
                            RemoveValuesInPropBag(logonProperties, DBNamePseudonyms);
                        }
                        else if (bReplaceOldProperties)
                        {
                            ReplaceValuesInPropBag(logonProperties, DBNamePseudonyms, sDatabaseName);
                        }
                        // Runs after the server block, so with replace enabled the shared
                        // "Database Name" key ends up holding the database name.
                        logonProperties[PRE_QE_DATABASENAME] = sDatabaseName;
                    }
                }
            }
            else
            {
                if (sServerName != null && sServerName.Length > 0)
                {
                    eromConnectionInfo.Attributes[CONNINFO_SERVER_NAME] = sServerName;
                }

                if (sDatabaseName != null && sDatabaseName.Length > 0)
                {
                    eromConnectionInfo.Attributes[CONNINFO_DATABASE_NAME] = sDatabaseName;
                }
            }
        }

        /// <summary>
        /// Sets only the kind and the handler and leaves every attribute alone.
        /// </summary>
        internal static void SetServerDatabaseConnectionHandler(
     AlraLios.ReportAppServer.DataDefModel.ConnectionInfo eromConnectionInfo,
     AlraLios.Shared.ConnectionInfoType ciType, long lDBConnHandler )
        {
            eromConnectionInfo.Kind = DNETConnectionInfoTypeToEROMConnectionInfoKind( ciType );
            // The long is narrowed to int; in an unchecked context a value beyond the int range
            // keeps only its low 32 bits.
            eromConnectionInfo.DBConnHandler = (int)lDBConnHandler;
        }
        /// <summary>
        /// Converts a EROM ConnectionInfo to a .Net ConnectionInfo
        /// </summary>
        /// <param name="eromConnectionInfo">EROM ConnectionInfo</param>
        /// <returns>.Net ConnectionInfo</returns>

        public static AlraLios.Shared.ConnectionInfo EROMConnectionInfoToDNETConnectionInfo(AlraLios.ReportAppServer.DataDefModel.ConnectionInfo eromConnectionInfo)
        {
            if (eromConnectionInfo == null)
                return null;

            // ServerName and DatabaseName keep their defaults when the attributes below are null
            // or empty.
            AlraLios.Shared.ConnectionInfo dnetConnectionInfo = new AlraLios.Shared.ConnectionInfo();

            string sValue = null;

            sValue = eromConnectionInfo.Password;
            // A null password becomes empty, so the Length test further down never meets null.
            if (sValue != null)
            {
                dnetConnectionInfo.Password = sValue;
            }
            else
            {
                dnetConnectionInfo.Password = string.Empty;
            }

            // Taken only from the ADO or ODBC logon properties; the "SSO Enabled" attribute is not
            // read here.
            dnetConnectionInfo.IntegratedSecurity = GetDatabaseDriverSpecificIntegratedSecurityProperties(eromConnectionInfo);

            dnetConnectionInfo.UserID = eromConnectionInfo.UserName;
            // in the special case of integrated security == true, and password is empty, then we set the username to empty to indicate
            // delegate credential (CR.NET specific)
            if (dnetConnectionInfo.IntegratedSecurity == true && dnetConnectionInfo.Password.Length == 0)
            {
                dnetConnectionInfo.UserID = string.Empty;
            }

            dnetConnectionInfo.Type = EROMConnectionInfoKindToDNETConnectionInfoType(eromConnectionInfo.Kind);

            // Reads the same keys that SetServerDatabaseAndLogonOnEromConnectionInfo writes for
            // each kind, so names round-trip. Each value is cast to string, so a non-string value
            // there throws InvalidCastException.
            if (dnetConnectionInfo.Type == ConnectionInfoType.CRQE)
            {
                sValue = (string)eromConnectionInfo.Attributes[QE_SERVER_DESCRIPTION];
                if (sValue != null && sValue.Length > 0)
                {
                    dnetConnectionInfo.ServerName = sValue;
                }

                sValue = (string)eromConnectionInfo.Attributes[QE_DATABASE_NAME];
                if (sValue != null && sValue.Length > 0)
                {
                    dnetConnectionInfo.DatabaseName = sValue;
                }
            }
            else
            {
                sValue = (string)eromConnectionInfo.Attributes[CONNINFO_SERVER_NAME];
                if (sValue != null && sValue.Length > 0)
                {
                    dnetConnectionInfo.ServerName = sValue;
                }

                sValue = (string)eromConnectionInfo.Attributes[CONNINFO_DATABASE_NAME];
                if (sValue != null && sValue.Length > 0)
                {
                    dnetConnectionInfo.DatabaseName = sValue;
                }
            }

            // Every attribute is copied as well, including the QE_ and name keys already read, so
            // those values appear both as properties and inside Attributes.
            dnetConnectionInfo.Attributes = EROMPropertyBagToDNETDbConnectionAttributes(eromConnectionInfo.Attributes);

            return dnetConnectionInfo;
        }

        /// <summary>
        /// Sets the database driver specific TrustedConnection/Integrated Security properties based on the value of bIntegratedSecurity.
        /// Supported drivers: ADO, ODBC.
        /// </summary>
        private static void SetDatabaseDriverSpecificIntegratedSecurityProperties(AlraLios.ReportAppServer.DataDefModel.ConnectionInfo eromConnectionInfo, bool bIntegratedSecurity)
        {
            // Does nothing without a logon bag. The driver comes from the "Database DLL"
            // attribute, compared case-insensitively; a null or unknown DLL matches neither
            // branch, so no flag is written.
            PropertyBag logonProperties = (PropertyBag)eromConnectionInfo.Attributes[QE_LOGON_PROPERTIES];

            if (logonProperties != null)
            {
                string dbDLL = (string)eromConnectionInfo.Attributes["Database DLL"];

                bool bADO = string.Compare(dbDLL, "crdb_ado.dll", true, CultureInfo.InvariantCulture) == 0;
                bool bODBC = string.Compare(dbDLL, "crdb_odbc.dll", true, CultureInfo.InvariantCulture) == 0;

                if (bADO == true)
                {
                    if (bIntegratedSecurity)
                    {
                        // ADO gets a string, "SSPI" or "FALSE", while ODBC below gets a boolean;
                        // the getter accepts both forms.
                        logonProperties["Integrated Security"] = "SSPI";
                    }
                    else
                    {
                        logonProperties["Integrated Security"] = "FALSE";
                    }
                }
                else if (bODBC == true)
                {
                    logonProperties["Trusted_Connection"] = bIntegratedSecurity;
                }
            }
        }

        /// <summary>
        /// Returns the current databasedriver specific integrated security proeprties.
        /// Supported drivers: ADO, ODBC.
        /// </summary>
        private static bool GetDatabaseDriverSpecificIntegratedSecurityProperties(AlraLios.ReportAppServer.DataDefModel.ConnectionInfo eromConnectionInfo)
        {
            // Returns false unless the driver is ADO or ODBC and a recognised flag is found in the
            // logon bag.
            bool bIntegratedSecurity = false;

            PropertyBag logonProperties = (PropertyBag)eromConnectionInfo.Attributes[QE_LOGON_PROPERTIES];

            if (logonProperties != null)
            {
                string dbDLL = (string)eromConnectionInfo.Attributes["Database DLL"];

                bool bADO = string.Compare(dbDLL, "crdb_ado.dll", true, CultureInfo.InvariantCulture) == 0;
                bool bODBC = string.Compare(dbDLL, "crdb_odbc.dll", true, CultureInfo.InvariantCulture) == 0;

                Object integratedSecuritySetting = null;

                if (bADO == true || bODBC == true)
                {
                    // "Integrated Security" is checked first for both drivers. When an ODBC bag
                    // holds both keys, Trusted_Connection is ignored.
                    if (logonProperties.Contains("Integrated Security"))
                    {
                        integratedSecuritySetting = logonProperties["Integrated Security"];
                    }
                    else if (logonProperties.Contains("Trusted_Connection"))
                    {
                        integratedSecuritySetting = logonProperties["Trusted_Connection"];
                    }
                }

                if (integratedSecuritySetting != null)
                {
                    // String values count as true only for "sspi", "1", "-1" or "true", in any
                    // case; for example, "Yes" or "0" gives false.
                    string sValue = integratedSecuritySetting as string;
                    if (sValue != null)
                    {
                        bool bIsSSPI = (string.Compare(sValue, "sspi", true) == 0);
                        bool bIsTrue = (string.Compare(sValue, "1", true) == 0);
                        bool bIsMinusOne = (string.Compare(sValue, "-1", true) == 0);
                        bool bIsTrueString = (string.Compare(sValue, "true", true) == 0);

                        if (bIsSSPI ||
                            bIsTrueString ||
                            bIsTrue ||
                            bIsMinusOne)
                        {
                            // if the value is set to SSPI - we can assume that is TRUSTED_CONNECTION=1
                            bIntegratedSecurity = true;
                        }
                        else
                        {
                            // anything else is assumed to be false
                            bIntegratedSecurity = false;
                        }

                    }
                    else if (integratedSecuritySetting is bool)
                    {
                        // otherwise just return the bool for now...
                        bIntegratedSecurity = (bool)integratedSecuritySetting;
                    }
                }
            }

            return bIntegratedSecurity;
        }

        #endregion
    };
};
