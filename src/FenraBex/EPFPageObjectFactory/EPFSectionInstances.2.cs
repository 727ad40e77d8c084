/*
 * Ordered, growable list of section instances backed by an ArrayList; items come back in the order
 * they were added, and GetEnumerator lets callers use foreach on it.
 */
using System.Collections;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFSectionInstances
	{
        private ArrayList m_Sections = new ArrayList();

        internal EPFSectionInstances()
        {
        }

        internal int Count
        {
            get
            {
                return m_Sections.Count;
            }
        }

        internal EPFSectionInstance this[int index]
        {
            get
            {
              // The cast relies on Add being the only way items enter the list; an index outside
              // 0..Count-1 throws from the ArrayList.
              return (EPFSectionInstance)m_Sections[index];
            }
        }

        internal IEnumerator GetEnumerator()
        {
            return m_Sections.GetEnumerator();
        }

        internal void Add(EPFSectionInstance section)
        {
            m_Sections.Add(section);
        }
	}
}
