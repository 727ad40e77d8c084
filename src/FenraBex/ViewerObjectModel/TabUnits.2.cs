/*
 * Keeps an append-only ordered list of TabUnit objects in an ArrayList;
 * TextObjectInstance.getObjectText walks it through Count and the indexer to read each unit's
 * paragraph elements in order.
 */
using System.Collections;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// Method: Add, GetEnumerator 
    /// Property: Cout 
    /// </summary>
    public class TabUnits
	{
		private ArrayList m_TabUnits = new ArrayList();

        public TabUnits()
        {
        }

        public int Count
        {
            get { return m_TabUnits.Count; }
        }

        public TabUnit this [int index]
        {
            get { return (TabUnit)m_TabUnits[index]; }
        }

        public IEnumerator GetEnumerator()
		{
			return m_TabUnits.GetEnumerator ();
		}
        
        public void Add(TabUnit tabUnit)
		{
			m_TabUnits.Add(tabUnit);
		}
    }
}
