/*
 * Defines a Server Explorer leaf node for an RTF item, with its icon taken from the embedded
 * rtfPlugin.ico resource.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Microsoft.VSDesigner.ServerExplorer;
using System.Drawing;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 

    public class EnterpriseRtfNode : EnterpriseObjectNode{
        public EnterpriseRtfNode() {
            
        }

        /// <summary>
        /// Deserialization constructor; all restoring of state is left to the base class.
        /// </summary>
        public EnterpriseRtfNode(SerializationInfo info, StreamingContext context) : base (info, context){
            

        }

        protected override void Init(){
            base.Init();
            m_icon = sm_rtfIcon;
        }

        /// <summary>
        /// Always true, so the node is treated as a leaf; CreateChildren correspondingly returns
        /// null.
        /// </summary>
        public override bool IsAlwaysLeaf(){
            return true;
        }

        public override Node[]CreateChildren(){
            return null;
        }

        
        #region Fields
        protected static  Image sm_rtfIcon = (new Icon(typeof(EnterpriseRtfNode), "rtfPlugin.ico")).ToBitmap();
        #endregion

    }
}
