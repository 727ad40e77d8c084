/*
 * Keeps an ordered, growable list of SectionInstance objects in an ArrayList. It offers a count,
 * typed indexed read, enumeration, append and insert at a position, and casts each item back to
 * SectionInstance when read.
 */
using System;
using System.Collections;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// Summary description for SectionInstances.
    /// </summary>
    public class SectionInstances
    {
        private ArrayList m_Sections = new ArrayList();

        public SectionInstances ()
		{
		}

        public int Count
        {
            get
            {
                return m_Sections.Count;
            }
        }

        public SectionInstance this [int index] 
		{ 
			get
			{ 
				return (SectionInstance) m_Sections[index]; 
			} 
		}

        public IEnumerator GetEnumerator()
        {
            return m_Sections.GetEnumerator();
        }

        public void Add(SectionInstance section)
        {
            m_Sections.Add(section);
        }
        public void Insert(int index, SectionInstance section)
        {
			// Valid insert positions run from 0 to Count inclusive, so an index of Count appends;
			// any other index is ignored and raises no exception.
			if (index >= 0 && index <= m_Sections.Count)
			{
				m_Sections.Insert(index, section);
			}
        }
    }
}
