/*
 * Ordered list of SectionInstance objects over an ArrayList, with typed indexing, appending and
 * positional insertion.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using System;
	using System.Collections;
	
	public class SectionInstances
	{
		public SectionInstances()
		{
		}
		
		public int Count
		{
			get
			{
				return(m_Sections.Count);
			}
		}

		public SectionInstance this [int index]
		{
			get
			{
				return((SectionInstance)m_Sections[index]);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return(m_Sections.GetEnumerator());
		}

		public void Add(SectionInstance section)
		{
			m_Sections.Add(section);
		}

		public void Insert(int index, SectionInstance section)
		{			
			// An index equal to Count appends, and any index outside 0..Count is ignored without
			// an exception.
			if (index>=0&&index<=m_Sections.Count)
			{
				m_Sections.Insert(index, section);
			}			
		}

		private ArrayList m_Sections = new ArrayList();
	}
}
