// Stand-in for the native report source bridge of URL reporting (CRREPORTSOURCEBRIDGELib's
// CRReportSourceBridgeClass), which 010's ViewRptPage creates for each request. It reads the
// request's query the way URL reporting names things: the enterprise logon (apsuser, apspassword,
// apsauthtype, apsname, or apstoken) made on the stand-in enterprise server (stubs/Enterprise)
// unless the page hands in the session it keeps; the report object (id=) that the user may view,
// opened through the server's "RASReportFactory" service by the stand-in report engine
// (stubs/ReportAppServer); its parameter values (promptN= by position, promptex-Name= by name) and
// database logon (user0=, password0=). The Java and ActiveX viewers it would serve for the other
// requests are not on this machine: those requests are answered with an error.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Web;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Stubs.Enterprise;
using AlraLios.Web.UrlReporting.Internal.ASPTypeLibrary;
using In = AlraLios.Enterprise.Internal;

namespace AlraLios.Web.UrlReporting.Internal.CRREPORTSOURCEBRIDGELib
{
    internal class CRReportSourceBridgeClass : CRReportSourceBridge
    {
        private NameValueCollection m_Query = new NameValueCollection();
        private In.ISEnterpriseSession m_Session;
        private ReportClientDocument m_Document;

        /// <summary>Classic ASP hands its objects through the COM+ object context, which ASP.NET has not.</summary>
        public void ProcessHttpRequest()
        {
            throw new NotSupportedException("ASP.NET has no ASP object context; the page calls ProcessHttpRequest2.");
        }

        /// <summary>Keeps the query; returns the session handed in, or a new one logged on with the query's credentials.</summary>
        public object ParseQueryString(string queryStr, object enterpriseSession)
        {
            m_Query = HttpUtility.ParseQueryString(queryStr ?? "");
            m_Document = null;
            m_Session = enterpriseSession as In.ISEnterpriseSession;
            if (m_Session == null)
            {
                SessionMgrStandIn sessionMgr = new SessionMgrStandIn();
                string token = m_Query["apstoken"];
                m_Session = token != null ? sessionMgr.LogonWithToken(token)
                    : sessionMgr.Logon(m_Query["apsuser"], m_Query["apspassword"], m_Query["apsname"], m_Query["apsauthtype"]);
            }
            return m_Session;
        }

        /// <summary>The report source over the report object that id= names.</summary>
        public object GetReportSource()
        {
            AlraLios.ReportAppServer.Controllers.ReportSource source;
            ((IReportClientDocumentInternal)Document).GetInternalReportSource(out source);
            return source;
        }

        /// <summary>The report's parameter fields, holding the values that the query gives.</summary>
        public object GetParameterFields()
        {
            return Document.DataDefinition.ParameterFields;
        }

        /// <summary>The connections of the report's tables, logged on with user0= and password0= when given.</summary>
        public object GetDBConnections()
        {
            ConnectionInfos connections = new ConnectionInfosClass();
            foreach (ISCRTable table in Document.Database.Tables)
                if (table.ConnectionInfo != null && connections.FindIndexOf(table.ConnectionInfo) < 0)
                    connections.Add(table.ConnectionInfo);
            return connections;
        }

        /// <summary>The requests for the Java or ActiveX viewer, or that name no report: there is no such viewer here.</summary>
        public void ProcessHttpRequest2(object request, object response, object session, object server)
        {
            IRequest aspRequest = (IRequest)request;
            IResponse aspResponse = (IResponse)response;
            string viewer = Convert.ToString(aspRequest.QueryString["init"] ?? aspRequest.QueryString["viewer"] ?? aspRequest.Form["init"] ?? aspRequest.Form["viewer"]);
            aspResponse.Clear();
            aspResponse.ContentType = "text/plain";
            if (!string.IsNullOrEmpty(viewer))
            {
                aspResponse.Status = "501 Not Implemented";
                aspResponse.Write("The " + viewer + " viewer is not available on this server.");
            }
            else
            {
                aspResponse.Status = "400 Bad Request";
                aspResponse.Write("The request names no report (id=).");
            }
        }

        /// <summary>The report object that id= names, opened once the user's right to view it is checked; the query's values set.</summary>
        private ReportClientDocument Document
        {
            get
            {
                if (m_Document != null)
                    return m_Document;
                if (m_Session == null)
                    throw new InvalidOperationException("ParseQueryString comes first.");
                int id = int.Parse(m_Query["id"], CultureInfo.InvariantCulture);
                SessionStandIn session = (SessionStandIn)m_Session;
                if (session.Server.Query("SELECT SI_ID FROM CI_INFOOBJECTS WHERE SI_ID = " + id, session.UserId).Count == 0)
                    throw new COMException("The report " + id + " is not there, or you may not view it.", (int)AlraLios.Enterprise.CeErrorSession.ceErrorSessionDenied);
                ReportAppFactory factory = (ReportAppFactory)m_Session["", "RASReportFactory"];
                ReportClientDocument document = factory.OpenDocument(id, 0);

                Fields parameters = document.DataDefinition.ParameterFields;
                for (int i = 0; i < parameters.Count; i++)
                {
                    ISCRParameterField parameter = (ISCRParameterField)parameters[i];
                    string value = m_Query["promptex-" + parameter.Name] ?? m_Query["prompt" + i];
                    if (value != null)
                        document.DataDefController.ParameterFieldController.SetCurrentValue(parameter.ReportName ?? "", parameter.Name, ToValue(value, parameter.Type));
                }
                string user = m_Query["user0"];
                if (user != null)
                    document.DatabaseController.logon(user, m_Query["password0"] ?? "");
                m_Document = document;
                return document;
            }
        }

        /// <summary>A value as the URL writes it, in the parameter's type.</summary>
        private static object ToValue(string text, CrFieldValueTypeEnum type)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            switch (type)
            {
                case CrFieldValueTypeEnum.crFieldValueTypeBoolean:
                    return bool.Parse(text);
                case CrFieldValueTypeEnum.crFieldValueTypeDate:
                case CrFieldValueTypeEnum.crFieldValueTypeTime:
                case CrFieldValueTypeEnum.crFieldValueTypeDateTime:
                    return DateTime.Parse(text, invariant);
                case CrFieldValueTypeEnum.crFieldValueTypeString:
                case CrFieldValueTypeEnum.crFieldValueTypeTransientMemo:
                case CrFieldValueTypeEnum.crFieldValueTypePersistentMemo:
                    return text;
                default:
                    return double.Parse(text, invariant);
            }
        }
    }
}
