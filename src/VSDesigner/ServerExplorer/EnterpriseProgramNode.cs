/*
 * Program object node with its own icon. IsAlwaysLeaf is forced to true, while CreateChildren is
 * still the one inherited from EnterpriseObjectNode, which passes the call on to the container.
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
	public class EnterpriseProgramNode : EnterpriseObjectNode
	{
		// static fields
		protected static System.Drawing.Image sm_ProgramIcon = (new Icon(typeof(EnterpriseProgramNode), "Program.ico")).ToBitmap();

		public EnterpriseProgramNode() : base()
		{
		}

		public EnterpriseProgramNode(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// convenience methods
		protected override void Init()
		{
			// Runs before the icon assignment, so this type's icon is the one kept.
			base.Init();
			m_icon = sm_ProgramIcon;
		}

		// Node methods
		public override bool IsAlwaysLeaf()
		{
			return true;
		}
	}
}
