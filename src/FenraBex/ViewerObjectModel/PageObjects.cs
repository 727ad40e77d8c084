/*
 * Holds an ordered, growable list of PageObject items in an ArrayList and exposes its count, typed
 * read access by position, enumeration and removal by position; items keep the order in which Add
 * appended them.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System;
    using System.Collections;

    public class PageObjects
    {
        private ArrayList m_Pages = new ArrayList();

        public PageObjects()
        {
        }

        public int Count
        {
            get
            {
                return this.m_Pages.Count;
            }
        }

        public PageObject this[int index]
        {
            get
            {
                // The stored item is cast back to PageObject; an index outside 0..Count-1 makes
                // the ArrayList throw ArgumentOutOfRangeException.
                return (PageObject)this.m_Pages[index];
            }
        }

        public void Add(PageObject page)
        {
            this.m_Pages.Add(page);
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_Pages.GetEnumerator();
        }

        public void Remove(int index)
        {
            // An index outside 0..Count-1, such as -1 or Count, is ignored with no exception,
            // unlike the indexer above.
            if ((index >= 0) && (index < this.m_Pages.Count))
            {
                this.m_Pages.RemoveAt(index);
            }
        }
    }
}
