/*
 * Keeps an append-only ordered list of TextLine objects in an ArrayList. getObjectText in
 * TextObjectInstance reads it by index, and an out-of-range index throws as the ArrayList indexer
 * does.
 */
using System.Collections;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// Method: Add, GetEnumerator 
    /// Property: Cout 
    /// </summary>
    public class TextLines
    {
		private ArrayList m_TextLines = new ArrayList();

        public TextLines()
        {
        }

        public int Count
        {
            get { return m_TextLines.Count; }
        }
        public TextLine this [int index]
        {
            get { return (TextLine)m_TextLines[index]; }
        }
        public IEnumerator GetEnumerator()
		{
			return m_TextLines.GetEnumerator ();
		}
        public void Add(TextLine textLine)
		{
			m_TextLines.Add(textLine);
		}
    }
}
