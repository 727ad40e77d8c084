using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;					// for URL
using System.Net;					// for HttpWebResponse
using System.Diagnostics;			// for Process
using System.Text;					// for StringBuilder
using Microsoft.VSDesigner.ServerExplorer;		// for ServerExplorer-Node
using AlraLios.FenraBex.Design;
using AlraLios.Windows.Forms;
using AlraLios.Enterprise;
using AlraLios.VSDesigner;
using System.Globalization;				// for CultureInfo
using AlraLios.Enterprise.Framework.Security;	// for AuthenticationType

using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ClientDoc;

using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.DataSetConversion;	// for DotNetDataSetConvertor
using System.Runtime.Serialization;			// for SerializationInfo
using System.Data;
using AlraLios.FenraBex.Engine;	// for OpenReport exceptions

namespace AlraLios.VSDesigner.ServerExplorer
{
	public class Utils
	{
		private static int	WIN32ERR_NO_DEFAULT_BROWSER	 = unchecked((int)0x80004005);

		#region URL Utils

		public static string MakeMachineUrl (string sMachineName, string sPath)
		{
			UriBuilder	uriBuilder = new UriBuilder();

			uriBuilder.Scheme = Uri.UriSchemeHttp;
			uriBuilder.Host = sMachineName;
			uriBuilder.Path = sPath;

			string sUrl = uriBuilder.ToString();

			return sUrl;
		}


		internal static void LaunchWebBrowser(string url)
		{
			try
			{
				// We can try Process.Start with a URL. That works in the general
				// case as long as the URL represents some web content that IE can
				// render. It won't work if the URL represents some web service.
				Process.Start(url);
			}
			catch (System.ComponentModel.Win32Exception e)
			{
				// If we get ERROR_NO_DEFAULT_BROWSER, then Windows doesn't have
				// a default browser set. However, many machines have IE installed
				// while their shell is a non-IE shell, such as Cairo or whatever.
				// So we can use the explorer shell to try to launch IE for us.
				if (e.ErrorCode == WIN32ERR_NO_DEFAULT_BROWSER)
				{
					// When the first launch fails because no default browser is set, the URL is
					// handed to explorer. Other errors from the first launch are ignored.
					ProcessStartInfo psi = new ProcessStartInfo();
					psi.FileName = "explorer";
					psi.Arguments = url;
					Process.Start(psi);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns true only when a GET on the URL gets a response. On HTTP 404 it offers to open a
		/// page in the browser. Every other web failure also returns false.
		/// </summary>
		internal static bool DetectCeWebServiceAsmx (string url)
		{
			WebRequest webRequest = WebRequest.Create(url);
			WebResponse webResponse = null;

			try
			{
				webResponse = webRequest.GetResponse();
				return true;
			}
			catch (WebException e)
			{
				HttpWebResponse resp = e.Response as HttpWebResponse;
				if (e.Status == WebExceptionStatus.ProtocolError && resp != null)
				{
					if (resp.StatusCode == HttpStatusCode.NotFound)
					{
						string sMsg = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_WS_NOT_FOUND");
						sMsg = string.Format(sMsg, url);
						string sCaption = VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN");
						DialogResult result = MessageBox.Show(sMsg, sCaption, MessageBoxButtons.YesNo);
						if (result == DialogResult.Yes)
						{
							LaunchWebBrowser(VSShellSys.GetString("IDS_SERVEREXPLORER_CE_ENTERPRISE_URL"));
						}
					}
				}
			}
			finally
			{
				// The response is closed in every case, including the successful return.
				if (webResponse != null)
					webResponse.Close();
			}

			return false;
		}
		#endregion URL Utils
	}
}
