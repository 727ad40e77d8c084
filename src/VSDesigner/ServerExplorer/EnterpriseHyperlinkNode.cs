/*
 * Defines a Server Explorer node for a hyperlink that cannot be expanded and shows the
 * Hyperlink.ico resource as its icon.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Microsoft.VSDesigner.ServerExplorer;
using System.Drawing;
using AlraLios.Shared;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class EnterpriseHyperlinkNode : EnterpriseObjectNode{
        
        public EnterpriseHyperlinkNode() {
            
        }

        public EnterpriseHyperlinkNode(SerializationInfo info, StreamingContext context) : base (info, context){
        }

        protected override void Init(){
            base.Init();
            m_icon = sm_Icon;
        }

        public override bool IsAlwaysLeaf(){
            return true;
        }

        /// <summary>
        /// Returns null rather than an empty array, matching IsAlwaysLeaf returning true, so the
        /// node has no children to list.
        /// </summary>
        public override Node[]CreateChildren(){
            return null;
        }
        
        protected static  Image sm_Icon = (new Icon(typeof(EnterpriseHyperlinkNode), "Hyperlink.ico")).ToBitmap();
    }
}
