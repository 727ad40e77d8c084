/*
 * Keeps LineObjectInstance objects in insertion order in an ArrayList, with a count, index access
 * and an enumerator so callers can use foreach.
 */
using System.Collections;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    public class LineObjectInstances
    {
        private ArrayList m_Lines = new ArrayList();

        public LineObjectInstances()
        {
        }

        public int Count
        {
            get{return m_Lines.Count;}
        }

        // C# indexer declaration
        public LineObjectInstance this [int index]
        {
            get
            {
                // Only Add fills the list, so the cast always succeeds; an index outside 0 to
                // Count-1 makes ArrayList throw.
                return (LineObjectInstance)m_Lines[index];
            }
        }
        public IEnumerator GetEnumerator()
        {
            return m_Lines.GetEnumerator();
        }
        public void Add(LineObjectInstance line)
        {
            m_Lines.Add(line);
        }
    }
}
