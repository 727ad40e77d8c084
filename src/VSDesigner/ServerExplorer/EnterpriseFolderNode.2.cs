using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

using EnvDTE;

using VSLangProj;

using Microsoft.Win32;

using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;
using Microsoft.VSDesigner.VSDesignerPackage;

using Microsoft.VisualStudio.Shell.Interop;

using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell;



namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Represent a folder in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseFolderNode : EnterpriseContainerNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseFolderNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseFolderNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// Init also runs for nodes rebuilt from serialized state, so the icon is assigned here
			// rather than in the constructors. The image is static and shared by every folder
			// node. If the "filefolder.ico" resource is missing, the Icon constructor throws and
			// the type fails to initialize.
			base.Init();
			// The icon is assigned after base.Init, so this folder image replaces whatever the
			// base set.
			m_icon = sm_FolderIcon;
		}

		/// <summary>
		/// Image for a WeltaRen folder.
		/// </summary>
		protected static Image sm_FolderIcon = (new Icon(typeof(EnterpriseFolderNode), "filefolder.ico")).ToBitmap();
	}
}
