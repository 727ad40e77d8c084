/*
 * Folder node for favorites that keeps EnterpriseContainerNode's container behavior unchanged and
 * only swaps in its own icon.
 */
using System;
using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel.Design;
using System.Drawing;
using AlraLios.ReportSource;
using System.Runtime.Serialization;
using AlraLios.VSDesigner.TrackProjDocEvents;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class EnterpriseFavoritesFolderNode : EnterpriseContainerNode
	{
		// static fields
		protected static System.Drawing.Image sm_FolderIcon = (new Icon(typeof(EnterpriseFolderNode), "favoritesfolder.ico")).ToBitmap();

		public EnterpriseFavoritesFolderNode() : base()
		{
		}

		public EnterpriseFavoritesFolderNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{ 
		}

		// convenience methods
		protected override void Init()
		{
			base.Init();
			m_icon = sm_FolderIcon;
		}
	}
}
