/*
 * Exposes report operations as SOAP web methods, each of which builds a report source for the
 * incoming request, calls one operation on it and wraps the outcome in a ResponseContext. The
 * shared sequence starts in SetupReportSource, which picks a factory class name, decodes the
 * request's selection formula and creates a source from the object held in m_RawReportSource. The
 * result is then stored directly, or as Base64 text when the source returns a stream, and any
 * exception is logged and turned into error info. After that the source is disposed and
 * FinishRequest re-encodes a returned ReportInfo. m_RawReportSource must be assigned through
 * ReportSource before a web method can succeed; while it is null each one answers with the
 * cannot-create error. The optional client version header arrives in a public field and is copied
 * onto every source that SetupReportSource creates.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;
using log4net;

using System.Web.Services.Description;

using AlraLios.Enterprise;
using AlraLios.ReportSource;
using AlraLios.Shared;

namespace AlraLios.Web.Services
{
    /// <summary>
    /// The namespace qualifies the SOAP messages and WSDL types of this service, so clients
    /// generated against it stop matching if it changes.
    /// </summary>
    [WebService(Namespace="http://reports.example/reportwebservice/9.1/")]
    public class ReportServiceBase : System.Web.Services.WebService, IReportService
    {
        /// <summary>
        /// One logger is shared by all instances; every web method writes its caught exception here
        /// before turning it into error info.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(ReportServiceBase));
        
        /// <summary>
        /// The report object handed to the factory on each call; while it is null SetupReportSource
        /// returns null and the web methods fail early.
        /// </summary>
        protected Object m_RawReportSource = null;
        /// <summary>
        /// Second choice for the factory class name, used only when a non-null request carries an
        /// empty name; a null request skips it and goes straight to the default constant.
        /// </summary>
        protected String m_sReportSourceFactoryClassName = AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
        /// <summary>
        /// Public because the SoapHeader attributes bind to it by name; it is filled per call from
        /// the incoming header and stays null when the client sends none, since the header is not
        /// required.
        /// </summary>
        public ReportServiceVersionHeader m_ClientVersionHeader = null;

        public ReportServiceBase()
        {

        }

        /// <summary>
        /// Plain accessor over m_RawReportSource with no checks; whatever is assigned is passed
        /// unchanged to the factory's create methods.
        /// </summary>
        protected Object ReportSource
        {
            get {
                return m_RawReportSource;
            }
            set {
                m_RawReportSource = value;
            }
        }

        /// <summary>
        /// Returns a new report source per call, or null when no raw report is set; callers own the
        /// result and must dispose it. The factory name comes from the request first, then
        /// m_sReportSourceFactoryClassName, then the default constant: with a request name of ""
        /// and the field also empty, the default is used. A null request gives no design mode, the
        /// default factory, null connection info and no data source.
        /// </summary>
        protected virtual IReportSource SetupReportSource(RequestContext req)
        {
            if (m_RawReportSource == null)
            {
                return null;
            }
            else
            {
                bool bIsForDesignMode = false;
                String ssReportSourceFactoryClassName = AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME; 

                if (req != null)
                {
                    bIsForDesignMode = req.IsForDesignMode;
                    // Decodes the request's selection formula in place before the source is built,
                    // so the source sees the raw text; calling this twice on one request would
                    // decode it twice.
                    SetupRequest(req);     
                    ssReportSourceFactoryClassName = req.ReportSourceFactoryClassName;
                    if (SharedUtils.StringIsEmpty(ssReportSourceFactoryClassName))
                    {
                        ssReportSourceFactoryClassName = m_sReportSourceFactoryClassName;
                        if (SharedUtils.StringIsEmpty(ssReportSourceFactoryClassName))
                        {
                            ssReportSourceFactoryClassName = AlraLios.ReportSource.ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
                        }
                    }
                }

                // The name chosen above decides which factory implementation creates the source
                // and converts the logon token.
                IReportSourceFactory riReportSourceFactory = ReportSourceFactoryBase.CreateFactory(ssReportSourceFactoryClassName);
                Object oConnInfo = null;
                if (req != null)
                {
                    // The factory turns the request's logon token text into its own connection
                    // object; without a request the source is created with null connection info.
                    oConnInfo = riReportSourceFactory.StringToObject(req.EnterpriseLogonToken);
                }

                IReportSource riReportSource = null;

                // A non-empty navigate target switches to the navigate creation path; a null or ""
                // target falls through to the ordinary one.
                if ((req!=null)&&(req.NavigateTargetReportUri!=null)&&(req.NavigateTargetReportUri.Length>0))
                {
                    riReportSource =  riReportSourceFactory.CreateReportSourceForNavigateTarget(m_RawReportSource, oConnInfo, bIsForDesignMode, true, req.NavigateTargetReportUri);
                }
                else
                {
                    riReportSource = riReportSourceFactory.CreateReportSource(m_RawReportSource, oConnInfo, bIsForDesignMode, true);
                }
                // Copied here so that every source built for this call carries the header the
                // client sent, or null if it sent none.
                riReportSource.ClientVersionHeader = m_ClientVersionHeader;
                if (req != null)
                    riReportSource.DataSource = req.ReportState.DataSource;
                return riReportSource;
            }
        }

        /// <summary>
        /// Counterpart of FinishRequest: incoming formula text is decoded here and outgoing formula
        /// text is encoded there. ReportState is expected to be present on any non-null request.
        /// </summary>
        protected void SetupRequest(RequestContext req)
        {
            if (req!=null)
            {
                //there's a security hole in web services that interprets &,<,> in the request. as a html character; encoding fixes this
                req.ReportState.RecordSelectionFormula = SharedUtils.DecodeWebServiceText(req.ReportState.RecordSelectionFormula);
            }
        }

        /// <summary>
        /// The base version reads only the response, so callers may pass a null request; only a
        /// ReportInfo result is changed, and any other returned object or an error response passes
        /// through untouched. Overrides receive the request as well.
        /// </summary>
        protected virtual void FinishRequest(RequestContext request, ResponseContext response)
        {
            if (response.ReturnedObject is ReportInfo)
            {
                ReportInfo ri = (response.ReturnedObject as ReportInfo);
                ri.RecordSelectionFormula = SharedUtils.EncodeWebServiceText(ri.RecordSelectionFormula);
            }
        }

        #region Report services
        /// <summary>
        /// Pattern shared by the web methods: a null source returns the error at once, skipping
        /// disposal and FinishRequest; otherwise the operation runs inside try/catch, the source is
        /// disposed on both the success and failure paths, and FinishRequest runs last.
        /// </summary>
        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetPage(PageRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // The page arrives as a stream and is sent as Base64 text in the response; the
                // stream is not closed here.
                Stream pageStream = riReportSource.GetPage(reqContext);
                StreamToBase64Response(pageStream, ref rcResponse);
            }
            catch (Exception e)
            {
                log.Error("Unable to get page", e);
                setupErrorInfo(e, ref rcResponse);
            }
            // Reached whether or not the operation threw, because the catch above swallows the
            // exception.
            if (riReportSource!=null) riReportSource.Dispose();

            // Runs on error responses too; FinishRequest only acts when the returned object is a
            // ReportInfo.
            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetTotaller(TotallerRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // Totaller data takes the same stream-to-Base64 path as pages.
                Stream totallerStream = riReportSource.GetTotaller(reqContext);
                StreamToBase64Response(totallerStream, ref rcResponse);
            }
            catch (Exception e)
            {
                log.Error("Unable to get totaller", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetLastPageNumber(ReportPageRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // The page count is returned as a boxed int, not as a stream.
                int iLastPageNumber = riReportSource.GetLastPageNumber(reqContext);
                rcResponse.ReturnedObject = iLastPageNumber;
            }
            catch (Exception e)
            {
                log.Error("Unable to get last page number", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext FindText(FindTextRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // The page number where the text was found goes back as the returned object.
                int iFoundPageNumber = riReportSource.FindText(reqContext);
                rcResponse.ReturnedObject = iFoundPageNumber;
            }
            catch (Exception e)
            {
                log.Error("Unable to find text", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;

        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext FindGroup(FindGroupContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // Same shape as FindText: the group search yields a page number.
                int iFoundPageNumber = riReportSource.FindGroup(reqContext);
                rcResponse.ReturnedObject = iFoundPageNumber;
            }
            catch (Exception e)
            {
                log.Error("Unable to find group", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext DrillGraph(DrillDownRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // The drill returns the totaller node now in view, so the client can move to it.
                TotallerNodeID newTotallerNodeID = riReportSource.DrillGraph(reqContext);
                rcResponse.ReturnedObject = newTotallerNodeID;
            }
            catch (Exception e)
            {
                log.Error("Unable to drill graph", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;


        }


        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext Refresh(RequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // Nothing is stored in ReturnedObject, so a successful refresh comes back as an
                // empty response with no error.
                riReportSource.Refresh(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to refresh", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext Export(ExportRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // Unlike the page paths, the export stream is closed after its bytes are copied;
                // if copying throws, the close is skipped and the catch handles the error.
                Stream reportStream = riReportSource.ExportToStream(reqContext);
                StreamToBase64Response(reportStream, ref rcResponse);
                reportStream.Close();
            }
            catch (Exception e)
            {
                log.Error("Unable to export", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetAvailableExportFormats(ExportRequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // The formats object is returned as the source produced it.
                rcResponse.ReturnedObject = riReportSource.GetAvailableExportFormats(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to get available export formats", e);
                setupErrorInfo(e, 
                    ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;

        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetReportInfo(RequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // This is the result whose RecordSelectionFormula FinishRequest encodes before it
                // leaves.
                rcResponse.ReturnedObject = riReportSource.GetReportInfo(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to get report info", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext DoParameterPrompting(PromptingRequestContext reqContext)
        {
            //This is a basic implementation that just calls the ReportSource method
            ResponseContext response = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                // On success the source's own response replaces the one built above, so
                // FinishRequest and the caller see the source's object; if the call throws, the
                // original response receives the error info.
                response = riReportSource.DoParameterPrompting(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to do parameter prompting", e);
                setupErrorInfo(e, ref response);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, response);
            return response;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetPromptParameterFields(RequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                rcResponse.ReturnedObject = riReportSource.GetPromptParameterFields(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to get prompt parameter fields", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetReportEngineType(RequestContext reqContext)
        {
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                rcResponse.ReturnedObject = riReportSource.GetReportEngineType(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to get report engine type", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetParamPromptingInfo(PromptingRequestContext reqContext)
        {

            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                Hashtable paramPromptingInfo = riReportSource.GetParamPromptingInfo(reqContext);
            }
            catch (Exception e)
            {
                log.Error("Unable to get param prompting info", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;
        }
        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext ResolveParamPromptingResult(
            PromptingRequestContext reqContext,
            Object resolveUnits)
        {
            
            ResponseContext rcResponse = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(reqContext);
            if (riReportSource == null)
            {
                rcResponse.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return rcResponse;
            }

            try
            {
                // Success leaves ReturnedObject unset, so only an error would be visible to the
                // client.
                riReportSource.ResolveParamPromptingResult(reqContext, resolveUnits);                
            }
            catch (Exception e)
            {
                log.Error("Unable to rseolve param prompting result", e);
                setupErrorInfo(e, ref rcResponse);
            }
            if (riReportSource!=null) riReportSource.Dispose();

            FinishRequest(reqContext, rcResponse);
            return rcResponse;

        }


        /// <summary>
        /// Turns an exception into response error info: the message, or e.ToString() when the
        /// message is null or empty. The full type name lets clients branch on the kind of failure.
        /// Both branches add a PromptEngineAvailable entry, so it is present on every error built
        /// here: an ArgumentException with message "x" gives error "x", type
        /// "System.ArgumentException" and PromptEngineAvailable "False".
        /// </summary>
        protected void setupErrorInfo(Exception e, ref ResponseContext response)
        {
            if (e.Message == null || e.Message==string.Empty)
                response.SetErrorInfo(e.ToString());
            else
                response.SetErrorInfo(e.Message);

            response.ExceptionTypeName = e.GetType().FullName;

            if (e is AlraLios.FenraBex.Engine.ParameterFieldException)
            {
                AlraLios.FenraBex.Engine.ParameterFieldException pfe = e as AlraLios.FenraBex.Engine.ParameterFieldException;
                // For parameter errors the flag comes from the exception itself, as "True" or
                // "False".
                response.ExtraData.Add("PromptEngineAvailable", pfe.PromptEngineAvailable.ToString());
            }
            else
                response.ExtraData.Add("PromptEngineAvailable", Boolean.FalseString);
        }


        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetGroupLevelData(GroupLevelDataRequest request)
        {
            ResponseContext response = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(request);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                response.ReturnedObject = riReportSource.GetGroupLevelData(request);
            }
            catch (Exception e)
            {
                log.Error("Unable to get group level data", e);
                setupErrorInfo(e, ref response);
            }
            if (riReportSource != null) riReportSource.Dispose();

            // Passing null works because the base FinishRequest looks only at the response.
            FinishRequest(null, response);
            return response;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetReportParts(ReportPartRequestContext request)
        {
            ResponseContext response = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(request);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                // Report parts are streamed and encoded the same way as whole pages.
                Stream pageStream = riReportSource.GetReportParts(request);
                StreamToBase64Response(pageStream, ref response);
            }
            catch (Exception e)
            {
                log.Error("Unable to get report parts", e);
                setupErrorInfo(e, ref response);
            }
            if (riReportSource != null) riReportSource.Dispose();

            FinishRequest(request, response);
            return response;
        }


        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext DrillPartGraph(DrillReportPartRequestContext request)
        {
            ResponseContext response = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(request);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                // The part-level drill returns the node to show next, as DrillGraph does for whole
                // reports.
                TotallerNodeID newTotallerNodeID = riReportSource.DrillPartGraph(request);
                response.ReturnedObject = newTotallerNodeID;
            }
            catch (Exception e)
            {
                log.Error("Unable to drill part graph", e);
                setupErrorInfo(e, ref response);
            }
            if (riReportSource != null) riReportSource.Dispose();

            FinishRequest(request, response);
            return response;

        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext GetInitialReportParts(RequestContext request)
        {
            ResponseContext response = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(request);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                AlraLios.Shared.ReportPartIDs parts = riReportSource.GetInitialReportParts(request);
                // The part IDs go back wrapped in a holder object, so clients receive a
                // ReportPartIDsHolder rather than the bare IDs.
                ReportPartIDsHolder partsHolder = new ReportPartIDsHolder();
                partsHolder.ReportPartIDs = parts;

                response.ReturnedObject = partsHolder;
            }
            catch (Exception e)
            {
                log.Error("Unable to get initial report parts", e);
                setupErrorInfo(e, ref response);
            }
            if (riReportSource != null) riReportSource.Dispose();

            FinishRequest(request, response);
            return response;
        }

        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext NavigateToReportPart(ReportPartNavigationRequest request)
        {
            ResponseContext response = new ResponseContext();

            IReportSource riReportSource = SetupReportSource(request);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                // The navigation result object is returned unchanged.
                ReportPartNavigationResult result = riReportSource.NavigateToReportPart(request);
                response.ReturnedObject = result;
            }
            catch (Exception e)
            {
                log.Error("Unable to navigate to report part", e);
                setupErrorInfo(e, ref response);
            }
            if (riReportSource != null) riReportSource.Dispose();

            FinishRequest(request, response);
            return response;
        }

        //not for use in the field; for testing the connectivity to the web server and any other problems
        [WebMethod]
        [SoapHeader("m_ClientVersionHeader", Direction=SoapHeaderDirection.In, Required=false)]
        public virtual ResponseContext TestReport()
        {
            ResponseContext response = new ResponseContext();

            // With a null request the source is built from defaults: the default factory, no
            // design mode, no logon token and no data source.
            IReportSource riReportSource = SetupReportSource(null);
            if (riReportSource == null)
            {
                response.SetErrorInfo(WebServicesSys.GetString("IDS_ERR_CANNOT_CREATE_REPORTSOURCE"));
                return response;
            }

            try
            {
                // A freshly constructed context carries only default values, so the report is read
                // without any client state.
                PageRequestContext prc = new PageRequestContext();

                response.ReturnedObject = riReportSource.GetReportInfo(prc);
            }
            catch (Exception e)
            {
                log.Error("Unable to test report", e);
                // Uses the full exception text, including the stack trace, and skips
                // setupErrorInfo, so this response carries no exception type name and no
                // PromptEngineAvailable entry.
                response.SetErrorInfo(e.ToString());
            }
            if (riReportSource != null) riReportSource.Dispose();

            FinishRequest(null, response);
            return response;
        }

        #endregion



        /// <summary>
        /// Reads the whole passed stream and stores its content in the response
        /// as a Base64 string.
        /// </summary>
        /// <param name="inputStream">Stream containing the data</param>
        /// <param name="response">Response object to contain the data</param>
        protected void StreamToBase64Response(Stream inputStream, ref ResponseContext response)
        {
            // Rewinds first because the producer may have left the position at the end; Seek and
            // Length need a seekable stream.
            inputStream.Seek(0, SeekOrigin.Begin);
            long ilength = inputStream.Length;
            // The buffer is sized from the whole stream length, and a single Read then fills it
            // from the start.
            int len = (int)ilength;
            byte[] buf = new byte[len];
            inputStream.Read(buf,0,len);

            //add the data to the response
            response.ReturnedObjectType = ResponseContext.EnumReturnType.BYTEARRAYINSTRING;
            // The type marker tells clients to decode the string back to bytes; for example, a
            // 3-byte stream becomes a 4-character Base64 string.
            response.ReturnedObject = Convert.ToBase64String(buf);
        }

        /// <summary>
        /// The finally block resets SharedUtils.RequestLcid to 0 even if the base disposal throws,
        /// so the value does not carry over past this service instance.
        /// </summary>
        protected override void  Dispose(bool bDisposeManaged)
        {
            try
            {
                base.Dispose(bDisposeManaged);
            }
            finally
            {
                SharedUtils.RequestLcid = 0;
            }
        }
    }

}
