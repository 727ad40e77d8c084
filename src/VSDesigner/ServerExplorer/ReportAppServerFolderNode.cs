/*
 * A container node variant that differs only in its icon: Init, which runs from the base
 * constructors, sets the container icon and then replaces it with the folder icon. Its finalizer
 * calls Dispose and discards any exception that call raises.
 */
using System;
using System.Resources;
using System.Runtime.Serialization;
using System.Drawing;
using Microsoft.VisualStudio;
using System.ComponentModel.Design;
using Microsoft.VSDesigner;
using Microsoft.VSDesigner.ServerExplorer;

using AlraLios.VSDesigner.TrackProjDocEvents;

using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Summary description for ReportAppServerFolderNode.
	/// </summary>
	/// 	
	[
	Serializable,
	UserContext("serveritem", "crystalservices")
	]
	public class ReportAppServerFolderNode : ReportAppServerContainerNode
	{
		#region members
		/// <summary>
		/// Loaded once for the type from the embedded filefolder.ico resource, resolved relative to
		/// this class.
		/// </summary>
		protected static Image sm_FolderIcon = new System.Drawing.Icon(typeof(ReportAppServerFolderNode), "filefolder.ico").ToBitmap();
		#endregion

		#region Constructors
		public ReportAppServerFolderNode()
		{
		}

		// Destructor
		~ReportAppServerFolderNode()
		{
			try
			{
				Dispose();		// in case Dispose not called
			}
			catch(Exception) {}
		}

		public ReportAppServerFolderNode(SerializationInfo info, StreamingContext context) : base(info, context) {}
		#endregion

		protected override void Init()
		{
			base.Init ();
			m_icon = sm_FolderIcon;
		}
	}

}
