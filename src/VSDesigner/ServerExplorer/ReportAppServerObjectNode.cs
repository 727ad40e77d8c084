/*
 * A node whose report document can be dragged into a designer. Its browse component is the node's
 * ReportDocument, and a drag hands the designer a clone of that document. Before cloning, it adds
 * project references for the target project item and, ignoring any failure, registers assemblies
 * through the package's config web file helper. Child creation and directory handling are
 * inherited unchanged.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualStudio;
using System.ComponentModel;
using System.ComponentModel.Design;
using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;

using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Design;
using AlraLios.VSDesigner.TrackProjDocEvents;

using AlraLios.ReportAppServer;
using AlraLios.ReportAppServer.Controllers;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Summary description for ReportAppServerObjectNode.
	/// </summary>
	/// 
	[
	Serializable,
	UserContext("serveritem", "crystalservices")
	]
	public class ReportAppServerObjectNode : ReportAppServerContainerNode
	{
		#region members
		protected static Image sm_ObjectIcon = new System.Drawing.Icon(typeof(ReportAppServerObjectNode), "object.ico").ToBitmap();
		#endregion

		#region Constructors
		public ReportAppServerObjectNode() {}
		public ReportAppServerObjectNode(SerializationInfo info, StreamingContext context) : base(info, context) {}
		#endregion

		#region overrides
		protected override void Init()
		{
			base.Init ();
			m_icon = sm_ObjectIcon;
		}

		/// <summary>
		/// Orders nodes by label ignoring case, unlike the container's comparison, which only
		/// returns 0 or -1.
		/// </summary>
		public override int CompareUnique(Node node)
		{
			String displayName1 = Label;
			String displayName2 = node.Label;

			return String.Compare (displayName1, displayName2, true);
		}

		public override Node[] CreateChildren()
		{
			return base.CreateChildren();
		}

		public override IComponent[] CreateDragComponents (IDesignerHost host)
		{
			// This reference step is outside the try block, so a failure here aborts the drag with
			// an exception.
			EnvDTE.ProjectItem projItem = (EnvDTE.ProjectItem) host.GetService(typeof(EnvDTE.ProjectItem));
			RptFileManager.AddProjectReferencesForEromRpt(projItem);

            try
            {
                CRVsPackageLib.IServiceProvider rdcServiceProvider = (CRVsPackageLib.IServiceProvider) host.GetService(typeof(CRVsPackageLib.IServiceProvider));
                EnvDTE.ProjectItem curItem = (EnvDTE.ProjectItem) host.GetService( typeof(EnvDTE.ProjectItem) );
                CRVsPackageLib.CRVSConfigWebFile crvsConfigWebFile = new CRVsPackageLib.CRVSConfigWebFileClass();
                crvsConfigWebFile.AddAssemblies( (object)rdcServiceProvider, curItem );
            }
            catch
            {
            }

			// The cast throws if the report document does not implement ICloneable. The designer
			// receives the clone, not the node's own document.
			ICloneable srcRptDoc = (ICloneable) GetBrowseComponent();
			object dstRptDoc = srcRptDoc.Clone();
			IComponent[] aComps = { (IComponent) dstRptDoc };
			return aComps;
		}

		public override Object GetBrowseComponent()
		{
			ReportDocument rptDoc = this.ReportDocument;
			return rptDoc;
		}

		public override ContextMenuItem[] GetContextMenuItems()
		{
			return null;
		}

		public override bool HasDragComponents()
		{
			return true;
		}

		public override void OnDoubleClick()
		{
		}
		#endregion
	}
}
