/*
 * Defines a Server Explorer leaf node for a dashboard page that never has children and shows an
 * icon loaded once from the embedded DashboardPage.ico resource.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Microsoft.VSDesigner.ServerExplorer;
using System.Drawing;

namespace AlraLios.VSDesigner.ServerExplorer {
    [Serializable()]
    [UserContextAttribute("serveritem", "crystalservices")] 
    public class EnterpriseDashboardPageNode : EnterpriseObjectNode { 
        public EnterpriseDashboardPageNode() {
            
        }

        public EnterpriseDashboardPageNode(SerializationInfo info, StreamingContext context) : base (info, context){
        }

        /// <summary>
        /// Runs the base initialisation first, then points m_icon at the class-wide bitmap, so
        /// every dashboard page node shares one Image instance.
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

        protected static Image sm_Icon = (new Icon(typeof(EnterpriseDashboardPageNode), "DashboardPage.ico")).ToBitmap();
    
    }
}
