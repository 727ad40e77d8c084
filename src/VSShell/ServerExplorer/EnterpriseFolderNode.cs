/*
 * Server Explorer folder node that browses an Enterprise server through a report-manager web
 * service on the node's machine. Each folder carries an EnterpriseReport that describes its
 * location. CreateChildren sends that location to the service and turns each returned URI back
 * into an EnterpriseReport. Folders become further EnterpriseFolderNode instances and reports
 * become EnterpriseReportNode leaves, so the tree grows one level per expansion. The node
 * serializes through its EnterpriseReport, and the serialization constructor rebuilds it from the
 * same data.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.Web.Services;
using AlraLios.Web.Services.Enterprise;
using System.Windows.Forms;

using Microsoft.VSDesigner.ServerExplorer;

namespace AlraLios.VSShell.ServerExplorer{

[Serializable()]
[UserContextAttribute("serveritem", "crystalservices")]
public class EnterpriseFolderNode : Node, ISerializable{
    
    protected static readonly string REPORT_MGR_PATH = "/raltanixwebformviewer2/enterprisereportmanager.asmx";

    protected Image m_icon = null;
    protected EnterpriseReport m_folderInfo = null;

    protected EnterpriseFolderNode(){
        Init();
    }

    public EnterpriseFolderNode(EnterpriseReport rptInfo)
    {
        Init();
        FolderInfo = rptInfo;
    }

    public EnterpriseFolderNode(SerializationInfo info, StreamingContext context) {
        // store off serialized report document
        Init();
        FolderInfo = new EnterpriseReport(info, context);
    }

    protected virtual void Init()
    {
        // The FolderInfo getter creates a default report and Init sets these defaults on it.
        // Constructors that are given a report replace it afterwards, so the defaults remain only
        // after the parameterless constructor.
        m_icon = new System.Drawing.Icon( this.GetType(), "filefolder.ico").ToBitmap();
        FolderInfo.WebConnector = String.Empty;
        FolderInfo.Username = "Guest";
        FolderInfo.Password = string.Empty;
        FolderInfo.AuthenticationType = "secEnterprise";
        FolderInfo.ObjectID = "0";
    }

    public override System.Drawing.Image Icon {
        get{ return m_icon;}
    }

    public override String Label{
        get{return FolderInfo.ObjectName;}
        set{FolderInfo.ObjectName = value;}
    }

    public EnterpriseReport FolderInfo{
        get{
            // Created lazily so that Label, Equals and Init never see a null report.
            if (m_folderInfo == null) m_folderInfo = new EnterpriseReport();
            return m_folderInfo;}
        set { m_folderInfo = value;}
    }

    public override bool Equals(Object obj){
        EnterpriseFolderNode node = obj as EnterpriseFolderNode;
        if (node == null) return false;
        // Two folders are equal when their reports are equal; CompareUnique uses this to return 0
        // for the same folder and -1 otherwise.
        return FolderInfo.Equals(node.FolderInfo);
    }

    public override int CompareUnique(Node node){
        if (Equals(node)) return 0;
        return -1;
    }

    public override Node[] CreateChildren() {
        Node[] nodes = null;
        try{
            EnterpriseReportManagerProxy proxy = new EnterpriseReportManagerProxy();
            // The service URL combines the machine of the hosting node with the fixed service
            // path.
            proxy.Url = Utils.MakeMachineUrl(GetNodeSite().GetMachineName(), REPORT_MGR_PATH);            
            ReportManagerResponse res = null;

            EnterpriseReport parentUri = FolderInfo;
            ReportManagerRequest req = new ReportManagerRequest();
            req.ParentUri = parentUri.ToUri();
            req.ExtraData = parentUri.GetExtraData();

            try {
                res = proxy.ListChildObjects(req);
            } catch (System.Net.WebException exp) {
                System.Net.HttpWebResponse httpResponse = exp.Response as System.Net.HttpWebResponse;
                // A 405 Method Not Allowed protocol error is reported in a message box, and the
                // method then returns null with no children. Any other web error propagates.
                if (exp.Status == System.Net.WebExceptionStatus.ProtocolError
                    && httpResponse != null 
                    && httpResponse.StatusCode == System.Net.HttpStatusCode.MethodNotAllowed) {

                    string message = string.Format( ResourceStrings.T("IDS_SERVEREXPLORER_COULD_NOT_FIND_REPORT_MANAGER"),
                                                            typeof(EnterpriseReportManager).Name);
                    string title = ResourceStrings.T("IDS_SERVEREXPLORER_ROOT");
                    MessageBox.Show(message, title);
                    return nodes;
                } else {
                    throw;
                }
            }
            
            if (res.ErrorInfo != null) {
                // COM errors throw nothing: a logon failure shows a message box, and the returned
                // URIs are still listed afterwards. Any other error type becomes an Exception that
                // carries the server's message.
                if (res.ExceptionTypeName == typeof(System.Runtime.InteropServices.COMException).FullName) {
                    if (String.Equals(res.ErrorInfo.ErrorMsg, EnterpriseReportManager.ENTERPRISELOGONMETHOD)) {
                        string message = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGON_FAILED");
                        string title = ResourceStrings.T("IDS_SERVEREXPLORER_ROOT");
                        MessageBox.Show(message, title);
                    } else if(String.Equals(res.ErrorInfo.ErrorMsg, EnterpriseReportManager.ERRINFO_ENTERPRISECLIENTNOTINSTALLED)){
                    }
                }
                else {
                    throw new Exception(res.ErrorInfo.ErrorMsg);
                }
            }
            EnterpriseReport erptInfo = null;
            Node node = null;
            string reportUri = null;
            int cnt = res.ReportUris.Count;
            int added = 0;
            nodes = new Node[cnt];
            for (int i = 0; i < cnt; i++) {
                reportUri = (string)res.ReportUris[i];
                erptInfo = EnterpriseReport.FromUri(reportUri);
                // Each child takes the response's extra data, which a child folder later sends
                // with its own request.
                erptInfo.SetExtraData(res.ExtraData);

                // An object type that is neither folder nor report adds no node.
                node = null;
                switch(erptInfo.ObjectType) {
                case EnumEnterpriseObjectType.Folder:
                    node = new EnterpriseFolderNode(erptInfo);
                    break;
                case EnumEnterpriseObjectType.Report:
                    node = new EnterpriseReportNode(erptInfo);
                    break;
                }
                if (node != null) nodes[added++] = node;
            }
            // Skipped objects leave the array partly filled, so it is trimmed: 5 URIs with 1
            // skipped give added = 4 and a 4-element result.
            if (added < cnt) {
                Node[] found = new Node[added];
                Array.Copy(nodes, found, added);
                nodes = found;
            }
        }
        catch (Exception ) {
            throw;
        }
        return nodes;
    }

    public override object GetBrowseComponent() {
        return null;
    }

    public override ContextMenuItem[] GetContextMenuItems() {
        return null;
    }

    public virtual void GetObjectData(SerializationInfo info, StreamingContext context){
        // Writes the folder's report data, which the serialization constructor reads back through
        // new EnterpriseReport(info, context).
        FolderInfo.GetObjectData(info, context);
    }

}
}
