/*
 * Builds Server Explorer tree nodes for report files and a helper that forms an http URL from a
 * machine name and a path. A report node wraps a ServerFileReport, takes its label from the
 * report's file name, and can be dragged onto a designer as that report object. It serializes by
 * passing the SerializationInfo straight to the report. Expanding a report node creates no
 * children; instead it starts a background thread that waits for the parent's refresh to finish
 * and then refreshes the parent again. The folder node variant swaps in its own icon and a
 * resource-string label.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.VSShell;
using AlraLios.Shared;
using Microsoft.VisualStudio.Designer.Interfaces;

using System.Threading; // for Thread. 

namespace AlraLios.VSShell.ServerExplorer
{
	[ Serializable, UserContext("serveritem", "crystalservices") ]	
	public class ServerFileReportNode : Node, ISerializable
	{
		protected 	System.Drawing.Image 						m_icon = null;
		protected	ServerFileReport							m_servFileRpt = null;

		public ServerFileReportNode(ServerFileReport rpt)
		{
			// Init runs before the report is assigned, so the icon exists even if the assignment
			// or later code fails.
			Init();
			ServerFileReport = rpt;
		}

		/// <summary>
		/// Rebuilds the report from the data that GetObjectData wrote through
		/// ServerFileReport.GetObjectData, so the two paths must keep the same layout.
		/// </summary>
		public ServerFileReportNode(SerializationInfo info, StreamingContext context)
		{
			Init();
			ServerFileReport = new ServerFileReport(info, context);
		}
		
		protected void Init()
		{
			// Icon(Type, string) reads the embedded resource scoped to the namespace of the
			// runtime type, so a subclass looks up the resource in its own namespace.
			m_icon = new System.Drawing.Icon(this.GetType(), "report.ico").ToBitmap();
		}


		public	override System.Drawing.Image			Icon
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
				// Only the file name part of ReportPath is shown, e.g. a path ending in
				// "\Sales.rpt" gives "Sales.rpt"; the setter ignores any value.
				return System.IO.Path.GetFileName(ServerFileReport.ReportPath);
			}
			set // NOOP
			{
			}
		}

		public		ServerFileReport						ServerFileReport
		{
			get
			{
				// Created lazily, so Label, GetBrowseComponent and GetObjectData never see a null
				// report.
				if (m_servFileRpt == null)
					m_servFileRpt = new ServerFileReport();
				return m_servFileRpt;
			}
			set
			{
				m_servFileRpt = value;
			}
		}

		public override int CompareUnique(Node node)
		{
			// Labels that differ only in case compare as 0, i.e. as the same node.
			return string.Compare(this.Label, node.Label, true);  // Ignore case
		}

		/// <summary>
		/// The parent site is resolved on the calling thread before the worker starts; returning
		/// null means this node has no children.
		/// </summary>
		public override Node[] CreateChildren()
		{
			INodeSite nodeSite = GetNodeSite();
			Node parent = nodeSite.GetParentNode();
			INodeSite parentNodeSite = parent.GetNodeSite();
			
			RefreshParentThread refreshParentThread = new RefreshParentThread(parentNodeSite);
			refreshParentThread.Start();			
			return null;
		}
		
		protected class RefreshParentThread
		{
			protected Thread					m_thread = null;
			protected INodeSite					m_parentNodeSite = null;
			
			public RefreshParentThread(INodeSite parentNodeSite)
			{
				m_parentNodeSite = parentNodeSite;
				m_thread = new Thread(new ThreadStart(Run));
			}
			
			public void Start()
			{
				m_thread.Start();
			}
			
			protected void Run()
			{
				// Waiting first makes the new refresh start only after any refresh already running
				// on the parent has completed.
				m_parentNodeSite.WaitForRefreshCompletion();
				m_parentNodeSite.StartRefresh();
			}
		}

		public override IComponent[] CreateDragComponents(IDesignerHost host) 
		{
			IComponent[] comps = new IComponent[1];
			// The cast requires the browse object, a ServerFileReport, to implement IComponent,
			// otherwise an InvalidCastException is thrown.
			comps[0] = (IComponent)GetBrowseComponent();
			return comps;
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

		public override bool IsAlwaysLeaf() 
		{
			return true;
		}

		public override void OnDoubleClick() 
		{
		}	
		
		public virtual	void	GetObjectData(SerializationInfo info, StreamingContext context)
		{
			ServerFileReport.GetObjectData(info, context);
		}
	} 

	[ Serializable, UserContext("serveritem", "crystalservices") ]
	public
	class ServerFilesNode : ServerFileFolderNode
	{
		protected string	m_sLabel = String.Empty;

		public ServerFilesNode() {}
		public ServerFilesNode(SerializationInfo info, StreamingContext context)
			: base (info, context) 
		{
		}

		protected override void Init()
		{
			// The base Init runs first, so the icon and label set here replace whatever it sets.
			base.Init();
			
			m_icon = new System.Drawing.Icon(this.GetType(), "serverfiles.ico").ToBitmap();
			Label = ResourceStrings.T("IDS_SERVEREXPLORER_SERVERFILES");
		}

		/// <summary>
		/// Unlike the report node, this label is stored and can be changed.
		/// </summary>
		public	override	string							Label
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

		public override ContextMenuItem[] GetContextMenuItems() // For now didn't add any context menus
		{
			return null;
		}
		
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}			
	}

	public class	Utils
	{
		public static string	MakeMachineUrl(string sMachineName, string sPath)
		{
			System.UriBuilder builder = new UriBuilder();
			builder.Scheme = Uri.UriSchemeHttp;
			builder.Host = sMachineName;
			builder.Path = sPath;

			string sUrl = builder.ToString();
			return sUrl;
		}
	}
}
