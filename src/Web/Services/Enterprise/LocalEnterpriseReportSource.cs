using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services.Protocols;
using System.Globalization;

using AlraLios.Shared;
using AlraLios.ReportSource;
using AlraLios.Enterprise;

namespace AlraLios.Web.Services.Enterprise
{
    /// <summary>
    /// This is the Enterprise report source class, which overrides portions
    /// of the ReportSource class that is the base client-side class used by Web
    /// components, as well as the Enterprise implementation that lives up on the 
    /// server. Makes it easy for APS users to implement connectivity to the 
    /// Enterprise version using the Web Component classes (e.g., RaltaNixViewer 
    /// and FenraBexource).
    /// </summary>
    public class LocalEnterpriseReportSource : ReportSourceBase
    {
        /// <summary>
        /// Assigned on both constructor paths and read by every request method and GetReportInfo.
        /// </summary>
        private EnterpriseReport m_entRpt = null;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="reqObj">RequestContext object that is normally null
        /// because the RequestContext is never populated in usual use.
        /// </param>
        public LocalEnterpriseReportSource(RequestContext reqObj)
        {
            // With a context, the report comes from its URI and extra data. Without one, a report
            // with fixed defaults is built instead.
            if (reqObj != null)
            {
                string uriString = reqObj.ReportUri;
                m_entRpt = EnterpriseReport.FromUri(uriString);
                m_entRpt.SetExtraData(reqObj.ExtraData);
            }
            else
            {
                // Stays empty when there is no current HTTP request or its Server is null, and
                // then CmsServer and WebConnector are set to an empty string.
                string machineName = string.Empty;
                HttpContext ctxt = HttpContext.Current;
                if (ctxt != null)
                {
                    HttpServerUtility hsu = ctxt.Server;
                    if (hsu != null)
                    {
                        machineName = hsu.MachineName;
                    }
                }

                // initialize minimum necessary values

                m_entRpt = new EnterpriseReport();
                m_entRpt.CmsServer = machineName;
                m_entRpt.WebConnector = machineName;
                m_entRpt.Username = "Administrator";
                m_entRpt.AuthenticationType = "secEnterprise";
                m_entRpt.ObjectID = "0";
            }
        }	

        /// <summary>
        /// implements method; no resources to clean up.
        /// </summary>
        public override void Dispose()
        {
            //No resources need to be cleaned
        }	

        /// <summary>
        /// logs on and prepares a request for the Enterprise report
        /// </summary>
        public void PrepareRequest(RequestContext request)
        {
            // Logs in only for its side effects and disposes the session at once; no session is
            // kept between calls. A failed login throws before the request is touched.
            EnterpriseSession session = APSClient.Login(m_entRpt);
            if (session != null)
                session.Dispose();
            // ReportUri and ExtraData are overwritten on every call, so any values the caller
            // already set on the request are replaced with those of this source's report.
            request.ReportUri = m_entRpt.ToUri();  
            request.ExtraData = m_entRpt.GetExtraData();
        }

        /// <summary>
        /// gets the preferred viewing locale. (not supported).
        /// </summary>
        /// <returns> CultureInfo object. </returns>
        public override CultureInfo PreferredViewingLocale 
        {
            get
            {
                // Always throws NotSupportedException, so callers must not read this property on
                // this source.
                String msg = 
                    WebServicesSys.GetString("IDS_ERROR_PROPERTY_NOT_SUPPORTED");
                throw new NotSupportedException(msg);
            }
        }

        /// <summary>
        /// gets the product locale. (not supported).
        /// </summary>
        /// <returns> CultureInfo object. </returns>
        public override CultureInfo ProductLocale 
        {
            get
            {
                // Always throws, as PreferredViewingLocale does.
                String msg = 
                    WebServicesSys.GetString("IDS_ERROR_PROPERTY_NOT_SUPPORTED");
                throw new NotSupportedException(msg);
            }
        }

        /// <summary>
        /// implements GetPage for APS
        /// </summary>
        /// <returns> page in Stream form.</returns>
        public override Stream GetPage(PageRequestContext request)
        {
            Stream page = null;
            try
            {
                // PrepareRequest must run first: it fills in the ReportUri and ExtraData that the
                // WCSClient call is made with, and a failed login stops the call from being made.
                PrepareRequest(request);
                page = WCSClient.GetPage(request);
            }
            catch
            {
                throw;
            }
            return page;
        }

        /// <summary>
        /// implements GetTotaller
        /// </summary>
        /// <param name="request"> TotallerRequestContext object. </param>
        /// <returns> Data in Stream form. </returns>
        public override Stream GetTotaller(TotallerRequestContext request)
        {
            Stream data = null;
            try
            {
                PrepareRequest(request);
                data = WCSClient.GetTotaller(request);
            }
            catch
            {
                throw;
            }
            return data;
        }

        /// <summary>
        /// implements GetLastPageNumber
        /// </summary>
        /// <param name = "request">PageRequestContext object </param>
        /// <returns> value of last page number </returns>
        public override int GetLastPageNumber(ReportPageRequestContext request)
        {
            int pageCount = 0;
            try
            {
                PrepareRequest(request);
                pageCount = WCSClient.GetLastPageNumber(request);
            }
            catch
            {
                throw;
            }
            return pageCount;
        }

        /// <summary>
        /// implementation of FindText
        /// </summary>
        /// <param name="request"> FindTextRequestContext object </param>
        /// <returns> value indicating page where match is found </returns>
        public override int FindText(FindTextRequestContext request)
        {
            int paged = 0;
            try
            {
                PrepareRequest(request);
                paged = WCSClient.FindText(request);
            }
            catch
            {
                throw;
            }
            return paged;
        }

        /// <summary>
        /// implementation of FindGroup
        /// </summary>
        /// <param name="request"> FindGroupContext object </param>
        /// <returns> value of page where match was found</returns>
        public override int FindGroup(FindGroupContext request)
        {
            int paged = 0;
            try
            {
                PrepareRequest(request);
                paged = WCSClient.FindGroup(request);
            }
            catch
            {
                throw;
            }
            return paged;
        }

        /// <summary>
        /// implementation of DrillGraph
        /// </summary>
        /// <param name="request"> DrillDownRequestContext object </param>
        /// <returns> TotallerNodeID object</returns>
        public override TotallerNodeID DrillGraph(DrillDownRequestContext request)
        {
            TotallerNodeID totId = null;
            try
            {
                PrepareRequest(request);
                totId = WCSClient.DrillGraph(request);
            }
            catch
            {
                throw;
            }
            return totId;
        }

        /// <summary>
        /// implementation of Refresh
        /// </summary>
        /// <param name="request"> RequestContext object </param>
        public override void Refresh(RequestContext request)
        {
            try
            {
                PrepareRequest(request);
                WCSClient.Refresh(request);
            }
            catch 
            {
                throw ;
            }
        }

        /// <summary>
        /// implementation of ExportToStream
        /// </summary>
        /// <param name="request"> ExportRequestContext object </param>
        /// <returns> stream of exported data </returns>
        public override Stream ExportToStream(ExportRequestContext request)
        {
            Stream data = null;
            try
            {
                PrepareRequest(request);
                data = WCSClient.ExportToStream(request);
            }
            catch 
            {
                throw ;
            }
            return data;
        }

        /// <summary>
        /// implementation of GetReportInfo
        /// </summary>
        /// <param name="reqContext"> RequestContext object </param>
        /// <returns>ReportInfo object</returns>
        public override ReportInfo GetReportInfo(RequestContext reqContext)
        {
            ReportInfo info = null;

            // Declared outside the try so the finally block can dispose it. It stays null if Login
            // throws, and the null check then skips Dispose.
            EnterpriseSession session = null;

            try
            {
                session = APSClient.Login(m_entRpt);

                // The context is filled in before GetReportInfo because the call receives it.
                // Unlike PrepareRequest, the session stays open for that call and is disposed only
                // in the finally block, even when the call throws.
                reqContext.ReportUri = m_entRpt.ToUri();
                reqContext.ExtraData = m_entRpt.GetExtraData();

                info = APSClient.GetReportInfo(m_entRpt,
                            session,
                            reqContext);

            }
            catch 
            {
                throw;
            }
            finally
            {
                if (session != null)
                    session.Dispose();
            }

            return info;
        }

        /// <summary>
        /// implementation of DataSource
        /// </summary>
        public override Object DataSource
        {
            get
            {
                // Always returns null, and the setter ignores any assigned value.
                return null;
            }
            set
            {}
        }

        /// <summary>
        /// Starts as an empty string and holds whatever the setter stores, including null.
        /// </summary>
        protected string m_sProjectDir = String.Empty;
        /// <summary>
        /// implementation of ProjectDirectory
        /// </summary>
        public override string ProjectDirectory
        {
            get
            {
                return m_sProjectDir;
            }
            set 
            {
                m_sProjectDir = value; 
            }
        }

        /// <summary>
        /// Get the group level data.
        /// </summary>
        /// <param name="request">expects the group path.</param>
        /// <returns>returns all the rows of data for that group</returns>
        public override DataSet GetGroupLevelData(GroupLevelDataRequest request)
        {
            // Returns a new, empty DataSet on every call, never null, whatever group path the
            // request holds.
            return new DataSet();		// Stub Out			
        }

        /// <summary>
        /// implementation of the GetReportParts method.
        /// </summary>
        /// <param name="context">ReportPartRequestContext</param>
        /// <returns>A stream of the report part html.</returns>
        public override Stream GetReportParts(ReportPartRequestContext context)
        {
            // Always returns null, so callers must handle a missing stream.
            return null;
        }

        /// <summary>
        /// implementation of the DrillPartGraph method
        /// </summary>
        /// <param name="reqContext">DrillReportPartRequestContext</param>
        /// <returns>TotallerNodeID</returns>
        public override TotallerNodeID DrillPartGraph(DrillReportPartRequestContext reqContext)
        {
            // Always returns null and never contacts the server.
            return null;
        }

        /// <summary>
        /// implementation of the DoParameterPrompting method.
        /// </summary>
        /// <param name="reqContext">PromptingRequestContext</param>
        /// <returns>ResponseContext</returns>
        public override ResponseContext DoParameterPrompting(PromptingRequestContext reqContext)
        {
            // Prompting is not supported by this source and always throws NotSupportedException.
            String msg = WebServicesSys.GetString("IDS_ERR_PROMPTING_NOT_SUPPORTED");
            throw new NotSupportedException(msg);
        }

        /// <summary>
        /// implementation of the GetPromptParameterFields method
        /// </summary>
        /// <param name="reqContext">RequestContext</param>
        /// <returns>ParameterFields</returns>
        public override ParameterFields GetPromptParameterFields(RequestContext reqContext)
        {
            // Always throws, as DoParameterPrompting does.
            String msg = WebServicesSys.GetString("IDS_ERR_PROMPTING_NOT_SUPPORTED");
            throw new NotSupportedException(msg);
        }
    }
}
