/*
 * Represents a report application server as a Server Explorer node that can be expanded. Init sets
 * the shared icon and a localized label. When a node site is attached, the machine name is
 * replaced with the site's machine while any ":port" suffix is kept. The only context menu command
 * lets the user set a port. Setting it rewrites the address, resets the children, drops the cached
 * connection manager and session, and then refreshes and expands the node.
 */
namespace AlraLios.VSDesigner.ServerExplorer
{
	using System;
	using System.Runtime.Serialization;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text;
	using System.Runtime.InteropServices;
	using AlraLios.ReportAppServer.ReportDefModel;
	using AlraLios.ReportAppServer.Controllers;
	using AlraLios.ReportAppServer.DataDefModel;
	using AlraLios.ReportAppServer.ClientDoc;

	using Microsoft.VSDesigner.ServerExplorer;
	using AlraLios.FenraBex.Design;


	[
	Serializable,
	UserContext("serveritem","crystalservices")
	]
	public class ReportAppServerNode : ReportAppServerContainerNode
	{
		/// <summary>
		/// Shared by all instances; it is built once from an embedded icon resource and converted
		/// to a bitmap.
		/// </summary>
		protected static System.Drawing.Image sm_ReportAppServerIcon = new Icon(typeof(ReportAppServerNode), "serverfiles.ico").ToBitmap();
		protected string m_sLabel = string.Empty;

		public ReportAppServerNode()
		{
		}

		public ReportAppServerNode(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		protected override void Init()
		{
			base.Init ();
			m_icon = sm_ReportAppServerIcon;
			Label = VSShellSys.GetString("IDS_SERVEREXPLORER_SERVERFILES");
		}

		/// <summary>
		/// Revalidate the master machine name according to the vs node site
		/// </summary>
		public override void SetNodeSite(INodeSite nodeSite)
		{
			base.SetNodeSite (nodeSite);

			if (null != nodeSite)
			{
				// Only the host part is replaced: "old:1234" with site machine "host" becomes
				// "host:1234", while "old" becomes plain "host".
				int index = this.MachineName.IndexOf(':');

				if (index < 0)
					this.MachineName = nodeSite.GetMachineName();
				else
					this.MachineName = nodeSite.GetMachineName() + this.MachineName.Substring(index);
			}
		}

		public override string Label
		{
			get
			{
				return m_sLabel;
			}
			set
			{
				m_sLabel =  value;
			}
		}

		public override ContextMenuItem[] GetContextMenuItems()
		{

			// The menu has exactly one entry, and it opens the port dialog.
			ContextMenuItem[] items = new ContextMenuItem[1];
			items[0] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_RAS_PORTSETTING_MENU"), new EventHandler(onPortSetting), true);
			return items;
		}

		public override ISCRDirectoryItems GetChildren(ISCRDirectoryItem parentDirItem)
		{
			ISCRDirectoryItems dirItemRoots = null;
			try
			{
				ISCRConnectionDirManager connDirManager = this.ConnDirManager;

				// Refresh runs before GetRoots on every call, and any exception is rethrown
				// unchanged.
				connDirManager.Refresh(null);
				dirItemRoots = connDirManager.GetRoots();
			}
			catch(Exception)
			{
				throw;
			}

			return dirItemRoots;
		}

		public override bool IsAlwaysLeaf()
		{
			return false;
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
		}

		private void onPortSetting(object sender,EventArgs e)
		{
			// The port is read from the text after the first colon, so "host:1234" preloads 1234;
			// with no colon, the dialog keeps its default.
			int portIndex = MachineName.IndexOf(':');
			PortSettingDialog settingDlg = new PortSettingDialog();
			if(portIndex >= 0) settingDlg.Port = Int32.Parse(MachineName.Substring(portIndex + 1));
			if(settingDlg.ShowDialog() == DialogResult.OK)
			{
				string machineOnly;
				if(portIndex < 0)
					machineOnly = MachineName;
				else
					machineOnly = MachineName.Substring(0,portIndex);
				// Any earlier port is replaced, so "host:1234" with port 5678 becomes "host:5678".
				MachineName = machineOnly + ":" + settingDlg.Port.ToString();
				INodeSite actualNodeSite = GetNodeSite();
				actualNodeSite.ResetChildren();
				// Both cached objects are released (COM references through ReleaseComObject) and
				// cleared once the address changes.
				if(m_ConnDirManager != null)
				{
					if (Marshal.IsComObject(m_ConnDirManager)) Marshal.ReleaseComObject(m_ConnDirManager);
					m_ConnDirManager = null;
				}
				if(m_ReportAppSession != null)
				{
					if (Marshal.IsComObject(m_ReportAppSession)) Marshal.ReleaseComObject(m_ReportAppSession);
					m_ReportAppSession = null;
				}

				this.RefreshChildren();
			}
		}


		protected void RefreshChildren()
		{
			INodeSite actualNodeSite = GetNodeSite();
			// The node is expanded only after the refresh has been waited on.
			actualNodeSite.StartRefresh();
			actualNodeSite.WaitForRefreshCompletion();
			actualNodeSite.Expand();
		}
	}
}
