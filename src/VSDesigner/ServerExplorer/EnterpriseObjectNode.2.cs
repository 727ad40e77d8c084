using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Resources;

using EnvDTE;

using VSLangProj;

using Microsoft.Win32;

using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;
using Microsoft.VSDesigner.VSDesignerPackage;

using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Designer.Interfaces;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell.Design;
using Microsoft.VisualStudio.TemplateWizard;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.VCProject;
using Microsoft.VisualStudio.VCProjectEngine;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Represent a non-container object in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseObjectNode : EnterpriseContainerNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseObjectNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseObjectNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// Subclasses call this and then overwrite m_icon, so a subclass's own image wins as
			// long as it is set after base.Init.
			base.Init();
			m_icon = sm_ObjectIcon;
		}

		/// <summary>
		/// Compare using the label.
		/// </summary>
		public override int CompareUnique(Node node)
		{
			// The comparison ignores case, so labels such as "Sales" and "SALES" count as the same
			// node. A null label sorts before any other label.
			return String.Compare(Label, node.Label, true);
		}

		/// <summary>
		/// Use the default implementation, which checks for having SubNodeBag.
		/// </summary>
		public override Node[] CreateChildren()
		{
			// This override only delegates. It lets subclasses that do not override CreateChildren
			// keep the base behaviour.
			return base.CreateChildren();
		}

		/// <summary>
		/// By default, do not provide any drag components. Subclass (like a report) should override this.
		/// </summary>
		public override IComponent[] CreateDragComponents(IDesignerHost host)
		{
			// This must stay consistent with HasDragComponents, which returns false here. A
			// subclass that overrides one should override the other.
			return null;
		}

		/// <summary>
		/// By default, do not provide any browse component. May be overridden by subclasses.
		/// </summary>
		public override object GetBrowseComponent()
		{
			return null;
		}

		/// <summary>
		/// Provide only the copy CUID menu item.
		/// </summary>
		public override ContextMenuItem[] GetContextMenuItems()
		{
			// The menu holds exactly one item. Subclasses that need more, such as packages, build
			// and return their own array instead.
			ContextMenuItem[] menuItems;
			menuItems = new ContextMenuItem[1];
			menuItems[0] = m_CopyCUIDMenuItem;
			return menuItems;
		}

		/// <summary>
		/// By default, do not provide any drag components. Subclass (like a report) should override this.
		/// </summary>
		public override bool HasDragComponents()
		{
			return false;
		}

		/// <summary>
		/// Makes this node a leaf when it is an instance. Subclasses can override.
		/// </summary>
		public override bool IsAlwaysLeaf()
		{
			// Instances can never be expanded. Non-instances fall back to the base decision about
			// children.
			return IsInstance;
		}

		/// <summary>
		/// Handle double-click by doing nothing by default, and never activating.
		/// Subclasses should override this method.
		/// </summary>
		public override void OnDoubleClick()
		{
		}

		/// <summary>
		/// Image for a WeltaRen object node.
		/// </summary>
		protected static Image sm_ObjectIcon = (new Icon(typeof(EnterpriseObjectNode), "object.ico")).ToBitmap();
	}
}
