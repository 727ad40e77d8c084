/*
 * A report node whose children are the report's groups rather than directory items. The groups are
 * read from the rowset controller of its report document's client document. Each child is a
 * totaller node that shares this node's ReportDocument. It never reports itself as a leaf,
 * whatever its directory item says.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using System.Drawing;
using System.ComponentModel.Design;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;

using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Design;
using AlraLios.Shared;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Summary description for ReportAppServerReportNode.
	/// </summary>
	/// 
	[
	Serializable,
	UserContext("serveritem", "crystalservices")
	]
	public class ReportAppServerReportNode : ReportAppServerObjectNode
	{
		#region members
		protected static Image sm_ReportIcon = new System.Drawing.Icon(typeof(ReportAppServerReportNode), "report.ico").ToBitmap();
		#endregion

		#region Constructors
		public ReportAppServerReportNode() {}
		public ReportAppServerReportNode(SerializationInfo info, StreamingContext context) : base(info, context) {}
		#endregion

		#region overrides

		protected override void Init()
		{
			base.Init ();
			m_icon = sm_ReportIcon;
		}

		public override Node[] CreateChildren()
		{
			return CreateTotallerChildren();
		}

		/// <summary>The report's group tree: a totaller node for each group at the top.</summary>
		protected Node[] CreateTotallerChildren()
		{
			AlraLios.ReportAppServer.DataDefModel.ISCRTotallerNodes groups =
				ReportDocument.ReportClientDocument.RowsetController.GetSubTotallerNodes(new AlraLios.ReportAppServer.DataDefModel.GroupPathClass());
			if (groups == null)
				return null;

			Node[] nodes = new Node[groups.Count];
			for (int i = 0; i < groups.Count; ++i)
			{
				ReportAppServerTotallerNode node = new ReportAppServerTotallerNode();
				node.ReportDocument = ReportDocument;
				node.TotallerNode = groups[i];
				nodes[i] = node;
			}
			return nodes;
		}

		public override bool IsAlwaysLeaf ()
		{
			return false;
		}
		#endregion
	}
}
