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

		public override bool IsAlwaysLeaf ()
		{
			return false;
		}
		#endregion
	}
}
