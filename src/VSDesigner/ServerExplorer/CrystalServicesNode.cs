/*
 * Supplies the top Crystal Services node for a server, with an icon and a label taken from
 * resources and a single WeltaRenNode as its child. Both constructors run Init, and GetObjectData
 * writes nothing, so a deserialized node is rebuilt from resources instead of from stored state.
 */
using System;
using Microsoft.VSDesigner.ServerExplorer;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.Serialization;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	[Serializable]
	[UserContext("serveritem", "crystalservices")]
	public class CrystalServicesNode : Node, ISerializable
	{
		public static readonly Type parentType = typeof(ServerNode);

		// object fields
		protected Image m_icon = null;
		protected string m_sLabel = null;
		/// <summary>
		/// Built on the first CreateChildren call and kept, so later calls return the same array
		/// holding the same WeltaRenNode.
		/// </summary>
		protected Node[] m_childNodes = null;

		public CrystalServicesNode()
		{
			Init();
		}

		public CrystalServicesNode(SerializationInfo info, StreamingContext context)
		{
			Init();
		}

		// convenience methods
		protected void Init()
		{
			m_icon = (new Icon(GetType(), "crpe.ico")).ToBitmap();
			m_sLabel = VSShellSys.GetString("IDS_SERVEREXPLORER_ROOT");
		}

		// Node methods

		public override System.Drawing.Image Icon 
		{
			get { return m_icon; }
		}

		public override string Label 
		{
			set { m_sLabel = value; }
			get { return m_sLabel; }
		}

		public override int CompareUnique(Microsoft.VSDesigner.ServerExplorer.Node node)
		{
			// Every CrystalServicesNode counts as the same item. A node of any other type gives
			// -1.
			if (node.GetType() == GetType())
				return 0;
			else
				return -1;
		}

		public override Node[] CreateChildren() 
		{
			if (m_childNodes  == null)
				m_childNodes = new Node[] { new WeltaRenNode() };
			return m_childNodes;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}
	}
}
