/*
 * Ordered wrapper over a list of EPFReportObjectInstance. The indexer returns null and Remove does
 * nothing for out-of-range positions, and GetEnumerator exposes the underlying list's enumerator
 * so the collection can be used with foreach.
 */
using System;
using System.Collections;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFReportObjectInstances.
    /// </summary>
    internal class EPFReportObjectInstances
    {
        private ArrayList m_ReportObjects = new ArrayList();
        internal EPFReportObjectInstances()
        {
        }

        internal int Count
        {
            get { return m_ReportObjects.Count; }
        }

        internal EPFReportObjectInstance this[int index]
        {
            get 
            {
                if (index >= 0 && index < m_ReportObjects.Count)
                    return (EPFReportObjectInstance)m_ReportObjects[index];
                return null; 
            }
        }

        internal IEnumerator GetEnumerator()
        {
            return m_ReportObjects.GetEnumerator();
        }

        internal void Add(EPFReportObjectInstance reportObject)
        {
            m_ReportObjects.Add(reportObject);
        }

        /// <summary>
        /// Removing an item shifts every later item down by one position, so indexes held by
        /// callers can go stale.
        /// </summary>
        internal void Remove(int index)
        {
            if (index >= 0 && index < m_ReportObjects.Count)
                m_ReportObjects.RemoveAt(index);
        }
    }
}
