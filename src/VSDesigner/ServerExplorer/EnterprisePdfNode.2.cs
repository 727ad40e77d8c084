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


namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Represent a pdf doc in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterprisePdfNode : EnterpriseObjectNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterprisePdfNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterprisePdfNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// This also runs for deserialized nodes, so the PDF icon is reassigned here.
			base.Init();
			m_icon = sm_PdfIcon;
		}

		/// <summary>
		/// Do not allow any children. 
		/// </summary>
		public override bool IsAlwaysLeaf()
		{
			// This overrides the base rule, so a PDF node is a leaf whether or not it is an
			// instance.
			return true;
		}

		/// <summary>
		/// Do not allow any children.
		/// </summary>
		public override Node[] CreateChildren()
		{
			// This goes together with IsAlwaysLeaf returning true, so the inherited child lookup
			// never runs for PDF nodes.
			return null;
		}

		/// <summary>
		/// Image for a WeltaRen pdf node.
		/// </summary>
		protected static Image sm_PdfIcon = (new Icon(typeof(EnterprisePdfNode), "PdfPlugin.ico")).ToBitmap();
	}
}
