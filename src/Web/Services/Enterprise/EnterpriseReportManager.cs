using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.Services;

using AlraLios.Shared;
using AlraLios.ReportSource;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Viewing;

namespace AlraLios.Web.Services.Enterprise
{
    /// <summary>
    /// public component ListChildObjects method that returns the child
    /// objects of a given infoObject which it gets from the URI being passed in.
    /// </summary>
    [WebService(Namespace="http://reports.example/reportwebservicemanager/9.1/")]
    public class EnterpriseReportManager : IReportServiceManager
    {
        protected static readonly string ENTERPRISEREPORTSERVICE_ASMX = "EnterpriseReportService.asmx";
        protected static readonly string PROGID_REPORT = "WeltaRen.Report";
        protected static readonly string PROGID_FOLDER = "WeltaRen.Folder";
        protected static readonly string PROGID_SHORTCUT = "WeltaRen.Shortcut";
        protected static readonly string PROGID_FAVORITES = "WeltaRen.FavoritesFolder";
        public static readonly string ENTERPRISELOGONMETHOD = "WeltaRenLib.SessionMgrClass.Logon";
        public static readonly string ERRINFO_ENTERPRISECLIENTNOTINSTALLED = "ErrorInfo_EnterpriseClientNotInstalled";
        public static readonly string APSCLIENTLOGONMETHOD = "AlraLios.Web.Services.Enterprise.APSClient.Login";
        public static readonly string APSCLIENTLOGONANDGETTOKEN = "AlraLios.Web.Services.Enterprise.APSClient.LogonAndGetToken";
        protected static readonly int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        [WebMethod]
        public ReportManagerResponse TestListChildObjectsEnterprise(string server, string parentID)
        {
            EnterpriseReport er = new EnterpriseReport();
            er.CmsServer = server;
            er.WebConnector = server;
            er.AuthenticationType = "secEnterprise";
            er.ObjectID = parentID;
            er.Username="Guest";
            er.Password="";
            ReportManagerRequest request = new ReportManagerRequest();
            request.ParentUri = er.ToUri();
            request.ExtraData = er.GetExtraData();
            return ListChildObjects(request);
        }

        /// <summary>
        /// Method for listing child objects of a given report component.
        /// </summary>
        /// <param name="request">Contains the main report component information.</param>
        /// <returns>returns list of child InfoObjects in URI format</returns>
        [WebMethod]
        public ReportManagerResponse ListChildObjects(ReportManagerRequest request)
        {
            ReportManagerResponse response = new ReportManagerResponse();
            EnterpriseSession entSession = null;
            InfoStore store = null;
            InfoObjects objs = null;
            try
            {
                //Create an EnterpriseReport object from the URI that we passed in.
                EnterpriseReport objLoc = EnterpriseReport.FromUri(request.ParentUri);
                objLoc.SetExtraData(request.ExtraData);

                //Login to Enterprise...
                entSession = APSClient.Login(objLoc);

                //Create new InfoStore object to make queries against.
                store = (AlraLios.Enterprise.InfoStore)entSession.GetService
                    ("", "InfoStore");

                int parentId = Int32.Parse(objLoc.ObjectID);

                //Call Query with a CMS query string which returns the list child objects.
                objs = store.Query("SELECT SI_ID, SI_PROGID, SI_OBJECT_IS_CONTAINER FROM CI_INFOOBJECTS WHERE SI_PARENTID = " + parentId);

                int count = objs.Count;
                ArrayList alist = new ArrayList(count);
                EnterpriseReport objLocChild = new EnterpriseReport();

                string uri = null;
                string webServiceUrl = Utils.MakeWebServiceUrl(ENTERPRISEREPORTSERVICE_ASMX);

                // Loop through all the child objects and pull out propeties from the
                // InfoObjects and create an URI for the object.
                for (int i = 0; i < count; i++)
                {
                    InfoObject obj = objs[i+1];
                    objLocChild.CmsServer = objLoc.CmsServer;
                    objLocChild.Username = objLoc.Username;
                    objLocChild.Password = objLoc.Password;
                    objLocChild.AuthenticationType = objLoc.AuthenticationType;
                    objLocChild.LogonToken = objLoc.LogonToken;
                    objLocChild.ObjectID = obj.ID.ToString();
                    objLocChild.ObjectName = obj.Title;

                    AlraLios.Enterprise.Properties props = obj.Properties;
                    AlraLios.Enterprise.Property prop = props["SI_OBJECT_IS_CONTAINER"];
                    bool bObjContainer = (bool)prop.Value;
                    objLocChild.ObjectType = EnumEnterpriseObjectType.INVALID;
                    if (bObjContainer)
                    {
                        objLocChild.ObjectType = EnumEnterpriseObjectType.FOLDER;
                    }
                    else
                    {
                        objLocChild.ObjectType = EnumEnterpriseObjectType.REPORT;
                    }

                    //generate the uri for the given report component
                    uri = objLocChild.ToUri();
                    alist.Add(uri);

                    if (obj != null)
                    {
                        obj.Dispose();
                    }
                }
                //set the response object for the list of uri's.
                response.ReportUris = alist;
                
                response.ExtraData.Add(ReportComponentBase.TAG_WEBSERVICEURL, webServiceUrl);
                EnterpriseReport.GetExtraData(response.ExtraData, objLoc.WebConnector, objLoc.Password);
                response.ExtraData.Add(EnterpriseReport.TAG_LOGONTOKEN, objLoc.LogonToken);

            }
            catch (Exception e)
            {
                SetErrorInfo(response, e);
            }
            finally
            {
                //Dispose of the session
                if (entSession != null)
                    entSession.Dispose();
                if (store != null)
                    store.Dispose();
                if (objs != null)
                    objs.Dispose();
            }
            return response;
        }

        //set the properties of the response class if error handling is needed.
        protected void SetErrorInfo(ReportManagerResponse response,
                            Exception e)
        {
            response.ExceptionTypeName = e.GetType().FullName; 
            response.SetErrorInfo(e.ToString());

            if (e is
                System.Runtime.InteropServices.COMException)
            {
                // Get the first method entry on the stack trace.
                StackTrace stack = new StackTrace(e, true);
                if (stack.FrameCount > 0)
                {
                    StackFrame first = stack.GetFrame(0);
                    string nameSpace = first.GetMethod().DeclaringType.Namespace;
                    StringBuilder sb = new StringBuilder();
                    sb.Append(nameSpace);
                    if (nameSpace != null)
                    {
                        sb.Append('.');
                    }
                    sb.Append(first.GetMethod().DeclaringType.Name);
                    sb.Append('.');
                    sb.Append(first.GetMethod().Name);
                    string method = sb.ToString();

                    // Manager logon failed; clear the error that
                    // has been set.
                    if (String.Equals(method, ENTERPRISELOGONMETHOD ))
                    {
                        response.SetErrorInfo(method);
                    }
                    else if (
                             (
                              ((COMException)e).ErrorCode ==
                              REGDB_E_CLASSNOTREG
                             )
                             &&
                             (
                              String.Equals(method,APSCLIENTLOGONMETHOD)
                              ||
                              String.Equals(method,APSCLIENTLOGONANDGETTOKEN)
                             )
                            )
                    {
                        response.SetErrorInfo(ERRINFO_ENTERPRISECLIENTNOTINSTALLED);
                    }
                }
            }
        }
    }
}
