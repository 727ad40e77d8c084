/*
 * A Server Explorer folder node with its own icon, its own label and a single Login context-menu
 * command. When the node is sited, empty WebConnector and ApsServer values are set to the site's
 * machine name. Login edits FolderInfo in a dialog and, on OK, refreshes the node and then expands
 * it.
 */
namespace AlraLios.VSShell.ServerExplorer {
    using System;
    using System.Drawing;
    using Microsoft.VSDesigner.ServerExplorer;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Windows.Forms;

    [Serializable]
    [UserContext ("serveritem", "crystalservices")]
    public class WeltaRenNode : EnterpriseFolderNode {

        public WeltaRenNode () {
        }

        /// <summary>
        /// Deserialization constructor, which leaves all restoring of state to the base class.
        /// </summary>
        public WeltaRenNode (SerializationInfo info, StreamingContext context) : base (info, context) {
        }

        protected override void Init () {

            base.Init();
            // Icon(Type, string) reads the embedded resource scoped to this type's namespace, and
            // the node keeps a bitmap copy of it.
            m_icon = new Icon (GetType (), "weltaren.ico").ToBitmap();
            Label = ResourceStrings.T ("IDS_SERVEREXPLORER_WELTAREN");
        }

        public override void SetNodeSite (INodeSite nodeSite) {
            base.SetNodeSite (nodeSite);

            // With a null site, only the base call runs.
            if (nodeSite != null) {
                string machine = nodeSite.GetMachineName ();
                AlraLios.Shared.EnterpriseReport folderInfo = FolderInfo;
                if (folderInfo.WebConnector.Length == 0)
                    folderInfo.WebConnector = machine;
                if (folderInfo.ApsServer.Length == 0)
                    folderInfo.ApsServer = machine;
            }
        }

        public override ContextMenuItem[] GetContextMenuItems () {

            ContextMenuItem[] result = new ContextMenuItem[1];
            result [0] = new ContextMenuItem (ResourceStrings.T ("IDS_SERVEREXPLORER_WELTAREN_LOGIN"), new EventHandler (OnLogin));
            return result;
        }

        protected void OnLogin (object objSender, EventArgs evtArgs) {
            EnterpriseLoginDialog dlg = new EnterpriseLoginDialog ();
            dlg.ReportInfo = FolderInfo;
            // Cancel or any other result leaves FolderInfo and the tree unchanged.
            DialogResult result = dlg.ShowDialog ();
            if (result == DialogResult.OK) {
                FolderInfo = dlg.ReportInfo;
                INodeSite nodeSite = GetNodeSite ();
                nodeSite.StartRefresh ();
                // Blocking here makes Expand run only after the refresh has finished.
                nodeSite.WaitForRefreshCompletion ();
                nodeSite.Expand ();
            }
        }

        public override void GetObjectData (SerializationInfo info, StreamingContext context) {
            base.GetObjectData (info, context);            
        }
    }
}
