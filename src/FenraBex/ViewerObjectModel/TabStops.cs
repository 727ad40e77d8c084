/*
 * Ordered list of TabStop objects over an ArrayList. The indexer casts each entry back to TabStop,
 * and GetEnumerator lets callers use foreach.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using System;
	using System.Collections;
	
	public class TabStops
	{
		public TabStops()
		{
		}
		
		public int Count
		{
			get
			{
				return(m_TabStops.Count);
			}
		}

		public TabStop this [int index]
		{
			get
			{
				return((TabStop)m_TabStops[index]);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return(m_TabStops.GetEnumerator());
		}

		public void Add(TabStop tabStop)
		{
			m_TabStops.Add(tabStop);
		}

		private ArrayList m_TabStops = new ArrayList();
	}
}
