/*
 * Groups three containers for one schema conversion: a namespace dependency tree, a hashtable from
 * node name to XML namespace, and a list of schemas. All three are created with the object and
 * exposed only through getters, so callers fill and read the same instances.
 */
using System.Collections;

namespace AlraLios.Data.AdoDotNetInterop
{
    public class InternalXmlSchemaInfo
    {
        public InternalXmlSchemaInfo()
        {
        }
        
        public InternalXmlSchemaDependencyTree Tree
        {
            get
            {
                return m_Tree;
            }
        }
        
        public Hashtable NodeNameToXmlNamespaceMapping
        {
            get
            {
                return m_NodeNameToXmlNamespaceMapping;
            }
        }
        
        public ArrayList SchemaList
        {
            get
            {
                return m_schemaList;
            }
        }
        
        private InternalXmlSchemaDependencyTree m_Tree = new InternalXmlSchemaDependencyTree();
        private Hashtable m_NodeNameToXmlNamespaceMapping = new Hashtable();
        private ArrayList m_schemaList = new ArrayList();
    }
}
