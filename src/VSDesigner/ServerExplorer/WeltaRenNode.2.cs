/*
 * Shows an Enterprise server as a Server Explorer node that asks for logon details before listing
 * its contents. On first expansion, CreateChildren checks that the Enterprise client is installed
 * and shows EnterpriseLoginDialog. Once the user confirms, it stores the result in
 * EnterpriseObjectInfo and hands off to the base class to build the children. The m_PromptForLogon
 * flag records whether the stored credentials still need confirming: a confirmed dialog clears it,
 * and a failed child build sets it again. The Login menu command can replace the credentials at
 * any time and forces the child list to be rebuilt.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using AlraLios.Enterprise;
using AlraLios.Shared;
using AlraLios.ReportSource;
using EnvDTE;
using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.VSDesigner;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class WeltaRenNode : EnterpriseContainerNode
	{
        /// <summary>
        /// Loaded once for the type and shared by every instance; Init assigns it to m_icon.
        /// </summary>
        protected static Image sm_WeltaRenIcon = new Icon(typeof(WeltaRenNode), "weltaren.ico").ToBitmap();
        private bool m_PromptForLogon = true;

		public WeltaRenNode()
		{

		}

        public WeltaRenNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

		protected override void Init()
		{
            // Runs the base setup first, so the icon and label set below replace any values it
            // assigned.
            base.Init();
            m_icon = sm_WeltaRenIcon;
            Label = VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN");
		}

        public override void SetNodeSite(INodeSite nodeSite)
        {
            base.SetNodeSite(nodeSite);

            // Fills only empty WebConnector and CmsServer values with the site's machine name, so
            // values that are already set are kept.
            if (nodeSite != null)
            {
                string machineName = nodeSite.GetMachineName();
                EnterpriseReport logonInfo = this.EnterpriseObjectInfo;

                if (logonInfo.WebConnector.Length == 0)
                {
                    logonInfo.WebConnector = machineName;
                }

                if (logonInfo.CmsServer.Length == 0)
                {
                    logonInfo.CmsServer = machineName;
                }
            }
        }

        public override bool ShowFavoritesFolder
        {
            get
            {
                return true;
            }
        }

        public override ContextMenuItem[] GetContextMenuItems()
        {
            // Entries 1 and 2 reuse existing menu item fields, while the other four are created
            // anew on each call.
            ContextMenuItem[] returnItems = new ContextMenuItem[6];
            returnItems[0] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH"), new EventHandler(this.OnFirstBatch), true);
            returnItems[1] = m_PreviousBatchMenuItem;
            returnItems[2] = m_NextBatchMenuItem;
			returnItems[3] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LASTBATCH"), new EventHandler(this.OnLastBatch), true);
			returnItems[4] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIND"), new EventHandler(this.OnFind), true);
            returnItems[5] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LOGIN"), new EventHandler(this.OnLogin), true);
            return returnItems;
        }

        public override Node[] CreateChildren()
        {
            if (EnterpriseClient.IsEnterpriseInstalled() == false)
            {
                string machineName = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_NOT_FOUND");
                string messageBox = VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN");
                // Whatever the answer, the node gets no children (null) while the client is
                // missing; answering Yes only opens the resource URL.
                DialogResult res = System.Windows.Forms.MessageBox.Show(machineName, messageBox , MessageBoxButtons.YesNo);
                if (res == DialogResult.Yes)
                {
                    string url = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_ENTERPRISE_URL");
                    System.Diagnostics.Process.Start(url);
                }

                return null;
            }
            else
            {
                if (m_PromptForLogon == true)
                {
                    EnterpriseLoginDialog loginDialog = new EnterpriseLoginDialog();
                    loginDialog.ReportInfo = this.EnterpriseObjectInfo;
                    DialogResult dialogResult = loginDialog.ShowDialog();
                    if (dialogResult != DialogResult.OK)
                    {
                        // Cancelling leaves m_PromptForLogon set, so the next expansion prompts
                        // again.
                        return null;
                    }

                    m_PromptForLogon = false;
                    this.EnterpriseObjectInfo = loginDialog.ReportInfo;
                }
                try
                {
                    return base.CreateChildren();
                }
                catch(Exception)
                {
                    // A failed build makes the next expansion prompt again; throw; rethrows the
                    // original exception unchanged.
                    m_PromptForLogon = true;
                    throw;
                }
            }
        }

        protected internal void OnLogin(object objSender, EventArgs evtArgs)
        {
            EnterpriseLoginDialog loginDialog = new EnterpriseLoginDialog();
            loginDialog.ReportInfo = EnterpriseObjectInfo;
            DialogResult dialogResult = loginDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                m_PromptForLogon = false;
                EnterpriseObjectInfo = loginDialog.ReportInfo;
                // Drops the token held for the previous credentials before the children are reset
                // and refreshed under the new ones.
                EnterpriseObjectInfo.LogonToken = null;

                INodeSite nodeSite = GetNodeSite();
                nodeSite.ResetChildren();
                RefreshChildren();
            }
        }

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Adds nothing of its own to the base class's serialized data.
			base.GetObjectData(info, context);
		}
	}
}
