/*
 * Ordered list of TextLine objects over an ArrayList. The indexer casts each entry back to
 * TextLine and throws for an index outside 0..Count-1.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using System;
	using System.Collections;
	
	public class TextLines
	{
		public TextLines()
		{}
		
		public int Count
		{
			get
			{
				return(m_TextLines.Count);
			}
		}

		public TextLine this [int index]
		{
			get
			{
				return((TextLine)m_TextLines[index]);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return(m_TextLines.GetEnumerator());
		}

		public void Add(TextLine textLine)
		{
			m_TextLines.Add(textLine);
		}

		private ArrayList m_TextLines = new ArrayList();
	}
}
