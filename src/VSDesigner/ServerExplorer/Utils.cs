using System;
using System.Data;
using AlraLios.FenraBex.Design;
using System.Diagnostics ;
using System.Net ;
using System.Windows.Forms ;
using System.IO ;

namespace AlraLios.VSDesigner.ServerExplorer {
	public class Utils{
		public static string MakeMachineUrl(string sMachineName, string sPath){
            System.UriBuilder ub = new System.UriBuilder() ;
            ub.Scheme = Uri.UriSchemeHttp ;
            ub.Host = sMachineName ;
            ub.Path = sPath ;
            string sUrlString = ub.ToString() ;
            return sUrlString ;
		}

        // Use this when you MUST  launch the user's default browser
        internal static void LaunchWebBrowser(string url )
        {
            try 
            {
                // Opens the URL through the shell's association for it.
                Process.Start(url);
            } 
            catch (System.ComponentModel.Win32Exception win32e) 
            {
                // The Win32Exceptoin WIN32ERR_NO_DEFAULT_BROWSER is the actual
                // restult of trying to run without a browser installed.  
                // so it's the only one we're catching here.
                if (win32e.ErrorCode == WIN32ERR_NO_DEFAULT_BROWSER) 
                {
                    // Falls back to explorer with the URL as its argument when no default browser
                    // is registered.
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = "explorer" ;
                    psi.Arguments = url;
                    Process.Start(psi);
                }
            } 
            catch 
            {
                // catch all, the Win32 start may not be the best way to run the browser, 
                // but we do have other messages in this scenario.
            }
        }

        // Use this when you want to see if a service is running appropriately
        // on the machine core device.
        internal static bool DetectCeWebServiceAsmx(string url)
        {
            // Returns true for any successful response. A 404 offers to open a help page. Every
            // other failure returns false without a message.
            WebRequest req = WebRequest.Create(url);
            WebResponse rsp = null;
            try
            {
                // The finally block closes this response even on the true return.
                rsp = req.GetResponse();
                return true;
            }
            catch (WebException we)
            {
                HttpWebResponse rspErr = we.Response as HttpWebResponse;
                if (we.Status == WebExceptionStatus.ProtocolError && rspErr != null)
                {
                    if (rspErr.StatusCode == HttpStatusCode.NotFound)
                    {
                        string sMessage = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_WS_NOT_FOUND");
                        sMessage = String.Format(sMessage, url);

                        string sCaption = VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN");
                        DialogResult result = MessageBox.Show(sMessage, sCaption, MessageBoxButtons.YesNo);
                        
                        if (result == DialogResult.Yes) {         
                            // go to URL using default browser
                            LaunchWebBrowser( VSShellSys.GetString("IDS_SERVEREXPLORER_CE_ENTERPRISE_URL") );
                        }
                    }
                }
            }
            finally
            {
                if (rsp != null)
                    rsp.Close();
            }

            return false;
        }

        private static int WIN32ERR_NO_DEFAULT_BROWSER = -2147467259 ;   //E_FAIL, the HRESULT carried by Win32Exception
	}
}
