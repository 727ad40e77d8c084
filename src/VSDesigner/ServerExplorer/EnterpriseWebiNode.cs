/*
 * Defines a Server Explorer leaf node for a Webi item that lists no children and shows the
 * embedded Webi.ico resource as its icon.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Web;
using AlraLios.Shared;
using Microsoft.VSDesigner.ServerExplorer;
using System.Xml.XPath ;
using System.Drawing;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class EnterpriseWebiNode : EnterpriseObjectNode
    {
        public EnterpriseWebiNode() {    
        }

        public EnterpriseWebiNode(SerializationInfo info, StreamingContext context) : base (info, context){
        }

        /// <summary>
        /// Runs base initialisation first, then points m_icon at the class-wide bitmap, so all Webi
        /// nodes share one Image instance.
        /// </summary>
        protected override void Init(){
            base.Init();
            m_icon = sm_Icon;
        }

        public override bool IsAlwaysLeaf(){
            return true;
        }

        public override Node[]CreateChildren(){
            return null;
        }

        protected static  Image sm_Icon = (new Icon(typeof(EnterpriseWebiNode), "Webi.ico")).ToBitmap();
    }
}
