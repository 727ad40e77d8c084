/*
 * Defines a Server Explorer leaf node for a PowerPoint item whose icon comes from the embedded
 * PowerpointPlugin.ico resource.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Microsoft.VSDesigner.ServerExplorer;
using System.Drawing;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class EnterprisePowerpointNode : EnterpriseObjectNode{
        public EnterprisePowerpointNode() {
            
        }

        public EnterprisePowerpointNode(SerializationInfo info, StreamingContext context) : base (info, context){
        }

        protected override void Init(){
            base.Init();
            m_icon = sm_pptIcon;
        }

        public override bool IsAlwaysLeaf(){
            return true;
        }

        public override Node[]CreateChildren(){
            return null;
        }

        /// <summary>
        /// The Icon constructor looks the resource name up in the assembly relative to this type's
        /// namespace; converting it to a bitmap gives the Image that m_icon holds.
        /// </summary>
        protected static Image sm_pptIcon = (new Icon(typeof(EnterprisePowerpointNode), "PowerpointPlugin.ico")).ToBitmap();

    }
}
