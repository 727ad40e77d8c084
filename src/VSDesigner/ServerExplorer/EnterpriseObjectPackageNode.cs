/*
 * Object-package node that, unlike other object nodes, can always expand. Its menu offers the
 * container's batch paging and find commands along with copy-CUID.
 */
using System;
using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel.Design;
using System.Drawing;
using AlraLios.ReportSource;
using AlraLios.ReportAppServer.Controllers;
using System.Runtime.Serialization;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class EnterpriseObjectPackageNode : EnterpriseObjectNode
	{
		// static fields
		protected static System.Drawing.Image sm_ObjectPackageIcon = (new Icon(typeof(EnterpriseObjectPackageNode), "ObjectPackage.ico")).ToBitmap();

		public EnterpriseObjectPackageNode() : base()
		{
		}

		public EnterpriseObjectPackageNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// convenience methods
		protected override void Init()
		{
			base.Init();
			m_icon = sm_ObjectPackageIcon;
		}

		// Node methods
		public override ContextMenuItem[] GetContextMenuItems()
		{
			// Fixed order: first batch, previous, next, last batch, find, copy CUID. The first,
			// last and find items are built anew on each call. Previous, next and copy CUID are
			// the container's own item fields, passed through as they are.
			ContextMenuItem[] contextItems = new ContextMenuItem[6];
			contextItems[0] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH"), new EventHandler(OnFirstBatch), true);
			contextItems[1] = m_PreviousBatchMenuItem;
			contextItems[2] = m_NextBatchMenuItem;
			contextItems[3] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LASTBATCH"), new EventHandler(OnLastBatch), true);
			contextItems[4] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIND"), new EventHandler(OnFind), true);
			contextItems[5] = m_CopyCUIDMenuItem;
			return contextItems;
		}

		public override bool IsAlwaysLeaf()
		{
			// Overrides EnterpriseObjectNode's IsInstance-based rule so that the package's
			// children can be listed.
			return false;
		}

	}
}
