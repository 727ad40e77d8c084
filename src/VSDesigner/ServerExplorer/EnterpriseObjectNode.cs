/*
 * Base node for single objects on the enterprise server. It keeps the container's child loading
 * and sorts siblings by label, ignoring case. Its only menu item is copy-CUID, and it turns off
 * dragging, browsing and double-click insertion. Subclasses change the icon and the leaf status.
 */
using System;
using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using AlraLios.ReportSource;
using AlraLios.ReportAppServer.Controllers;
using System.Runtime.Serialization;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class EnterpriseObjectNode : EnterpriseContainerNode
	{
		// static fields
		protected static System.Drawing.Image sm_ObjectIcon = (new Icon(typeof(EnterpriseObjectNode), "object.ico")).ToBitmap();

		public EnterpriseObjectNode() : base()
		{
		}

		public EnterpriseObjectNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// convenience methods
		protected override void Init()
		{
			base.Init();
			m_icon = sm_ObjectIcon;
		}

		// Node methods
		public override int CompareUnique(Node node)
		{
			// Case-insensitive, so labels "Sales" and "sales" compare as 0.
			return String.Compare(Label, node.Label, true);
		}

		public override Node[] CreateChildren()
		{
			return base.CreateChildren();
		}

		public override IComponent[] CreateDragComponents(IDesignerHost host)
		{
			return null;
		}

		public override object GetBrowseComponent()
		{
			return null;
		}

		public override ContextMenuItem[] GetContextMenuItems()
		{
			ContextMenuItem[] contextItems = new ContextMenuItem[1];
			// A one-item menu. Subclasses that need more items build their own array.
			contextItems[0] = m_CopyCUIDMenuItem;
			return contextItems;
		}


		public override bool HasDragComponents()
		{
			return false;
		}

		public override bool IsAlwaysLeaf()
		{
			// Leaf status follows the container's IsInstance flag instead of a fixed value.
			return IsInstance;
		}

		public override void OnDoubleClick()
		{
			// do nothing. no support for double-click to insert
		}
	}
}
