/*
 * Defines a Server Explorer leaf node for a publication, with a bitmap icon built once from the
 * embedded Publication.ico resource.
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
    public class EnterprisePublicationNode : EnterpriseObjectNode { 
        
         public EnterprisePublicationNode() {
            
        }

        public EnterprisePublicationNode(SerializationInfo info, StreamingContext context) : base (info, context){

        }
        /// <summary>
        /// Calls base.Init before assigning the icon, so whatever the base initialisation does
        /// comes first and the publication bitmap is set last.
        /// </summary>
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
        protected static Image sm_PdfIcon = (new Icon(typeof(EnterprisePublicationNode), "Publication.ico")).ToBitmap();
    }
}
