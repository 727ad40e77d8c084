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
	/// Represent an Program in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseProgramNode : EnterpriseObjectNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseProgramNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseProgramNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// This also runs for deserialized nodes, so the program icon is reassigned here.
			base.Init();
			m_icon = sm_ProgramIcon;
		}

		/// <summary>
		/// Do not allow any children. 
		/// </summary>
		public override bool IsAlwaysLeaf()
		{
			// Only the leaf rule is overridden. CreateChildren stays the inherited version, unlike
			// the Excel, Word and PDF nodes, which also return null there.
			return true;
		}

		/// <summary>
		/// Image for a WeltaRen program node.
		/// </summary>
		protected static Image sm_ProgramIcon = (new Icon(typeof(EnterpriseProgramNode), "Program.ico")).ToBitmap();
	}
}
