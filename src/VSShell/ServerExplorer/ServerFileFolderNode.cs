/*
 * Server Explorer folder node that lists reports and folders from a server-file report-manager web
 * service on the node's machine. Its ServerFileReport gives the folder's location. CreateChildren
 * sends that location to the service and wraps each returned URI as a child ServerFileFolderNode
 * or ServerFileReportNode, so deeper folders load on expansion. The node serializes through its
 * ServerFileReport, which the serialization constructor reads back.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.IO;
using AlraLios.Shared;
using AlraLios.Web.Services;
using System.Windows.Forms;

using Microsoft.VSDesigner.ServerExplorer;

namespace AlraLios.VSShell.ServerExplorer{

[Serializable()]
[UserContextAttribute("serveritem", "crystalservices")]
public class ServerFileFolderNode : Node, ISerializable{
    
    protected static readonly string REPORT_MGR_PATH = "/raltanixwebformviewer2/serverfilereportmanager.asmx";

    protected Image m_icon = null;
    protected ServerFileReport m_folderInfo = null;

    protected ServerFileFolderNode(){
        Init();
    }

    public ServerFileFolderNode(ServerFileReport folder){
        Init();
        this.FolderInfo = folder;
    }

    public ServerFileFolderNode(SerializationInfo info, StreamingContext context) {
        // store off serialized report document
        Init();
        this.FolderInfo = new ServerFileReport(info, context);
    }

	protected virtual void Init(){
        m_icon = new System.Drawing.Icon( this.GetType(), "filefolder.ico").ToBitmap();
    }

    public override System.Drawing.Image Icon {
        get{ return m_icon;}
    }

    public override String Label{
        get
        {
        	// The label is the last path segment; for example, "C:\Reports\Sales" gives "Sales".
        	// The setter ignores assigned values, so renaming has no effect.
        	return Path.GetFileName(FolderInfo.ReportPath);
        }
        set{
        }
    }

    public ServerFileReport FolderInfo{
        get{
            // Created lazily so that Label, Equals and CreateChildren never see a null folder.
            if (m_folderInfo == null) m_folderInfo = new ServerFileReport();
            return m_folderInfo;}
        set {m_folderInfo = value;}
    }

    public override bool Equals(Object obj){
        ServerFileFolderNode node = obj as ServerFileFolderNode;
        if (node == null) return false;
        return this.FolderInfo.Equals(node.FolderInfo);
    }

    public override int CompareUnique(Node node){
        // The same folder gives 0 and anything else gives -1; there is no ordering between
        // different folders.
        if (Equals(node)) return 0;
        return -1;
    }

    public override Node[] CreateChildren() {
        Node[] nodes = null;
        try{
            ServerFileReportManagerProxy proxy = new ServerFileReportManagerProxy();
            // The service URL combines the machine of the hosting node with the fixed service
            // path.
            proxy.Url = Utils.MakeMachineUrl(GetNodeSite().GetMachineName(), REPORT_MGR_PATH);            
            ReportManagerResponse res = null;

            ReportManagerRequest req = new ReportManagerRequest();
            req.ParentUri = FolderInfo.ToUri();
            req.ExtraData = FolderInfo.GetExtraData();

            try {
                res = proxy.ListChildObjects(req);
            } catch (System.Net.WebException exp) {
                System.Net.HttpWebResponse httpResponse = exp.Response as System.Net.HttpWebResponse;
                // A 405 Method Not Allowed response shows a message box that names the service
                // type, and the method returns null. Other web errors propagate.
                if (exp.Status == System.Net.WebExceptionStatus.ProtocolError
                    && httpResponse != null 
                    && httpResponse.StatusCode == System.Net.HttpStatusCode.MethodNotAllowed) {

                    string message = string.Format( ResourceStrings.T("IDS_SERVEREXPLORER_COULD_NOT_FIND_REPORT_MANAGER"),
                                                            typeof(ServerFileReportManager).Name);
                    string title = ResourceStrings.T("IDS_SERVEREXPLORER_ROOT");
                    MessageBox.Show(message, title);
                    return nodes;
                } else {
                    throw;
                }
            }

            ServerFileReport erptInfo = null;
            string reportUri = null;
            Node node = null;
            int cnt = res.ReportUris.Count;
            // The result has one slot per returned URI, in the order the service sent them.
            nodes = new Node[cnt];
            for (int i = 0; i < cnt; i++) {
                reportUri = (string)res.ReportUris[i];
                erptInfo = ServerFileReport.FromUri(reportUri);
                // Each child takes the response's extra data, which a child folder sends with its
                // own request.
                erptInfo.SetExtraData(res.ExtraData);

                switch(erptInfo.ObjectType) {
                case EnumServerFileType.Folder:
                    node = new ServerFileFolderNode(erptInfo);
                    break;
                case EnumServerFileType.Report:
                    node = new ServerFileReportNode(erptInfo);
                    break;
                }
                nodes[i] = node;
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
        // Writes the folder data that the serialization constructor reads back through new
        // ServerFileReport(info, context).
        FolderInfo.GetObjectData(info, context);
    }

}
}
