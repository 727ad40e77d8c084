using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Data;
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
	/// Represent a an Object Package in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseObjectPackageNode : EnterpriseObjectNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseObjectPackageNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseObjectPackageNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// This also runs for deserialized nodes, so the package icon is reassigned here.
			base.Init();
			m_icon = sm_ObjectPackageIcon;
		}

		/// <summary>
		/// Provide the batch navigation, find and copy CUID menu items.
		/// </summary>
        public override ContextMenuItem[] GetContextMenuItems()
        {
            ContextMenuItem[] menuItems;
            // The menu has six entries in a fixed order: first, previous, next and last batch,
            // then find, then copy CUID. Previous, next and copy CUID reuse shared members, while
            // first, last and find are built anew on every call.
            menuItems = new ContextMenuItem[6];
            menuItems[0] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIRSTBATCH"), new EventHandler(OnFirstBatch), true);
            menuItems[1] = m_PreviousBatchMenuItem;
            menuItems[2] = m_NextBatchMenuItem;
            menuItems[3] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_LASTBATCH"), new EventHandler(OnLastBatch), true);
            menuItems[4] = new ContextMenuItem(VSShellSys.GetString("IDS_SERVEREXPLORER_WELTAREN_FIND"), new EventHandler(OnFind), true);
            menuItems[5] = m_CopyCUIDMenuItem;
            return menuItems;
        }

		/// <summary>
		/// A package is never a leaf.
		/// </summary>
		public override bool IsAlwaysLeaf()
		{
			// This replaces the instance rule in EnterpriseObjectNode, so a package can be
			// expanded even when it is an instance.
			return false;
		}

		/// <summary>
		/// Image for a WeltaRen object package node.
		/// </summary>
		protected static Image sm_ObjectPackageIcon = (new Icon(typeof(EnterpriseObjectPackageNode), "ObjectPackage.ico")).ToBitmap();
	}
}
