/*
 * Carries the logon details for a server connection: server name, user name, password,
 * authentication type and a logon token, plus an optional link to the report document that owns
 * them. Every public setter stores its value and then asks the parent document, if one is set, to
 * close itself if needed, so a changed credential reaches the document. The values can be copied
 * to and from an EnterpriseReport, written through ISerializable, or saved to and loaded from a
 * view-state Hashtable. The last two store the password only after passing it through
 * EncryptionManager2, and they leave out the logon token and the parent document.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.Serialization;
using AlraLios.FenraBex.Engine;
using AlraLios.Shared;


namespace AlraLios.ReportAppServer
{
    [Serializable()]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [CLSCompliant(true)]
    public class InternalEnterpriseLogonInfo : ISerializable
    {
        //serialization tags
        public static readonly string TAG_APS = "APS";
        public static readonly string TAG_USERNAME = "USER";
        public static readonly string TAG_PASSWORD = "PWD";
        public static readonly string TAG_AUTHTYPE = "AUTH";

        protected string m_sApsServer = System.String.Empty;
        protected string m_sUsername = System.String.Empty;
        protected string m_sPassword = System.String.Empty;
        protected string m_sAuthenticationType = System.String.Empty;
        protected string m_sLogonToken = System.String.Empty;
        [CLSCompliant(false)]
        protected ReportClientDocumentWrapper m_ParentDoc = null;

        #region Constructors
        public InternalEnterpriseLogonInfo()
        {
        }

        /// <summary>
        /// Copies the five values through the public setters and sets the parent document last;
        /// because ParentDoc is still null while the setters run, none of them triggers a close,
        /// and the copy then shares the source's parent document.
        /// </summary>
        internal InternalEnterpriseLogonInfo(InternalEnterpriseLogonInfo entLogonInfo)
        {
            CmsServer = entLogonInfo.CmsServer;
            Username = entLogonInfo.Username;
            Password = entLogonInfo.Password;
            AuthenticationType = entLogonInfo.AuthenticationType;
            LogonToken = entLogonInfo.LogonToken;
            ParentDoc = entLogonInfo.ParentDoc;
        }

        /// <summary>
        /// Rebuilds the object from serialized data by setting fields directly, so no parent
        /// document is notified. The password is decrypted from the base64 text written by
        /// GetObjectData, the logon token stays empty and the parent document stays null; a missing
        /// tag makes GetString throw.
        /// </summary>
        public InternalEnterpriseLogonInfo(SerializationInfo info, StreamingContext context)
        {
            m_sApsServer = info.GetString(TAG_APS);
            m_sUsername = info.GetString(TAG_USERNAME);
            string encryptedPassword = info.GetString(TAG_PASSWORD);
            string p = AlraLios.Shared.EncryptionManager2.DecryptDataFromBase64String(encryptedPassword);
            m_sPassword = p;
            m_sAuthenticationType = info.GetString(TAG_AUTHTYPE);
        }
        #endregion

        #region Properties
        /// <summary>
        /// This alias is hidden from designers; reads and writes go through CmsServer, so setting
        /// it also notifies the parent document.
        /// </summary>
        [DefaultValue("")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ApsServer
        {
            get { return CmsServer; }
            set { CmsServer = value; }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Browsable(true)]
        [CREngineResDescription("IDS_ENTRPT_APSSERVER")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string CmsServer
        {
            get { return m_sApsServer; }
            set 
            { 
                m_sApsServer = value;
                CloseParentDocIfNeeded();
            }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Browsable(true)]
        [CREngineResDescription("IDS_ENTRPT_USERNAME")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Username
        {
            get { return m_sUsername; }
            set 
            { 
                m_sUsername = value;
                CloseParentDocIfNeeded();
            }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Browsable(true)]
        [CREngineResDescription("IDS_ENTRPT_PASSWORD")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Password
        {
            get { return m_sPassword; }
            set
            {
                m_sPassword = value;
                CloseParentDocIfNeeded();
            }
        }

        [Category("Data")]
        [DefaultValue("")]
        [Browsable(true)]
        [CREngineResDescription("IDS_ENTRPT_AUTHTYPE")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string AuthenticationType
        {
            get { return m_sAuthenticationType; }
            set
            {
                m_sAuthenticationType = value;
                CloseParentDocIfNeeded();
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LogonToken
        {
            get { return m_sLogonToken; }
            set 
            { 
                m_sLogonToken = value;
                CloseParentDocIfNeeded();
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ReportClientDocumentWrapper ParentDoc
        {
            get { return m_ParentDoc; }
            set { m_ParentDoc = value; }
        }
        #endregion
        #region Utility Functions
        /// <summary>
        /// Runs after each public setter stores its value; with no parent document it does nothing,
        /// otherwise the decision to close is left to the parent's CloseDocIfNeeded.
        /// </summary>
        protected void CloseParentDocIfNeeded()
        {
            if (m_ParentDoc == null)
                return;
            m_ParentDoc.CloseDocIfNeeded();
        }
        #endregion
        #region System.Object Overrides
        /// <summary>
        /// Two objects are equal when all five logon values match; the parent document is not
        /// compared. Object.Equals treats two nulls as equal but null and an empty string as
        /// different, so an object loaded from a table with missing keys does not equal a newly
        /// constructed one.
        /// </summary>
        public override bool Equals(object obj)
        {
            InternalEnterpriseLogonInfo other = obj as InternalEnterpriseLogonInfo;
            if (other == null)
            {
                return false;
            }
            bool retVal =
                Object.Equals(CmsServer, other.CmsServer)
                && Object.Equals(Username, other.Username)
                && Object.Equals(Password, other.Password)
                && Object.Equals(AuthenticationType, other.AuthenticationType)
                && Object.Equals(LogonToken, other.LogonToken);

            return retVal;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode ();
        }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// Writes server, user name, encrypted password and authentication type under the TAG_
        /// keys; the logon token is not written, so a deserialized copy has an empty token. Callers
        /// need the serialization formatter permission demanded here.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(TAG_APS, m_sApsServer);
            info.AddValue(TAG_USERNAME, m_sUsername);
            string encryptedPassword = AlraLios.Shared.EncryptionManager2.EncryptDataToBase64String(m_sPassword);
            info.AddValue(TAG_PASSWORD, encryptedPassword);
            info.AddValue(TAG_AUTHTYPE, m_sAuthenticationType);
        }
        #endregion


        /// <summary>
        /// Creates an EnterpriseReport object to which data members are copied.
        /// </summary>
        /// <returns>EnterpriseReport</returns>
        public AlraLios.Shared.EnterpriseReport ToEnterpriseReport()
        {
            // Values are copied one by one into the new EnterpriseReport; the parent document has
            // no counterpart there and is not carried over.
            AlraLios.Shared.EnterpriseReport entRpt = new AlraLios.Shared.EnterpriseReport();
            entRpt.CmsServer = CmsServer;
            entRpt.Username = Username;
            entRpt.Password = Password;
            entRpt.AuthenticationType = AuthenticationType;
            entRpt.LogonToken = LogonToken;

            return entRpt;
        }


        /// <summary>
        /// Returns an InternalEnterpriseLogonInfo object to which data members are copied.
        /// </summary>
        /// <returns>InternalEnterpriseLogonInfo</returns>
        public static InternalEnterpriseLogonInfo FromEnterpriseReport(AlraLios.Shared.EnterpriseReport entRpt)
        {
            // The new object has no parent document while its setters run, so filling it notifies
            // nothing and the result stays detached.
            InternalEnterpriseLogonInfo entLogonInfo = new InternalEnterpriseLogonInfo();
            entLogonInfo.CmsServer = entRpt.CmsServer;
            entLogonInfo.Username = entRpt.Username;
            entLogonInfo.Password = entRpt.Password;
            entLogonInfo.AuthenticationType = entRpt.AuthenticationType;
            entLogonInfo.LogonToken = entRpt.LogonToken;
            return entLogonInfo;
        }


        //Save to viewstate
        public void SaveToViewState(Hashtable viewStateTable)
        {
            // Each call overwrites these four keys in the given table; the logon token is not
            // saved, and a null table makes the first assignment throw.
            viewStateTable[TAG_APS] = m_sApsServer;
            viewStateTable[TAG_USERNAME] = m_sUsername;
            viewStateTable[TAG_PASSWORD] = AlraLios.Shared.EncryptionManager2.EncryptDataToBase64String(m_sPassword);
            viewStateTable[TAG_AUTHTYPE] = m_sAuthenticationType;
        }
        //load from viewstate
        public void LoadFromViewState(Hashtable viewStateTable)
        {
            // A null table leaves every field as it was; any other table replaces all four fields.
            if (viewStateTable == null)
                return;

            // Fields are set directly rather than through the setters, so loading does not notify
            // the parent document. A missing key yields null from the Hashtable, which is stored
            // as is, and a value that is not a string makes the cast throw.
            m_sApsServer = (String)viewStateTable[TAG_APS];
            m_sUsername = (String)viewStateTable[TAG_USERNAME];
            String encryptedPassword = (String)viewStateTable[TAG_PASSWORD];
            // A missing password stays null instead of being passed to the decryption.
            m_sPassword = (encryptedPassword == null) ? null : AlraLios.Shared.EncryptionManager2.DecryptDataFromBase64String(encryptedPassword);
            m_sAuthenticationType = (String)viewStateTable[TAG_AUTHTYPE];
        }
    }
}
