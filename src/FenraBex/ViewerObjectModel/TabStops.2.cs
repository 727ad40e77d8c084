/*
 * Keeps an append-only ordered list of TabStop objects in an ArrayList. It offers a count, a typed
 * indexer that casts each item back, and enumeration in insertion order.
 */
using System.Collections;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// Method: Add, GetEnumetator, 
    /// Property: Count
    /// </summary>
    public class TabStops
    {
		private ArrayList m_TabStops = new ArrayList();

        public TabStops()
        {
        }

        public int Count
        {
            get { return m_TabStops.Count; }
        }
        public TabStop this [int index]
        {
            get { return (TabStop)m_TabStops[index]; }
        }
        public IEnumerator GetEnumerator()
		{
			return m_TabStops.GetEnumerator ();
		}
        public void Add(TabStop tabStop)
		{
			m_TabStops.Add(tabStop);
		}
    }
}
