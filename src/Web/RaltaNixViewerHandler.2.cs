using System;
using System.Web;
using log4net;

using AlraLios.Shared;
using AlraLios.Shared.Json;

namespace AlraLios.Web
{
	public class RaltaNixViewerHandler : IHttpHandler
	{

		// logger
		private static readonly ILog log = LogManager.GetLogger(typeof(RaltaNixViewerHandler));

		/// <summary>
		/// Logs an error and ends the response with status code 404.
		/// </summary>
		/// <param name="Context">HttpContext</param>
		[System.Security.SecuritySafeCritical]
		[System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.InheritanceDemand,
							 Level = System.Web.AspNetHostingPermissionLevel.Minimal)]
		public void ProcessRequest(HttpContext Context)
		{
			// Every request gets a 404; the exception is created only so the log entry carries a
			// type and stack trace, and it is never thrown.
			log.Error("Unable to process request", new System.NotSupportedException());

			System.Web.HttpResponse response = Context.Response;
			response.Clear ();
			response.StatusCode = 404;
			// Ending the response stops the rest of the request pipeline, so nothing after this
			// call runs for the request.
			response.End ();
		}

		/// <summary>
		/// Whether the handler instance can be reused for another request.
		/// </summary>
		public bool IsReusable 
		{
			get 
			{
				// A new handler instance is created for each request.
				return false;
			}
		}

		// write JSON to response
		private void jsonToResponse (JsonObject responseJSON, HttpResponse response)
		{
			// Null is rejected before anything is written, so a failed call never leaves a partial
			// body in the response.
			if (responseJSON == null)
				throw new ArgumentException ();

			string s = responseJSON.ToString ();
			response.Output.Write (s);
			response.Output.Flush();
			// Closing the output writer means nothing more can be written to this response after
			// the JSON.
			response.Output.Close();
		}

	} // class RaltaNixViewerHandler

}
