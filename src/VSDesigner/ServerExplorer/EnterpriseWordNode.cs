/*
 * Shows a Word object from the enterprise server as a leaf with its own icon. IsAlwaysLeaf returns
 * true and CreateChildren returns null, so it never expands, and everything else comes from
 * EnterpriseObjectNode.
 */
using System;
using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class EnterpriseWordNode : EnterpriseObjectNode   
	{
		// static fields
		protected static System.Drawing.Image sm_WordIcon = (new Icon(typeof(EnterpriseWordNode), "MSWord.ico")).ToBitmap();

		public EnterpriseWordNode() : base()
		{
		}

		public EnterpriseWordNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}


		// convenience methods
		protected override void Init()
		{
			base.Init();
			// Assigned after base.Init, so this icon is the one left in m_icon.
			m_icon = sm_WordIcon;
		}

		// Node methods
		public override bool IsAlwaysLeaf()
		{
			return true;
		}

		public override Node[] CreateChildren()
		{
			return null;
		}
	}
}
