using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Resources;

using EnvDTE;

using VSLangProj;
using EnvDTE80;

using Microsoft.Win32;

using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;
using Microsoft.VSDesigner.VSDesignerPackage;
using Microsoft.VSDesigner.Design;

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

using AlraLios.Shared;
using AlraLios.FenraBex.Design;
using AlraLios.Enterprise;
using AlraLios.VSDesigner.CodeGen;
using AlraLios.VSDesigner.Properties;
using AlraLios.VSDesigner.TrackProjDocEvents;


namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Represent a Word doc in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseWordNode : EnterpriseObjectNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseWordNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseWordNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// This also runs for deserialized nodes, so the Word icon is reassigned here.
			base.Init();
			m_icon = sm_WordIcon;
		}

		/// <summary>
		/// Do not allow any children. 
		/// </summary>
		public override bool IsAlwaysLeaf()
		{
			// This overrides the base rule, so a Word node is a leaf whether or not it is an
			// instance.
			return true;
		}

		/// <summary>
		/// Do not allow any children.
		/// </summary>
		public override Node[] CreateChildren()
		{
			// This goes together with IsAlwaysLeaf returning true, so the inherited child lookup
			// never runs for Word nodes.
			return null;
		}

		/// <summary>
		/// Image for a WeltaRen Word node.
		/// </summary>
		protected static Image sm_WordIcon = (new Icon(typeof(EnterpriseWordNode), "MSWord.ico")).ToBitmap();
	}
}
