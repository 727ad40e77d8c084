using System;

using System.Text;
using System.Web;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;

using AlraLios.Shared;

namespace AlraLios.Shared
{
    /// <summary>
    /// This class contains the information needed to identify a Crystal Analytics
    ///  report in the Enterprise repository.
    /// </summary>
    [Serializable()]
    [System.Drawing.ToolboxBitmap(typeof(AlraLios.Shared.EnterpriseReport),
         "report.bmp")]
    [CLSCompliant(true)]
    public class EnterpriseReport : ReportComponentBase
    {

        #region Data structures
        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_APS="APS";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_WEBCONN="WEBCONN";


        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_USERNAME="USER";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_PASSWORD="PWD";


        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_AUTHTYPE="AUTH";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_OBJECTID="OBJECTID";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_OBJECTCUID="OBJECTCUID";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_LOGONTOKEN="TOKEN";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_OBJECTNAME="OBJECTNAME";

        /// <summary>
        /// common tag
        /// </summary>
        public static string TAG_OBJECTTYPE="OBJECTTYPE";

        /// <summary>
        /// store the cookies send by iViewer, our cx viewer, to the server.
        /// </summary>
        public static readonly string TAG_COOKIES="COOKIES";

        protected static char CLUSTER_PREFIX='@';
        protected static char OBJECTID_PREFIX = '#';
        protected static string OBJECTID_PREFIX_ENCODED=HttpUtility.UrlEncode("#");

        private string m_Cookies = string.Empty;

        #endregion Data structures

        #region Data Members

        /// <summary>
        /// cluster
        /// </summary>
        protected string m_sApsServer=string.Empty;

        /// <summary>
        /// WCS server name
        /// </summary>
        protected string m_sWebConnector=string.Empty;


        /// <summary>
        /// user name used to generate the logon token
        /// </summary>
        protected string m_sUsername=string.Empty;

        /// <summary>
        /// password used to generate the logon token
        /// </summary>
        protected string m_sPassword=string.Empty;


        /// <summary>
        /// authentication type used to generate the logon token
        /// </summary>
        protected string m_sAuthenticationType=string.Empty;

        /// <summary>
        /// Objec ID of the report
        /// </summary>
        protected string m_sObjectID=string.Empty;

        /// <summary>
        /// CUID of the report
        /// </summary>
        protected string m_sObjectCUID=string.Empty;


        /// <summary>
        /// Logon token to the cluster
        /// </summary>
        protected string m_sLogonToken = string.Empty;

        /// <summary>
        /// name of the report
        /// </summary>
        protected string m_sObjectName=string.Empty;

        /// <summary>
        /// kind of object that the object ID refers to.  Default
        /// is INVALID.
        /// </summary>
        protected EnumEnterpriseObjectType m_eObjectType
            = EnumEnterpriseObjectType.INVALID;

        #endregion Data Members

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="EnterpriseReport"/> class
        /// </summary>
        public EnterpriseReport()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EnterpriseReport"/>
        /// class that has the supplied serialization data
        /// </summary>
        /// <param name="info"> serialization information of the object</param>
        /// <param name="context"> serialization context</param>
        public EnterpriseReport(
          SerializationInfo info,
          StreamingContext context) : base(info, context)
        {
            m_sApsServer=info.GetString(EnterpriseReport.TAG_APS);
            m_sWebConnector=info.GetString(EnterpriseReport.TAG_WEBCONN);
            m_sUsername=info.GetString(EnterpriseReport.TAG_USERNAME);
            string encryptedStr = info.GetString(EnterpriseReport.TAG_PASSWORD);
            string sPassword =
                EncryptionManager2.DecryptDataFromBase64String(encryptedStr);
            m_sPassword = sPassword;
            m_sAuthenticationType=info.GetString(EnterpriseReport.TAG_AUTHTYPE);
            m_sObjectID=info.GetString(EnterpriseReport.TAG_OBJECTID);
            m_sObjectCUID=info.GetString(EnterpriseReport.TAG_OBJECTCUID);
            m_sObjectName=info.GetString(EnterpriseReport.TAG_OBJECTNAME);
            m_eObjectType=
                (EnumEnterpriseObjectType)info.GetValue(EnterpriseReport.TAG_OBJECTTYPE,
                                            typeof(EnumEnterpriseObjectType));
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// deprecated.  Use CmsServer instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual string ApsServer
        {
            get { return CmsServer; }
            set { CmsServer = value;}
        }



        /// <summary>
        /// Gets or sets the name or IP address of the CMS server
        /// in your system.
        /// </summary>
        [SharedSysDescription("IDS_ENTRPT_APSSERVER")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Category("Data")]
        public virtual string CmsServer
        {
            get { return m_sApsServer;}
            set { m_sApsServer = value;}
        }


        /// <summary>
        /// OBSOLETE as of 10.1.  The application server is now part of the WEBCONN argument
        /// Gets or sets the name of the Web Connector in your
        /// FenraBex Server Cluster.
        /// Property has Localized description attribute since it is
        /// applicable to Designer, doesnt have a defaultvalue attrib.
        /// and is serializable ( for adding Report Component to toolboxes )
        /// </summary>
        [SharedSysDescription("IDS_ENTRPT_WCSSERVER")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Data")]
        public virtual string WebConnector
        {
            get {return m_sWebConnector;}
            set
            {
              m_sWebConnector = value;
            }
        }


        /// <summary>
        /// Gets or sets the name of the Web Service to which you want
        /// to connect. This typically identifies an iViewer which converts
        /// viewer requests into requests on our object model.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [SharedSysDescription("IDS_ENTRPT_WEBSERVICEURL")]
        [System.ComponentModel.Category("Data")]
        public override string WebServiceUrl
        {
            get {return base.WebServiceUrl;}
           set
            {
                base.WebServiceUrl = value;
            }
        }


        /// <summary>
        /// Gets or sets the username of FenraBex Server user, whose credentials
        /// the property ServiceUrl implements.
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [SharedSysDescription("IDS_ENTRPT_USERNAME")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string Username
        {
            get {return m_sUsername;}
            set
            {
                m_sUsername = value;
            }
        }


        /// <summary>
        /// Gets or sets the password of FenraBex Server user, whose credentials
        /// the property ServiceUrl implements.
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(false)]
        [SharedSysDescription("IDS_ENTRPT_PASSWORD")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string Password
        {
            get {return m_sPassword;}
            set
            {
               m_sPassword= value;
            }
        }


        /// <summary>
        /// Gets or sets the authentication type the user is using to connect to
        /// the FenraBex Server.  Refer to the Remarks section for a list
        /// of valid values.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [SharedSysDescription("IDS_ENTRPT_AUTHTYPE")]
        [System.ComponentModel.Category("Data")]
        public virtual string AuthenticationType
        {
            get { return m_sAuthenticationType; }
            set
            {
                m_sAuthenticationType = value;
            }
        }


        /// <summary>
        /// Gets or sets the unique report instance identifier assigned
        /// by the FenraBex Server
        /// </summary>
        [System.ComponentModel.Category("Data")]
        [SharedSysDescription("IDS_ENTRPT_OBJECTID")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public virtual string ObjectID
        {
            get {return m_sObjectID;}
            set
            {
                m_sObjectID = value;
            }
        }


        /// <summary>
        /// Gets or sets the unique report instance GUID assigned
        /// by the FenraBex Server
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Data")]
        [SharedSysDescription("IDS_ENTRPT_OBJECTCUID")]
        public virtual string ObjectCUID
        {
            get {return m_sObjectCUID;}
            set
            {
                m_sObjectCUID = value;
            }
        }


        /// <summary>
        /// Gets or sets the Logon Token identifying the user on the Crystal
        /// Reports Server system.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual string LogonToken
        {
            get { return m_sLogonToken;}
            set
            {
                m_sLogonToken = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the report
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual string ObjectName
        {
            get { return m_sObjectName;}
            set
            {
                m_sObjectName = value;
            }
        }

        /// <summary>
        /// the kind of Crystal object referred to by ObjectID and ObjectCUID.
        /// Clients must set this to INVALID unless they know they are explicitly
        /// dealing with a non Crystal Object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual EnumEnterpriseObjectType ObjectType
        {
            get {return m_eObjectType;}
            set
            {
                m_eObjectType = value;
            }
        }

        #endregion Properties

        #region Methods

        #region Static Methods


        /// <summary>
        /// Parses and returns a EnterpriseReport instance
        /// from the supplied text URI.
        /// </summary>
        /// <param name="sReportUriParam">Text of the URI desired</param>
        public static EnterpriseReport FromUri(string sReportUriParam)
        {
                //pre-process the URL to encode '#' which could be present in the host name if
                //the OBJECTCUID is included as the hostname (for example, es://host#cuid)
                string sReportUri;
                int prefixIdx = sReportUriParam.IndexOf(OBJECTID_PREFIX);
                if (prefixIdx >= 0) {
                    StringBuilder preproc = new StringBuilder();
                    preproc.Append(sReportUriParam.Substring(0, prefixIdx));
                    preproc.Append(OBJECTID_PREFIX_ENCODED);

                    int remLen = sReportUriParam.Length-(prefixIdx+1);
                    if (remLen > 0)
                        preproc.Append(sReportUriParam.Substring(prefixIdx+1, remLen));
                    sReportUri = preproc.ToString();
                }
                else {
                    sReportUri = sReportUriParam;
                }

                Uri u=new Uri(sReportUri);
                string sErr;

                if (!u.Scheme.Equals(ReportComponentFactory.SCHEME_ENTERPRISEREPORT))
                {
                   sErr = string.Format(SharedSys.GetString("IDS_RPTCOMP_INVALID_SCHEME"),
                                                             u.Scheme, sReportUri);
                    throw new FenraBexException(sErr);
                }

                EnterpriseReport component=new EnterpriseReport();

                // set the cmsServer
                // CMS Server is in the host name,
                //remove the encode characters
                string s =  HttpUtility.UrlDecode(u.Host, System.Text.Encoding.UTF8);
                s  = HttpUtility.HtmlDecode(s);

                // remove the cluster prefix if present
                if (s != null)
                {
                    if (s.Length > 0)
                    {
                        if (s[0].Equals(EnterpriseReport.CLUSTER_PREFIX))
                        {
                            s = s.Substring(1);
                        }
                    }
                }

                component.CmsServer = s;

                // object id and webservice URL
                // object id is the first part of the <path>,
                // remove the port number
                s = HttpUtility.UrlDecode(u.AbsolutePath, Encoding.UTF8);
                if (s != null)
                {
                    if (s.Length >= 2)
                    {
                        if (s[0].Equals(ReportComponentFactory.URI_PATHDELIMITER)
                           )
                        {
                          if (s[1].Equals(OBJECTID_PREFIX))
                          {
                            s = s.Substring(2);// remove / and #
                          }
                        }
                    }
                }
                component.ObjectID = s;


                //Get other values from the query string
                ArrayList arr=ReportComponentFactory.ParseQueryString(u.Query);
                for (int i=0; i < arr.Count ; i++)
                {
                    DictionaryEntry  de= (DictionaryEntry )arr[i];
                    string sKey=(string)de.Key;
                    sKey= sKey.ToUpper();
                    string sValue=(string)de.Value;

                    if (sKey.Equals(EnterpriseReport.TAG_USERNAME))
                    {
                        string str = HttpUtility.UrlDecode(sValue, System.Text.Encoding.UTF8);
                        str = HttpUtility.HtmlDecode(str);
                        component.Username = str;
                    }
                    else if (sKey.Equals(EnterpriseReport.TAG_PASSWORD))
                    {
                        string str = HttpUtility.UrlDecode(sValue);
                        component.Password = str;
                    }
                    else if (sKey.Equals(EnterpriseReport.TAG_AUTHTYPE))
                    {
                        component.AuthenticationType = sValue;
                    }
                    else if (sKey.Equals(EnterpriseReport.TAG_LOGONTOKEN))
                    {
                        string str =  HttpUtility.UrlDecode(sValue, Encoding.UTF8);
                        str  = HttpUtility.HtmlDecode(str);
                        component.LogonToken = str;
                    }
                    else if (sKey.Equals(EnterpriseReport.TAG_OBJECTNAME))
                    {
                        component.ObjectName =  HttpUtility.UrlDecode(sValue);
                    }
                    else if (sKey.Equals(EnterpriseReport.TAG_OBJECTTYPE))
                    {
                        object obj = Enum.Parse(typeof(EnumEnterpriseObjectType), sValue, true);
                        component.ObjectType = (EnumEnterpriseObjectType)obj;
                    }
                    else if (sKey.Equals(EnterpriseReport.TAG_COOKIES))
                    {
                        component.m_Cookies = HttpUtility.UrlDecode(sValue);
                    }
                }
                return component;
        }

        /// <summary>
        /// Splits a "host:port" text into host and port; the port is -1
        /// when none is given.
        /// </summary>
        /// <param name="hostAndPort"></param>
        /// <param name="host"></param>
        /// <param name="port"></param>
        private static void separateHostAndPort(string hostAndPort, out string host, out int port)
        {
            if (hostAndPort.IndexOf(':') != -1)
            {
                Uri helperUri = new Uri("http://" + hostAndPort);
                host = helperUri.Host;
                port = helperUri.Port;
            }
            else
            {
                host = hostAndPort;
                port = -1;
            }
        }

        /// <summary>
        /// Constructs a fully qualified URI which identifies this report.
        /// </summary>
        /// <returns> a URI that can be used to create this EnterpriseReport instance
        /// from scratch.
        /// </returns>
        /// <exception cref="UriFormatException"> If the Web Service URL is Invalid</exception>
        public override string ToUri()
        {
                UriBuilder u = new UriBuilder();
                u.Scheme = ReportComponentFactory.SCHEME_ENTERPRISEREPORT;

                //StringBuilder to generate the port, host and path.
                //Note that the host and path have to be joined with HTML encoding,
                //since otherwise the Uri class will escape the URL and process it in a special
                //way
                StringBuilder sb = new StringBuilder();
                sb.Append(CLUSTER_PREFIX);

                //port and host name is extracted
                string host;
                int port;

                //handle port number if specified with CmsServer
                separateHostAndPort(CmsServer, out host, out port);

                host = HttpUtility.HtmlEncode(host);
                host = HttpUtility.UrlEncode(host, Encoding.UTF8);
                sb.Append(host);

                u.Host = sb.ToString();

                //port is specified by the user
                if (port != -1)
                {
                    u.Port = port;
                }

                // path is built from the objectid

                sb.Length = 0;
                sb.Append('/');
                sb.Append(OBJECTID_PREFIX);
                sb.Append(ObjectID);
                u.Path = sb.ToString();


                // query
                //The '&' characters in the text need to be encoded as the webutility functions
                //DONT handle them well

                sb.Length = 0;

                string s = Username;
                s = HttpUtility.HtmlEncode(s);
                s = HttpUtility.UrlEncode(s, Encoding.UTF8);

                sb.Append(EnterpriseReport.TAG_USERNAME.ToLower());
                sb.Append(ReportComponentFactory.URI_EQUALS);
                sb.Append(s);

                sb.Append(ReportComponentFactory.URI_AND);
                sb.Append(EnterpriseReport.TAG_AUTHTYPE.ToLower());
                sb.Append(ReportComponentFactory.URI_EQUALS);
                sb.Append(AuthenticationType);

                if (LogonToken != null && LogonToken.Length > 0)
                {
                    sb.Append(ReportComponentFactory.URI_AND);
                    sb.Append(EnterpriseReport.TAG_LOGONTOKEN.ToLower());
                    sb.Append(ReportComponentFactory.URI_EQUALS);

                    string str = LogonToken;
                    str = HttpUtility.HtmlEncode(str);
                    str = HttpUtility.UrlEncode(str, Encoding.UTF8);
                    sb.Append(str);
                }

                if (ObjectName != null && ObjectName.Length > 0)
                {
                    string str = HttpUtility.UrlEncode(ObjectName);
                    sb.Append(ReportComponentFactory.URI_AND);
                    sb.Append(EnterpriseReport.TAG_OBJECTNAME.ToLower());
                    sb.Append(ReportComponentFactory.URI_EQUALS);
                    sb.Append(str);
                }

                if (ObjectType != EnumEnterpriseObjectType.INVALID)
                {
                    string s2 = Enum.GetName(typeof(EnumEnterpriseObjectType), ObjectType);
                    sb.Append(ReportComponentFactory.URI_AND);
                    sb.Append(EnterpriseReport.TAG_OBJECTTYPE.ToLower());
                    sb.Append(ReportComponentFactory.URI_EQUALS);
                    sb.Append(s2);
                }

                if(m_Cookies.Length > 0)
                {
                    sb.Append(ReportComponentFactory.URI_AND);
                    sb.Append(TAG_COOKIES);
                    sb.Append(ReportComponentFactory.URI_EQUALS);
                    sb.Append(HttpUtility.UrlEncode(m_Cookies));
                }

                u.Query = sb.ToString();

                // return the ToString() representation of
                // the Uri class
                return(u.ToString());
        }

        /// <summary>
        /// Return the report dependant info of the URI.
        /// </summary>
        /// <returns></returns>
        public override NameValuePairs GetExtraData()
        {
            NameValuePairs x = base.GetExtraData();

            GetExtraData(x, WebConnector, Password);
            x.Add(TAG_COOKIES, m_Cookies);

            return x;
        }

        /// <summary>
        /// Fills the information for a target that corresponds to the URL
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="sWebConnector"></param>
        /// <param name="sPassword"></param>
        public static void GetExtraData(
            NameValuePairs collection,
            string sWebConnector,
            string sPassword)
        {
            collection.Add(TAG_WEBCONN, sWebConnector);
            string encryptedStr = EncryptionManager2.EncryptDataToBase64String(sPassword);
            collection.Add(TAG_PASSWORD, encryptedStr);
        }

        /// <summary>
        /// Fills the report component with information from the target,
        /// so that the URL may be constructed later on
        /// </summary>
        /// <param name="collection"></param>
        public override void SetExtraData(NameValuePairs collection)
        {
            base.SetExtraData(collection);


            NameValuePair n = collection.Lookup(TAG_WEBCONN);
            WebConnector = n.Value;

            n = collection.Lookup(TAG_PASSWORD);
            string sPassword =
                EncryptionManager2.DecryptDataFromBase64String(n.Value);
            Password = sPassword;

            n = collection.Lookup(TAG_COOKIES);
            if (n != null)
                m_Cookies = n.Value;
        }

        /// <summary>
        /// Overrides updating report-information with the info in the
        /// ResponseContext.
        /// </summary>
        /// <param name="response"></param>
        /// <param name="bUriUpdated"></param>
        public override void UpdateDataWithResponse(
            ResponseContext response,
            out bool bUriUpdated)
        {
            //LogonToken is the only piece of data that Enterprise reports store in the
            //URI.  If we get a new logontoken, then we update the URI.
            bUriUpdated = false;
            NameValuePair token = response.ExtraData.Lookup(EnterpriseReport.TAG_LOGONTOKEN);
            string tokenVal = (token != null) ? token.Value : null;
            if (tokenVal != null && tokenVal.Length > 0)
            {
                LogonToken = tokenVal;
                bUriUpdated = true;
            }

            NameValuePair n = response.ExtraData.Lookup(TAG_COOKIES);
            if (n != null)
            {
                m_Cookies = n.Value;
                bUriUpdated = true;
            }
        }

        /// <summary>
        /// Overrides the System.Object.Equals() method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            EnterpriseReport e = obj as EnterpriseReport;
            if (e == null)
            {
                return false;
            }

            bool bEquals = Object.Equals(ObjectID, e.ObjectID) &&
                           Object.Equals(CmsServer, e.CmsServer) &&
                           Object.Equals(WebConnector, e.WebConnector) &&
                           Object.Equals(Username, e.Username) &&
                           Object.Equals(Password, e.Password) &&
                           Object.Equals(AuthenticationType, e.AuthenticationType) &&
                           Object.Equals(LogonToken, e.LogonToken) &&
                           Object.Equals(ObjectName, e.ObjectName) &&
                           base.Equals(e);

            return bEquals;
        }


	    public override int GetHashCode()
	    {
            return base.GetHashCode();
	    }


        /// <summary>
        /// Gets the serialization information with all the data needed to
        /// recreate an instance of this class.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo
        /// to populate with data.
        /// </param>
        /// <param name="context">Thestructure that defines the source and
        /// destination  for this serialized stream.</param>
        ///<exception cref="SecurityException">Thrown when identity
        /// of the caller does not have the permission to get at the
        /// method, see the SecurityAction.Demand section.
        ///</exception>
        [SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info,
          StreamingContext context)
        {


            base.GetObjectData(info, context);

            info.AddValue(EnterpriseReport.TAG_APS, m_sApsServer);
            info.AddValue(EnterpriseReport.TAG_WEBCONN, m_sWebConnector);
            info.AddValue(EnterpriseReport.TAG_USERNAME, m_sUsername);
            string sEncryptedPassword =
                EncryptionManager2.EncryptDataToBase64String(m_sPassword);
            info.AddValue(EnterpriseReport.TAG_PASSWORD, sEncryptedPassword);
            info.AddValue(EnterpriseReport.TAG_AUTHTYPE, m_sAuthenticationType);
            info.AddValue(EnterpriseReport.TAG_OBJECTID, m_sObjectID);
            info.AddValue(EnterpriseReport.TAG_OBJECTCUID, m_sObjectCUID);
            info.AddValue(EnterpriseReport.TAG_OBJECTNAME, m_sObjectName);
            info.AddValue(EnterpriseReport.TAG_OBJECTTYPE, m_eObjectType);

        }


        #endregion Methods

        #endregion Methods
    };
}
