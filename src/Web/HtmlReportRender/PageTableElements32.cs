/*
 * Base list for columns, rows and cells, each located by its Offset. Sort rebuilds the list by
 * repeatedly moving out the element with the smallest Offset, and GetMinOffsetIndex removes any
 * element equal to the smallest found so far. After Sort, offsets are therefore ascending and
 * unique, and GetPositionIndex maps an offset back to its index.
 */
using System;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using System.Collections;

namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableElements32
    {
        protected ArrayList m_Elements = new ArrayList();

        public PageTableElements32()
        {
        }

        public int Count
        {
            get
            {
                return m_Elements.Count;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Elements.GetEnumerator();
        }

        public void Remove(int index)
        {
            if (index >= 0 && index < m_Elements.Count)
                m_Elements.RemoveAt(index);
        }

        public virtual void Sort()
        {
            ArrayList lElements = new ArrayList();
            while (m_Elements.Count > 0)
            {      // O(n*m) complexity
                int lMinIndex = GetMinOffsetIndex();

                lElements.Add(m_Elements[lMinIndex]);
                m_Elements.RemoveAt(lMinIndex);
            }
            m_Elements = lElements;
        }

        /// <summary>
        /// Scans from the end, so each removed repeat lies before the current minimum, and
        /// lMinIndex moves down one to keep pointing at it. Example: [300, 0, 300, 100] sorts to
        /// [0, 100, 300].
        /// </summary>
        private int GetMinOffsetIndex()
        {
            int lOffset = 268435455;
            int lMinIndex = 0;

            for (int i = Count - 1; i >= 0; i--)
            {
                if (lOffset == ((PageTableElement32)m_Elements[i]).Offset)
                {
                    Remove(i);
                    if (lMinIndex > 0)
                    {
                        lMinIndex--;
                    }
                }
                else if (((PageTableElement32)m_Elements[i]).Offset < lOffset)
                {
                    lOffset = ((PageTableElement32)m_Elements[i]).Offset;
                    lMinIndex = i;
                }
            }

            return lMinIndex;
        }

        /// <summary>
        /// Exact match only: returns -1 when the offset is not in the list.
        /// </summary>
        public int GetPositionIndex(int offset)
        {
            int lIndex;
            for (lIndex = 0; lIndex < Count; lIndex++)
            {
                if (offset == ((PageTableElement32)m_Elements[lIndex]).Offset)
                {
                    break;
                }
            }

            if (lIndex >= Count)
            {
                return -1;
            }
            return lIndex;
        }
    }
}
