/*
 * Keeps TotallerTreeNode children in insertion order in an ArrayList, with index access,
 * enumeration, adding, removal and lookup by reference.
 */
using System;
using System.Collections;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class TotallerTreeNodes
    {
        private ArrayList m_TreeNodes = new ArrayList();

        public TotallerTreeNodes()
        {
        }
        public int Count
        {
            get{return m_TreeNodes.Count;}
        }

        // C# indexer declaration
        public TotallerTreeNode this [int index]
        {
            get
            {
                return (TotallerTreeNode)m_TreeNodes[index];
            }
        }
        public IEnumerator GetEnumerator()
        {
            return m_TreeNodes.GetEnumerator();
        }
        public void Add(TotallerTreeNode node)
        {
            m_TreeNodes.Add(node);
        }
        /// <summary>
        /// An index outside 0 to Count-1 is ignored rather than throwing.
        /// </summary>
        public void Remove(int index)
        {
            if (index < 0 || index >= m_TreeNodes.Count)
                return;
            m_TreeNodes.RemoveAt(index);
        }
        /// <summary>
        /// Removes the first entry equal to node through ArrayList.Remove, and does nothing if it
        /// is absent; IndexOf likewise returns -1 when absent.
        /// </summary>
        public void Remove(Object node)
        {
            m_TreeNodes.Remove(node);
        }
        public int IndexOf(Object node)
        {
            return m_TreeNodes.IndexOf(node);
        }
    }
}
