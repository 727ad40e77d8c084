/*
 * Handles only the "PromptingEvent" servlet task. It URL-decodes a JSON field/value argument,
 * fetches the report source stored in session under the supplied key, and rebuilds report state
 * from the posted JSON. It hands them to FlexParametersHelper.OnPromptEvent and writes the
 * returned JSON as the response body. Any other task, and any exception on the way, is logged and
 * answered with an empty 404.
 */
namespace AlraLios.Web
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.Security;

    using AlraLios.Shared;
    using AlraLios.ReportSource;
    using System.Runtime.CompilerServices;
    using AlraLios.Web.Json;
    using AlraLios.Shared.Json;

    /// <summary>
    /// Implementing IRequiresSessionState gives the handler read/write access to Context.Session,
    /// which the report source lookup depends on.
    /// </summary>
    public class RaltaNixViewerHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
        [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
        public void ProcessRequest(HttpContext Context)
        {
            try
            {
                // Params merges query string, form, cookie and server variables, so each value may
                // arrive by GET or POST.
                NameValueCollection requestParams = Context.Request.Params;

                string task = requestParams.Get("ServletTask");

                if ("PromptingEvent".Equals(task))
                {
                    // The argument is URL-decoded before JSON parsing, so the client may send it
                    // encoded.
                    string eventArgument = HttpUtility.UrlDecode(requestParams.Get("EventArgument"));
                    JsonObject fieldNameValue = new JsonObject(eventArgument);
                    if (fieldNameValue == null)
                    {
                        throw (new ArgumentException());
                    }
                    string reportSourceKey = requestParams.Get("ReportSourceKey");

                    if (fieldNameValue == null)
                    {
                        throw (new ArgumentException());
                    }
                    // get report source from session.
                    IReportSource reportSource = (IReportSource)Context.Session[reportSourceKey];
                    // A missing or wrong key yields null here and the request ends as a 404
                    // through the catch block.
                    if (reportSource == null)
                    { 
                        // this may happen when report source object was stored with different key
                        throw (new ArgumentException());
                    }

                    // deserialize state info
                    string storedStateInfoJson = requestParams.Get("ReportStateInfo");
                    // Starts from an empty ReportStateInfo, which is kept whenever Create returns
                    // null.
                    ReportStateInfo storedState = new ReportStateInfo();
                    JsonReportStateInfo jsonState = JsonReportStateInfo.Create(storedStateInfoJson);
                    if (null != jsonState)
                    {
                        storedState = jsonState.getReportStateInfo();
                    }

                    // The agent carries the session's report source together with the client's
                    // state into the prompt handler.
                    ReportAgent domainObj = new ReportAgent();
                    domainObj.ReportSource = reportSource;
                    domainObj.RequestContext.ReportState = storedState;

                    JsonObject responseJson = FlexParametersHelper.OnPromptEvent(fieldNameValue, domainObj);
                    jsonToResponse(responseJson, Context.Response);
                }
                else
                {                    
                    // Any other task value, including an absent one, lands in the catch block and
                    // becomes a 404.
                    throw new System.NotSupportedException();
                }
            }
            catch(Exception ex)
            {
                log.Error("Unable to process request", ex);
                HttpResponse Response = Context.Response;
                // Clearing first discards anything already buffered, so the 404 carries no partial
                // JSON.
                Response.Clear();
                Response.StatusCode = 404;
                Response.End();
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false means ASP.NET does not reuse an instance for later requests.
                return false;
            }
        }

        private void jsonToResponse(JsonObject responseJSON, HttpResponse response)
        { 
            // A null result throws here, which ProcessRequest turns into a 404.
            if (responseJSON == null)
                throw(new ArgumentException());


            string responseContent = responseJSON.ToString();
            
            response.Output.Write(responseContent);

            response.Output.Flush();
            // Closing the writer ends the body, so nothing else can be appended to this response.
            response.Output.Close();
        }

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(RaltaNixViewerHandler));
    }

}
