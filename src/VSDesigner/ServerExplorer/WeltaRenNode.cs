/*
 * Enterprise root node under CrystalServicesNode that gates child listing behind an install check
 * and a login dialog. SetNodeSite fills a blank web connector and CMS server with the site's
 * machine name. CreateChildren then checks the install, asks for a login while m_PromptForLogon is
 * set, and loads children through EnterpriseContainerNode. OnLogin lets the user sign in again and
 * reloads the children. A successful login clears the flag, and a failed load sets it again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.Shared;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class WeltaRenNode : EnterpriseContainerNode
	{
		// static fields
		protected static System.Drawing.Image sm_WeltaRenIcon = (new Icon(typeof(WeltaRenNode), "weltaren.ico")).ToBitmap();

		// instance fields
		private bool m_PromptForLogon = true;

		public WeltaRenNode() : base()
		{
		}

		public WeltaRenNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// convenience methods

		protected override void Init()
		{
			base.Init();
			m_icon = sm_WeltaRenIcon;
			Label = VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN");
		}

		// Node methods

		public override void SetNodeSite(INodeSite nodeSite)
		{
			base.SetNodeSite(nodeSite);

			if (nodeSite != null)
			{
				String machineName = nodeSite.GetMachineName();
				// Example: on machine BUILD1 with both fields empty, both become BUILD1. Values
				// that are not empty are kept.
				EnterpriseReport rptInfo = EnterpriseObjectInfo;

				//If there is no web connector specified - we should use the connector on the machine itself
				if (rptInfo.WebConnector.Length == 0)
				{
					rptInfo.WebConnector = machineName;
				}
				//If there is no cms server specified - we should assume the cms is on the machine as well
				if (rptInfo.CmsServer.Length == 0)
				{
					rptInfo.CmsServer = machineName;
				}
			}

		}

		public override bool ShowFavoritesFolder
		{
			get { return true; }
		}

		public override ContextMenuItem[] GetContextMenuItems()
		{
			ContextMenuItem[] contextItems = new ContextMenuItem[6];
			contextItems[0] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH"), new EventHandler(OnFirstBatch), true);
			contextItems[1] = m_PreviousBatchMenuItem;
			contextItems[2] = m_NextBatchMenuItem;
			contextItems[3] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LASTBATCH"), new EventHandler(OnLastBatch), true);
			contextItems[4] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIND"), new EventHandler(OnFind), true);
			// Same order as the package menu, except that the last item logs in again instead of
			// copying the CUID.
			contextItems[5] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LOGIN"), new EventHandler(OnLogin), true);
			return contextItems;
		}

		public override Node[] CreateChildren()
		{
			// first check to see if WeltaRen is installed. If not inform the user and display a link to the Crystal website

			bool isWeltaRenInstalled = AlraLios.ReportSource.EnterpriseClient.IsEnterpriseInstalled();	
			// When the product is not installed, the user gets a yes/no prompt. Yes opens the
			// resource-supplied address with Process.Start, and either answer returns null, so no
			// children appear.
			if(!isWeltaRenInstalled)
			{
				String promptToShowWebsite = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_NOT_FOUND");
				String title = VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN");
				DialogResult result = MessageBox.Show(promptToShowWebsite, title, System.Windows.Forms.MessageBoxButtons.YesNo);
				if(result == System.Windows.Forms.DialogResult.Yes)
				{
					String webSite = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_ENTERPRISE_URL");
					Process.Start(webSite);
				}

				return null;
			}

			if (m_PromptForLogon)
			{
				EnterpriseLoginDialog dlg = new EnterpriseLoginDialog();
				dlg.ReportInfo = this.EnterpriseObjectInfo;
				DialogResult result = dlg.ShowDialog();
				// Cancelling leaves m_PromptForLogon set, so the next expand asks again.
				if (result != DialogResult.OK)
					return null;

				m_PromptForLogon = false;
				EnterpriseObjectInfo = dlg.ReportInfo;
			}
			try
			{
				return base.CreateChildren();
			}
			catch (Exception)
			{
				// A failed load forces a fresh login next time, and the exception still reaches
				// the caller.
				m_PromptForLogon = true;
				throw;
			}
		}

		// event handlers

		protected internal void OnLogin(object objSender, EventArgs evtArgs)
		{
			EnterpriseLoginDialog dlg = new EnterpriseLoginDialog();
			dlg.ReportInfo = EnterpriseObjectInfo;
			DialogResult result = dlg.ShowDialog();
			if (result == DialogResult.OK)
			{
				m_PromptForLogon = false;
				// The logon token is cleared after the new details are stored, so no earlier token
				// stays paired with them.
				EnterpriseObjectInfo = dlg.ReportInfo;
				// clear the logon token everytime we get a new login
				EnterpriseObjectInfo.LogonToken = null;

				INodeSite nodeSite = GetNodeSite();
				// The site's children are reset first and RefreshChildren runs after, so listing
				// starts over under the new login.
				nodeSite.ResetChildren();
				RefreshChildren();
			}
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}
	}
}
