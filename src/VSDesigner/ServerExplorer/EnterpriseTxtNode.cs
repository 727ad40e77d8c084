/*
 * Defines a Server Explorer leaf node for a text item, shown with a bitmap made from the embedded
 * txtPlugin.ico resource.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Microsoft.VSDesigner.ServerExplorer;
using System.Drawing;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class EnterpriseTxtNode : EnterpriseObjectNode{
        public EnterpriseTxtNode() {
            
        }

        public EnterpriseTxtNode(SerializationInfo info, StreamingContext context) : base (info, context){
            
        }

        protected override void Init(){
            base.Init();
            m_icon = sm_TxtIcon;
        }

        public override bool IsAlwaysLeaf(){
            return true;
        }

        public override Node[]CreateChildren(){
            
            return null;
        }

        #region Fields

        /// <summary>
        /// Initialised when the class is first used; if the resource cannot be found, the Icon
        /// constructor throws and the type fails to initialise.
        /// </summary>
        protected static  Image sm_TxtIcon = (new Icon(typeof(EnterpriseTxtNode), "txtPlugin.ico")).ToBitmap();
            #endregion
        
    }
}
