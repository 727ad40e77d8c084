/*
 * Keeps Paragraph items in insertion order in an ArrayList, offering Add, count, typed read by
 * position and enumeration, with no removal.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System.Collections;

    public class Paragraphs
    {
        private ArrayList m_Paragraphs = new ArrayList();

        public Paragraphs()
        {
        }

        public void Add(Paragraph paragraph)
        {
            this.m_Paragraphs.Add(paragraph);
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_Paragraphs.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return this.m_Paragraphs.Count;
            }
        }

        public Paragraph this[int index]
        {
            get
            {
                // Casts the stored item back; an index outside 0..Count-1 makes the ArrayList
                // throw ArgumentOutOfRangeException.
                return (Paragraph)this.m_Paragraphs[index];
            }
        }
    }
}
