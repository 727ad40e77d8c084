/*
 * Provides a Server Explorer node whose only child is a single WeltaRenNode, built on first
 * expansion and then cached. Both constructors call Init to load the embedded icon and the
 * resource label. Serialization keeps no state, so a deserialized node gets the same icon and
 * label as a new one.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Microsoft.VSDesigner.ServerExplorer;

namespace AlraLios.VSDesigner.ServerExplorer
{
    [Serializable]
    [UserContext("serveritem", "crystalservices")]
    public class CrystalServicesNode : Microsoft.VSDesigner.ServerExplorer.Node, ISerializable
	{
        public static readonly Type parentType = typeof(ServerNode);

        protected Image m_icon = null;
        protected string m_sLabel = null;
        protected Node[] m_childNodes = null;

		public CrystalServicesNode()
		{
            Init();
		}

        /// <summary>
        /// Ignores info and context; there is nothing to read back because GetObjectData writes
        /// nothing.
        /// </summary>
        public CrystalServicesNode(SerializationInfo info, StreamingContext context)
        {
            Init();
        }

		protected void Init()
		{
            m_icon = new System.Drawing.Icon(this.GetType(), "crpe.ico").ToBitmap();
            m_sLabel = VSShellSys.GetString("IDS_SERVEREXPLORER_ROOT");
        }

        public override Image Icon
        {
            get
            {
                return m_icon;
            }
        }

        public override string Label
        {
            get
            {
                return m_sLabel;
            }
            set
            {
                m_sLabel = value;
            }
        }

        /// <summary>
        /// Returns 0 for any node of the same runtime type and -1 otherwise, so every instance of
        /// this class counts as the same node.
        /// </summary>
        public override int CompareUnique(Node node)
        {
            if (node.GetType() == this.GetType())
                return 0;
            else
                return -1;
        }

        public override Node[] CreateChildren()
        {
            // Children are built once; later calls return the same array holding the same
            // WeltaRenNode.
            if (m_childNodes == null)
            {
                m_childNodes = new Node[] { new WeltaRenNode() };
            }

            return m_childNodes;
        }

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context )
		{
		}
	}
}
