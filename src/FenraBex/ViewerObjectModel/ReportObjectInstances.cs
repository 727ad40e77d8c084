/*
 * Holds ReportObjectInstance items in an ordered ArrayList, supporting append, insert and remove
 * by position, clearing, count, typed read and enumeration. Insert and Remove check bounds and do
 * nothing on a bad index.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using System;
    using System.Collections;

    public class ReportObjectInstances
    {
        private ArrayList m_ReportObjects = new ArrayList();

        public ReportObjectInstances()
        {
        }

        public void Add(ReportObjectInstance reportObject)
        {
            this.m_ReportObjects.Add(reportObject);
        }

        public void Clear()
        {
            this.m_ReportObjects.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_ReportObjects.GetEnumerator();
        }

        public void Insert(int index, ReportObjectInstance reportObject)
        {
            // Index may equal Count, which appends: with 2 items, Insert(2, x) puts x last. Any
            // index outside 0..Count is ignored.
            if ((index >= 0) && (index <= this.m_ReportObjects.Count))
            {
                this.m_ReportObjects.Insert(index, reportObject);
            }
        }

        public void Remove(int index)
        {
            // Unlike Insert, Count itself is out of range here; with 2 items only 0 and 1 remove
            // anything.
            if ((index >= 0) && (index < this.m_ReportObjects.Count))
            {
                this.m_ReportObjects.RemoveAt(index);
            }
        }

        public int Count
        {
            get
            {
                return this.m_ReportObjects.Count;
            }
        }

        public ReportObjectInstance this[int index]
        {
            get
            {
                // An index outside 0..Count-1 makes the ArrayList throw
                // ArgumentOutOfRangeException rather than being ignored.
                return (ReportObjectInstance)this.m_ReportObjects[index];
            }
        }
    }
}
