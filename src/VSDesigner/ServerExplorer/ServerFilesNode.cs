/*
 * Root node for server files: a folder node with its own icon and a fixed, localized label instead
 * of one derived from a path.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Microsoft.VSDesigner.ServerExplorer;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class ServerFilesNode : ServerFileFolderNode
    {

        public ServerFilesNode()
        {
        }

        public ServerFilesNode(SerializationInfo info, StreamingContext context) : base (info, context)
        {
        }
        /// <summary>
        /// Runs from the base constructor; base.Init loads the folder icon first, and this method
        /// then replaces it.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            m_icon = new Icon(GetType(), "serverfiles.ico").ToBitmap();
            Label = VSShellSys.GetString("IDS_SERVEREXPLORER_SERVERFILES_WHIDBEY");
        }

        /// <summary>
        /// Stores the label, unlike the base version, whose setter discards it.
        /// </summary>
        public override string Label
        {
            get { return m_sLabel; }
            set { m_sLabel = value; }
        }

        public override ContextMenuItem[] GetContextMenuItems()
        {
            return null;
        }

        [PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")] 
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)] 
        [PermissionSet(SecurityAction.LinkDemand, Name="FullTrust")] 
        public override void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
			base.GetObjectData(info, context);
        }
        /// <summary>
        /// Field initializers run before the base constructor calls Init, so the label that Init
        /// assigns is not overwritten by this empty default.
        /// </summary>
        protected string m_sLabel=string.Empty;
    }
}
