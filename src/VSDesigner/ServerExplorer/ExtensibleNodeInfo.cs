/*
 * Holds a node class name together with either a ProgID or a numeric node type, and all three
 * values remain settable afterwards.
 */
using EnvDTE ;
using Microsoft.VSDesigner.ServerExplorer;
using Microsoft.VisualStudio.Designer.Interfaces;

namespace AlraLios.VSDesigner.ServerExplorer {
    public class ExtensibleNodeInfo {
        /// <summary>
        /// Leaves NodeType at 0; the other constructor leaves ProgID null instead.
        /// </summary>
        public ExtensibleNodeInfo(string sProgID, string sNodeClass){
            m_sProgID = sProgID;
            m_sNodeClass = sNodeClass;
        }

        /// <summary>
        /// Used when the node is identified by a number rather than by a ProgID.
        /// </summary>
        public ExtensibleNodeInfo(int nNodeType, string sNodeClass){
            m_nNodeType = nNodeType;
            m_sNodeClass = sNodeClass;
        }
      
        public string ProgID {
            get {return m_sProgID;}
            set {m_sProgID = value;}
        }

        public int NodeType {
            get {return m_nNodeType;}
            set {m_nNodeType = value;}
        }

        public string NodeClass {
            get {return m_sNodeClass;}
            set {m_sNodeClass = value;}
        }

        protected string m_sProgID;
        protected int m_nNodeType;
        protected string m_sNodeClass;
    }
}
