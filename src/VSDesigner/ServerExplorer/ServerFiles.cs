/*
 * Server Explorer nodes that browse report files on a machine through the server file report
 * manager web service. A folder node sends its URI and extra data to the service and turns each
 * returned URI into a folder node or a report node, copying the response's extra data into each
 * child. ServerFilesNode is the root, with a fixed label and icon. Report nodes are leaves that
 * can be dragged onto a designer. Each node keeps its state in a ServerFileReport, created lazily,
 * which also serves as its serialized form.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using System.Net;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.Shared;			// for ServerFileReport
using AlraLios.Web.Services;
using System.Runtime.Serialization;

namespace AlraLios.VSDesigner.ServerExplorer
{
	#region ServerFileFolderNode

	[Serializable, UserContext("serveritem", "crystalservices")]
	public class ServerFileFolderNode : Node, ISerializable
	{
		/// <summary>
		/// Virtual directory of the web services on the target machine; also shown to the user when
		/// the service cannot be reached.
		/// </summary>
		protected static readonly string		CRYSTAL_WEBSERVICES_DIR = "/FenraBexWebServices2005";
		protected static readonly string		REPORT_MGR_PATH = CRYSTAL_WEBSERVICES_DIR+"/serverfilereportmanager.asmx";

		protected Image						m_icon = null;
		protected ServerFileReport			m_folderInfo = null;

		// This default constructor should ONLY be used by subclasses.
		protected ServerFileFolderNode() 
		{
			Init();
		}

		/// <summary>
		/// Wraps an entry already returned by the service, so this node can list its children by
		/// sending that entry's URI.
		/// </summary>
		public ServerFileFolderNode(ServerFileReport folder)
		{
			Init();
			FolderInfo = folder;
		}
		/// <summary>
		/// Deserialization constructor that rebuilds the folder entry from the data written by
		/// GetObjectData.
		/// </summary>
		public ServerFileFolderNode (SerializationInfo info,StreamingContext context)
		{
			Init();
			FolderInfo = new ServerFileReport(info,context);
		}
 
		/// <summary>
		/// Called from every constructor before FolderInfo is set. Overrides may set the icon and
		/// label but must not depend on the folder entry.
		/// </summary>
		protected virtual void Init()
		{
			m_icon = new Icon(this.GetType(),"filefolder.ico").ToBitmap();
		}

		public override Image Icon
		{
			get
			{
				return m_icon;
			}
		}
		/// <summary>
		/// Shows only the last segment of ReportPath. Assignments are ignored because the label is
		/// always derived from the path.
		/// </summary>
		public override string Label
		{
			get
			{
				return Path.GetFileName(FolderInfo.ReportPath);
			}
			set
			{
			}
		}
		/// <summary>
		/// Created on first read when none was supplied, so the getter never returns null.
		/// </summary>
		public ServerFileReport FolderInfo
		{
			get
			{
				if (m_folderInfo == null)
				{
					m_folderInfo = new ServerFileReport();
				}
				return m_folderInfo;
			}
			set
			{
				m_folderInfo = value;
			}
		}
		/// <summary>
		/// Two folder nodes are equal when their folder entries are equal. A ServerFilesNode is a
		/// subclass, so it can compare equal to a folder node.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServerFileFolderNode node = obj as ServerFileFolderNode;
			if (node == null)
			{
				return false;
			}
 
			return FolderInfo.Equals(node.FolderInfo);
		}

		/// <summary>
		/// Only distinguishes identical from different: it returns 0 for an equal node and -1
		/// otherwise, with no ordering.
		/// </summary>
		public override int CompareUnique(Node node)
		{
			if (Equals(node))
			{
				return 0;
			}
			return -1;
		}

		/// <summary>
		/// Asks the report manager service for this folder's children and returns one node per
		/// returned URI. If the service is missing or misconfigured, it shows a message box and
		/// returns null.
		/// </summary>
		public override Node[] CreateChildren() 
		{
			Node[] nodes = null;

			try
			{
				ServerFileReportManagerProxy reportManager = new ServerFileReportManagerProxy();
				reportManager.Url = Utils.MakeMachineUrl(GetNodeSite().GetMachineName(),REPORT_MGR_PATH);

				ReportManagerResponse response = null;
				ReportManagerRequest request = new ReportManagerRequest();

				// The parent URI tells the service which folder to list, and the extra data
				// travels with it.
				request.ParentUri = FolderInfo.ToUri();

				request.ExtraData = FolderInfo.GetExtraData();

				try
				{
					response = reportManager.ListChildObjects(request);
				}
				catch (WebException e)
				{
					// A 405 protocol error means the URL did not reach a working report manager,
					// so the user is told and no children are shown. Any other web error is
					// rethrown.
					HttpWebResponse resp = e.Response as HttpWebResponse;
					if (e.Status == WebExceptionStatus.ProtocolError && resp != null &&  
						resp.StatusCode == HttpStatusCode.MethodNotAllowed)
					{
						string sMsg = string.Format (VSShellSys.GetString("IDS_SERVEREXPLORER_COULD_NOT_FIND_REPORT_MANAGER"),typeof(ServerFileReportManager).Name); 
						string sCaption = VSShellSys.GetString("IDS_SERVEREXPLORER_ROOT");
						MessageBox.Show (sMsg,sCaption);
						return nodes;
					}
					else
					{
						throw;
					}
				} 
				catch (InvalidOperationException)
				{
					// Points the user at the web services directory on the target machine; the
					// message text asks them to check for ASP.NET 2.
					string sMsg = string.Format (VSShellSys.GetString("IDS_SERVEREXPLORER_CHECKFORASPNET2"),
																							Utils.MakeMachineUrl(GetNodeSite().GetMachineName(), CRYSTAL_WEBSERVICES_DIR));
					string sCaption = VSShellSys.GetString("IDS_SERVEREXPLORER_ROOT");
					MessageBox.Show (sMsg,sCaption);
					return nodes;
				}

				ServerFileReport childEntry = null;
				string sChildUri = null;
				Node node = null;

				int nLength = response.ReportUris.Count;
				// Sized to the number of returned URIs, so each index i holds the node for
				// ReportUris[i].
				nodes = new Node[nLength];
				for (int i = 0 ; i < nLength ; i++)
				{
					sChildUri = (string)response.ReportUris[i];
					childEntry = ServerFileReport.FromUri(sChildUri);

					// Copies the extra data from the response into each child, so that child sends
					// it again when it lists its own children.
					childEntry.SetExtraData(response.ExtraData);			// pass ExtraData from parent to child

					switch (childEntry.ObjectType)
					{
						case EnumServerFileType.serverFilesFolder:

							node = new ServerFileFolderNode(childEntry);
							break;

						case EnumServerFileType.raltaNix:

							node = new ServerFileReportNode(childEntry);
							break;
					}

					nodes[i] = node;
				}
			}
			catch
			{
				throw;
			}

			return nodes;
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
		/// Writes only the folder entry, which is exactly what the deserialization constructor
		/// reads back.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
		[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
		[PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
		public virtual void GetObjectData (SerializationInfo info,StreamingContext context)
		{
			FolderInfo.GetObjectData(info,context);
		}
	}

	#endregion


	#region ServerFilesNode

	[Serializable, UserContext("serveritem", "crystalservices")]
	public class ServerFilesNode : ServerFileFolderNode
	{
		/// <summary>
		/// Holds the root's display text, which Init fills from a resource string.
		/// </summary>
		protected string m_sLabel = string.Empty;

		/// <summary>
		/// The protected base constructor runs the overridden Init, which sets the icon and label.
		/// FolderInfo is left to its lazily created default.
		/// </summary>
		public ServerFilesNode()
		{
		}

		public ServerFilesNode (SerializationInfo info,StreamingContext context)
			: base (info,context) 
		{
		}

		/// <summary>
		/// The base Init loads the folder icon first, and this override then replaces it with the
		/// server-files icon.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			m_icon = new Icon(this.GetType(),"serverfiles.ico").ToBitmap();
			Label = VSShellSys.GetString("IDS_SERVEREXPLORER_SERVERFILES_WHIDBEY");
		}

		/// <summary>
		/// Unlike the base class, the label is stored rather than derived from a path, because the
		/// root has no report path of its own.
		/// </summary>
		public override string Label 
		{
			get
			{
				return m_sLabel;
			}
			set
			{
				m_sLabel = value;
			}
		}

		public override ContextMenuItem[] GetContextMenuItems()
		{
			return null;
		}

		[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
		[SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
		[PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
		public override void GetObjectData (SerializationInfo info,StreamingContext context)
		{
			base.GetObjectData(info,context);
		}
	}

	#endregion

	
	#region ServerFileReportNode

	/// <summary>
	/// Leaf node for a single report file; dragging it hands its ServerFileReport to the designer.
	/// </summary>
	[Serializable, UserContext("serveritem", "crystalservices")]
	public class ServerFileReportNode : Node, ISerializable
	{
		protected Image                       m_icon = null;
		protected ServerFileReport                 m_servFileRpt = null;

		public ServerFileReportNode(ServerFileReport rpt)
		{
			Init();
			ServerFileReport = rpt;
		}

		public ServerFileReportNode (SerializationInfo info,StreamingContext context)
		{
			Init();
			ServerFileReport = new ServerFileReport(info,context);
		}

		/// <summary>
		/// Non-virtual, unlike the folder node's Init; it only loads the report icon.
		/// </summary>
		protected void Init()
		{
			m_icon = new Icon(this.GetType(),"report.ico").ToBitmap();
		}


		public override Image Icon
		{
			get
			{
				return m_icon;
			}
		}
		public override string Label
		{
			get
			{
				return Path.GetFileName(ServerFileReport.ReportPath);
			}
			set
			{
			}
		}
		public ServerFileReport ServerFileReport
		{
			get
			{
				if (m_servFileRpt == null)
				{
					m_servFileRpt = new ServerFileReport();
				}
				return m_servFileRpt;
			}
			set
			{
				m_servFileRpt = value;
			}
		}

		/// <summary>
		/// Orders report nodes by file name, ignoring case.
		/// </summary>
		public override int CompareUnique (Node node)
		{
			return String.Compare (this.Label,node.Label,true);
		}

		/// <summary>
		/// A report has no children. Expanding it instead schedules a refresh of the parent's site
		/// on another thread and returns null.
		/// </summary>
		public override Node[] CreateChildren()
		{
            INodeSite	nodeSite = GetNodeSite();
			Node		parentNode = nodeSite.GetParentNode();
			INodeSite	parentNodeSite = parentNode.GetNodeSite();

			RefreshParentThread refresh = new RefreshParentThread(parentNodeSite);
			refresh.Start();	// child calls RefreshNode (which calls CreateChildren) to populate its child 
								// entries. Since we need to refresh the scope pane for this child node and
								// also update its (new) child entries in the child-node list pane, we must
								// refresh the child node only AFTER we've returned from RefreshNode.
								// So start a worker thread which will refresh the child node once we've
								// returned from here. 

			return null;
		}

		/// <summary>
		/// Holds the parent's site and refreshes it from a separate thread.
		/// </summary>
		protected class RefreshParentThread
		{
			protected Thread				m_thread = null;
			protected INodeSite			m_parentNodeSite = null;

			public RefreshParentThread (INodeSite parentNodeSite)
			{
				m_parentNodeSite = parentNodeSite;
				m_thread = new Thread (new ThreadStart(this.Run));
			}

			public void Start()
			{
				m_thread.Start();
			}

			protected void Run()
			{
				// Waiting first stops the new refresh from overlapping the refresh that called
				// CreateChildren.
				m_parentNodeSite.WaitForRefreshCompletion();
				m_parentNodeSite.StartRefresh();
			}
		}

		/// <summary>
		/// Returns a one-element array containing the report entry, cast to IComponent for the
		/// designer host.
		/// </summary>
		public override IComponent[] CreateDragComponents(IDesignerHost host)
		{
			return new IComponent[1] { (IComponent)GetBrowseComponent() };
		}

		public override object GetBrowseComponent()
		{
			return ServerFileReport;
		}

		public override ContextMenuItem[] GetContextMenuItems()
		{
			return null;
		}

		public override bool HasDragComponents()
		{
			return true;
		}
		
		/// <summary>
		/// Marked as a leaf, so CreateChildren is reached only when the node is expanded or
		/// refreshed.
		/// </summary>
		public override bool IsAlwaysLeaf()
		{
			return true;
		}

		public override void OnDoubleClick()
		{
		}

		/// <summary>
		/// Serializes the report entry, matching the deserialization constructor.
		/// </summary>
		[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")]
		[SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
		[PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
		public virtual void GetObjectData (SerializationInfo info,StreamingContext context)
		{
			ServerFileReport.GetObjectData(info,context);
		}
	}

	#endregion	// ServerFileReportNode

}
