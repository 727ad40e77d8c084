using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;

using AlraLios.Shared;
using AlraLios.ReportSource;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Viewing;
using AlraLios.ReportAppServer.Controllers;

namespace AlraLios.Web.Services.Enterprise
{
    /// <summary>
    /// Web service that serves reports stored in the Enterprise system.
    /// </summary>	
    [System.Web.Services.WebService(Namespace="http://reports.example/reportwebservice/9.1/")]
    public class EnterpriseReportService : ReportServiceBase
    {
        private EnterpriseReport m_entRpt = null;
        private ISCRReportSource m_ComReportSource = null;

        /// <summary>
        /// default constructor
        /// </summary>
        public EnterpriseReportService() {}

        //returns the ReportSource for an Enterprise report
        //The reportobjectid is the only parameter needed to display the report
        protected override IReportSource SetupReportSource(
                                    RequestContext reqObj)
        {
            SetupRequest(reqObj);
            string uriString = reqObj.ReportUri;
            m_entRpt = EnterpriseReport.FromUri(uriString);
            m_entRpt.SetExtraData(reqObj.ExtraData);

            //Login to the Enterprise System.
            //The session should be disposed off as soon as it is done with.
            EnterpriseSession aSession = APSClient.Login(m_entRpt);
            //Create a new report factory that will be used to create the report sources.
            PSReportFactory aInterface = (PSReportFactory) aSession.GetService(
                                "",
                                "PSReportFactory").Interface;

            // Cleanup the m_ComReportSource, this uaully happens
            // in the Dispose method but since we are reusing the same instance
            // of the web service for multiple requests we need to dispose
            // of the ComReportSource after every request.
            if (m_ComReportSource != null)
            {
               if (Marshal.IsComObject(m_ComReportSource)) Marshal.ReleaseComObject(m_ComReportSource);
               m_ComReportSource = null;
            }

            IReportSource oRetVal = null;

            try
            {
                int objId = Int32.Parse(m_entRpt.ObjectID);

                m_ComReportSource = aInterface.OpenReportSource(objId);

                if (ReportSourceClassFactory != null)
                {
                    oRetVal =
                    ReportSourceClassFactory.CreateReportSource(
                    m_ComReportSource, null, false, false);
                }
                //The session is disposed off because we have acquired the reportsource.
                aSession.Dispose();
                if (Marshal.IsComObject(aInterface)) Marshal.ReleaseComObject(aInterface);
            }
            catch(Exception)
            {
                aSession.Dispose();
                throw;
            }
            return oRetVal;
        }

        protected virtual IReportSourceFactory ReportSourceClassFactory
        {
            get
            {
                return ReportSourceFactoryBase.CreateFactory(
                ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME);
            }
        }

        protected override void FinishRequest(RequestContext request,
                                     ResponseContext response)
        {
            base.FinishRequest(request, response);
            //set the logontoken at the end. It is used to login
            //if a logon is necessary.
            if (request != null)
            {
                response.ExtraData.Add(EnterpriseReport.TAG_LOGONTOKEN,
                m_entRpt.LogonToken);
            }
            if (m_ComReportSource != null)
            {
                if (Marshal.IsComObject(m_ComReportSource)) Marshal.ReleaseComObject(m_ComReportSource);
                m_ComReportSource = null;
            }
        }

        //overrided so that releasecomobject can be called on the Factory/
        //Report
        protected override void Dispose(bool bDisposeManaged)
        {
            try
            {
                base.Dispose(bDisposeManaged);
            }
            finally
            {
                if (m_ComReportSource != null)
                {
                    if (Marshal.IsComObject(m_ComReportSource)) Marshal.ReleaseComObject(m_ComReportSource);
                    m_ComReportSource = null;
                }
            }
        }

        /// <summary>
        /// TestGetPage test method implementation.
        /// </summary>
        /// <param name="sApsServer">  server name </param>
        /// <param name="webServer">  web server name </param>
        /// <param name="username">  user name </param>
        /// <param name="password">  password </param>
        /// <param name="authType"> authentication type </param>
        /// <param name="objID">  report object ID to retrieve </param>
        /// <param name="pageNumber">  page number to retrieve </param>
        /// <returns>
        /// ResponseContext object that has a byte[] of the retrieved page. 
        /// </returns>
        [WebMethod]
        public ResponseContext TestGetPage(string sApsServer, string webServer, string username,
                                        string password, string authType,
                                        string objID, 
                                        int pageNumber)
        {
            PageRequestContext request = new PageRequestContext();
            EnterpriseReport entrpt = new EnterpriseReport();
            entrpt.CmsServer = sApsServer;
            entrpt.WebConnector = webServer;
            entrpt.Username = username;
            entrpt.Password = password;
            entrpt.AuthenticationType = authType;
            entrpt.ObjectID = objID;
            request.ReportUri = entrpt.ToUri();   //Very important
            request.ExtraData = entrpt.GetExtraData();
            request.PageNumber = pageNumber;
            return GetPage(request);
       }

        /// <summary>
        /// This is just a test GetTotaller method.
        /// </summary>
        /// <param name="sApsServer">  server name </param>
        /// <param name="webServer">  web server name </param>
        /// <param name="username">  user name </param>
        /// <param name="password">  password </param>
        /// <param name="authType"> authentication type </param>
        /// <param name="objID">  report object ID to retrieve </param>
        /// <returns>
        /// ResponseContext object that has the retrieved totaller data. 
        /// </returns>
        [WebMethod]
        public ResponseContext TestGetTotaller(string sApsServer, string webServer, string username,
                                        string password, string authType, string objID)

        {
            TotallerRequestContext request = new TotallerRequestContext();
            EnterpriseReport entrpt = new EnterpriseReport();
            entrpt.CmsServer = sApsServer;
            entrpt.WebConnector = webServer;
            entrpt.Username = username;
            entrpt.Password = password;
            entrpt.AuthenticationType = authType;
            entrpt.ObjectID = objID;
            request.ReportUri = entrpt.ToUri();   //Very important
            request.ExtraData = entrpt.GetExtraData();
            return GetTotaller(request);
       }
    }
}
