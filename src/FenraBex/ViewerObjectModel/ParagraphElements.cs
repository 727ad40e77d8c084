/*
 * Keeps ParagraphElement items in insertion order in an ArrayList, offering Add, count, typed read
 * by position and enumeration, with no removal.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System.Collections;

    public class ParagraphElements
    {
        private ArrayList m_ParagraphElements = new ArrayList();

        public ParagraphElements()
        {
        }

        public void Add(ParagraphElement paragraphElement)
        {
            this.m_ParagraphElements.Add(paragraphElement);
        }

        public IEnumerator GetEnumerator()
        {
            // The ArrayList enumerator throws InvalidOperationException if the list is changed
            // while it is in use.
            return this.m_ParagraphElements.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return this.m_ParagraphElements.Count;
            }
        }

        public ParagraphElement this[int index]
        {
            get
            {
                // Casts the stored item back; an index outside 0..Count-1 makes the ArrayList
                // throw ArgumentOutOfRangeException.
                return (ParagraphElement)this.m_ParagraphElements[index];
            }
        }
    }
}
