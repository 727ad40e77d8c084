/*
 * Ordered list of TabUnit objects for one text line. When it is not empty, text extraction reads
 * these units instead of the line's own elements.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using System;
	using System.Collections;
	
	public class TabUnits
	{
		public TabUnits()
		{}
		
		public int Count
		{
			get
			{
				return(m_TabUnits.Count);
			}
		}

		public TabUnit this [int index]
		{
			get
			{
				return((TabUnit)m_TabUnits[index]);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return(m_TabUnits.GetEnumerator());
		}

		public void Add(TabUnit tabUnit)
		{
			m_TabUnits.Add(tabUnit);
		}

		private ArrayList m_TabUnits = new ArrayList();
	}
}
