/*
 * Represents a server-side folder in Server Explorer and lists its contents on demand from a
 * report manager web service. Expanding the node builds the service URL from the host machine
 * name, sends the folder's URI and extra data, and turns each returned URI into a folder or report
 * child node. The folder's description lives in a ServerFileReport held by FolderInfo, which is
 * also what gets written on serialization and read back by the deserialization constructor. Errors
 * showing the service is missing are reported in a message box and leave the node without
 * children.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Drawing;
using AlraLios.Shared;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Microsoft.VSDesigner.ServerExplorer;
using System.IO;
using System.Net;
using AlraLios.FenraBex.Design;
using System.Text ;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")]
    public class ServerFileFolderNode : Node, ISerializable 
    {

        /// <summary>
        /// Combined with the machine name by Utils.MakeMachineUrl; REPORT_MGR_PATH therefore
        /// resolves to /FenraBexWebServices2005/serverfilereportmanager.asmx.
        /// </summary>
        protected static readonly string CRYSTAL_WEBSERVICES_DIR = "/FenraBexWebServices2005";
        protected static readonly string REPORT_MGR_PATH = CRYSTAL_WEBSERVICES_DIR + "/serverfilereportmanager.asmx"; 

        protected Image m_icon = null;
        protected ServerFileReport m_folderInfo = null;

        protected ServerFileFolderNode()
        {
            Init();
        }

        public ServerFileFolderNode(ServerFileReport folder)
        {
            Init();
            FolderInfo = folder;
        }

        /// <summary>
        /// Rebuilds FolderInfo from the same SerializationInfo that GetObjectData filled through
        /// FolderInfo.GetObjectData.
        /// </summary>
        public ServerFileFolderNode(SerializationInfo info, StreamingContext context)
        {
            Init();
            FolderInfo = new ServerFileReport(info, context);
        }

        protected virtual void Init()
        {
            // GetType resolves the resource against the runtime type's namespace, so subclasses
            // must also be able to find filefolder.ico before they replace it.
            m_icon = new Icon(GetType(), "filefolder.ico").ToBitmap();
        }

        public override Image Icon
        {
            get { return m_icon; }
        }

        public override string Label
        {
            // Shows only the last path segment; for example, a ReportPath of C:\Reports\Sales
            // gives Sales. Assigned labels are ignored.
            get { return Path.GetFileName(FolderInfo.ReportPath); }
            set { }
        }

        public ServerFileReport FolderInfo
        {
            get 
            {
                // Creates an empty ServerFileReport on first read, so the getter never returns
                // null, even after null was assigned.
                if (m_folderInfo == null)
                {
                    m_folderInfo = new ServerFileReport();
                }
                return m_folderInfo; 
            }
            set { m_folderInfo = value; }
        }

        public override bool Equals(object obj)
        {
            ServerFileFolderNode folderNode = obj as ServerFileFolderNode;
            if (folderNode == null)
                return false;
            return FolderInfo.Equals(folderNode.FolderInfo);
        }

        /// <summary>
        /// Returns 0 only when Equals matches on FolderInfo and -1 otherwise, so it tells sameness,
        /// not sort order.
        /// </summary>
        public override int CompareUnique(Microsoft.VSDesigner.ServerExplorer.Node node)
        {
            if (Equals(node))
                return 0;
            return -1;
        }

        public override Microsoft.VSDesigner.ServerExplorer.Node[] CreateChildren()
        {
            Microsoft.VSDesigner.ServerExplorer.Node[] children = null;

            try 
            {

                ServerFileReportManagerProxy mgr = new ServerFileReportManagerProxy();
                mgr.Url = Utils.MakeMachineUrl(GetNodeSite().GetMachineName(), REPORT_MGR_PATH);

                ReportManagerResponse response = null;
                ReportManagerRequest request = new ReportManagerRequest();
                request.ParentUri = FolderInfo.ToUri();
                request.ExtraData = FolderInfo.GetExtraData();
                try
                {
                    response = mgr.ListChildObjects(request);
                }
                catch (WebException e)
                {
                    HttpWebResponse rsp = e.Response as HttpWebResponse;
                    // Only a protocol error with HTTP 405 is treated as the service being absent;
                    // other web errors propagate to the caller.
                    if (e.Status == WebExceptionStatus.ProtocolError && rsp != null && rsp.StatusCode == HttpStatusCode.MethodNotAllowed)
                    {
                        // The report manager service is not available; tell the user.
                        string sMessage = String.Format(VSShellSys.GetString("IDS_SERVEREXPLORER_COULD_NOT_FIND_REPORT_MANAGER"), (typeof(AlraLios.Web.Services.ServerFileReportManager)).Name);
                        string sCaption = VSShellSys.GetString("IDS_SERVEREXPLORER_ROOT");
                        MessageBox.Show(sMessage, sCaption);
                        return children;
                    }
                    throw;  // rethrow otherwise
                }
                catch (InvalidOperationException)
                {
                    // We could not find the WebServices directory.  Suggest what to do.
                    string sMessage = String.Format(VSShellSys.GetString("IDS_SERVEREXPLORER_CHECKFORASPNET2"),
                        Utils.MakeMachineUrl(GetNodeSite().GetMachineName(), CRYSTAL_WEBSERVICES_DIR));
                    string sCaption = VSShellSys.GetString("IDS_SERVEREXPLORER_ROOT");
                    MessageBox.Show(sMessage, sCaption);
                    // Returns null children after the message, as the 405 branch does.
                    return children;
                }

                ServerFileReport viFolder = null;
                String uri = null;
                Node item = null;

                int count = response.ReportUris.Count;
                children = new Node[count];

                for(int i = 0; i < count;i++)
                {
                    uri = (string) response.ReportUris[i];
                    viFolder = ServerFileReport.FromUri(uri);
                    // Every child receives the extra data of the whole response, not data of its
                    // own.
                    viFolder.SetExtraData(response.ExtraData);
                    // Folder URIs become nested folder nodes, so the tree can be expanded level by
                    // level; report URIs become report nodes.
                    switch (viFolder.ObjectType)
                    {
                        case (EnumServerFileType.FOLDER):
                                        item = new ServerFileFolderNode(viFolder);
                                        break;
                        case (EnumServerFileType.REPORT):
                                        item = new ServerFileReportNode(viFolder);
                                        break;
                    }
                    children[i] = item;
                }
            }
            catch
            {
                throw;
            }

            return children;
        }

        public override object GetBrowseComponent()
        {
            return null;
        }

        public override ContextMenuItem[] GetContextMenuItems()
        {
            return null;
        }

        /// <summary>
        /// Delegates entirely to FolderInfo, so the serialized form is that of the ServerFileReport
        /// alone.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)] 
        [PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")] 
        [PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")] 
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
			FolderInfo.GetObjectData(info, context);
        }
    }
}
