/*
 * Plain folder node on the enterprise server. All listing and menus come from
 * EnterpriseContainerNode, and Init only replaces the icon.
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
	public class EnterpriseFolderNode : EnterpriseContainerNode
	{
		// static fields
		protected static System.Drawing.Image sm_FolderIcon = (new Icon(typeof(EnterpriseFolderNode), "filefolder.ico")).ToBitmap();

		public EnterpriseFolderNode() : base()
		{
		}

		public EnterpriseFolderNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// convenience methods
		protected override void Init()
		{
			base.Init();
			// Assigned after base.Init, so it replaces whatever icon the base left in m_icon.
			m_icon = sm_FolderIcon;

		}
	}
}
