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
	/// Represent a favorites folder in Enterprise.
	/// </summary>
	[Serializable()]
	[UserContext( "serveritem", "crystalservices" )]
	public class EnterpriseFavoritesFolderNode : EnterpriseContainerNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseFavoritesFolderNode() : base()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public EnterpriseFavoritesFolderNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Called by Serializable, not by user's code. The base Node class handles
		/// default Microsoft Serialization model (like IDeserializationCallback).
		/// Use this method to do anything special.
		/// </summary>
		protected override void Init()
		{
			// This path also serves nodes restored from serialized state, so the favorites icon
			// must be set here and not only in a constructor.
			base.Init();
			// This is this class's own sm_FolderIcon. It is loaded with EnterpriseFolderNode as
			// the resource scope, so a missing "favoritesfolder.ico" fails type initialization for
			// this class.
			m_icon = sm_FolderIcon;
		}

		/// <summary>
		/// Image for a WeltaRen favorites folder.
		/// </summary>
		protected static Image sm_FolderIcon = (new Icon(typeof(EnterpriseFolderNode), "favoritesfolder.ico")).ToBitmap();
	}
}
