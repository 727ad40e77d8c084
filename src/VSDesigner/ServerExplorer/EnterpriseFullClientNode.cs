/*
 * Defines a Server Explorer leaf node for a full client item, drawn with a bitmap made once from
 * the embedded FullClient.ico resource.
 */
using System;
using System.CodeDom.Compiler;
using AlraLios.Shared ;
using System.Drawing;
using Microsoft.VSDesigner.ServerExplorer;
using System.Runtime.Serialization;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class EnterpriseFullClientNode : EnterpriseObjectNode { 
        
         public EnterpriseFullClientNode() {
            
        }

        public EnterpriseFullClientNode(SerializationInfo info, StreamingContext context) : base (info, context){

        }
        protected override void Init(){
            base.Init();
            m_icon = sm_PdfIcon;
        }

        public override bool IsAlwaysLeaf(){
            return true;
        }
        
        public override Node[]CreateChildren(){
            return null;
        }
        /// <summary>
        /// Static, so the icon is loaded and converted to a bitmap once per class rather than per
        /// node; Init hands the same instance to each node.
        /// </summary>
        protected static Image sm_PdfIcon = (new Icon(typeof(EnterpriseFullClientNode), "FullClient.ico")).ToBitmap();
    }
}
