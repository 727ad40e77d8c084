/*
 * Builds a tree of XML namespaces from parent/child pairs and keeps a flat table from namespace
 * string to node beside it. Add registers the parent through AddParentNode, then finds or creates
 * the child node and links it under the parent once. A namespace that is new when passed as a
 * parent becomes the root, and the previous root is hung beneath it. The table and each parent's
 * ChildNodes hold the same Node objects.
 */
using System.Collections;

namespace AlraLios.Data.AdoDotNetInterop
{
    public class InternalXmlSchemaDependencyTree
    {
        public Hashtable NamespaceToNodeTable
        {
            get
            { 
                return m_NamespaceToNodeTable; 
            }
        }
        
        public InternalXmlSchemaDependencyTree.Node RootNode
        {
            get
            {
                return m_RootNode;
            }
        }
                
        public void AddParentNode(string sParentNamespace)
        {
            // Hashtable returns null for a missing key, so null here means the namespace has not
            // been seen as parent or child.
            Node nodeParent = (Node)m_NamespaceToNodeTable[sParentNamespace];
            if (nodeParent == null)
            {
                nodeParent = new Node();
                nodeParent.Namespace = sParentNamespace;
                // The schema provided for the overall group has no root node so let's create it here.
                if (m_RootNode != null)
                {
                    // The old root also stays in the lookup table, so it is reachable both from
                    // there and from the new root.
                    nodeParent.ChildNodes.Add(m_RootNode.Namespace, m_RootNode);
                }
                m_RootNode = nodeParent;
                m_NamespaceToNodeTable.Add(sParentNamespace, nodeParent);
            }
        }
        
        public void Add(string sParentNamespace, string sChildNamespace)
        {
            // Both lookups run before AddParentNode, so a null nodeParent marks a parent that this
            // call is about to create.
            Node nodeParent = (Node)m_NamespaceToNodeTable[sParentNamespace];
            Node nodeChild = (Node)m_NamespaceToNodeTable[sChildNamespace];

            AddParentNode(sParentNamespace);
            if (nodeParent == null)
            {
                // This is the node AddParentNode just created and made the root.
                nodeParent = (Node)m_NamespaceToNodeTable[sParentNamespace];
            }

            // A new child is registered in the table but not made root; a known child is reused,
            // so one node can sit under several parents.
            if (nodeChild == null)
            {
                nodeChild = new Node();
                nodeChild.Namespace = sChildNamespace;
                m_NamespaceToNodeTable.Add(sChildNamespace, nodeChild);
            }

            // Hashtable.Add throws on a repeated key, so a repeated parent/child pair leaves the
            // tree unchanged instead.
            if (!nodeParent.ChildNodes.ContainsKey(sChildNamespace))
            {
                nodeParent.ChildNodes.Add(sChildNamespace, nodeChild);
            }
        }
        
        public class Node
        {
            private string m_sNamespace;
            private Hashtable m_ChildNodes;
            
            public Node()
            {
            }

            public string Namespace
            {
                get
                {
                    return m_sNamespace;
                }
                set
                {
                    m_sNamespace = value;
                }
            }

            public Hashtable ChildNodes
            {
                get
                {
                    // Created on first access, so reading ChildNodes on a leaf allocates an empty
                    // table.
                    if (m_ChildNodes == null)
                    {
                        m_ChildNodes = new Hashtable();
                    }
                    return m_ChildNodes;
                }
            }
        }
        
     
        private Hashtable m_NamespaceToNodeTable = new Hashtable();
        private Node m_RootNode;
    }
}
