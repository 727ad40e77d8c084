using System;
using System.Xml.Serialization;
using System.Collections;

namespace AlraLios.Shared
{
	/// <summary>
	/// Summary description for TotallerNodeIDs.
	/// </summary>	
	[CLSCompliant(true)]
	public class TotallerNodeIDs
    {
		/// <summary>
		/// A list of TotallerNodeID values with only add, count, index and enumeration.
		/// </summary>
		private ArrayList m_NodeIDs = new ArrayList();//No need to serialize - we are going to use it only inside our assembly.

        public TotallerNodeIDs()
        {
        }
        //Implemented this way, because we don't need full type safe collections.
        public int Count
        {
            get
            {
                return m_NodeIDs.Count;
            }
        }

        public TotallerNodeID this[int index]
        {
            get
            {               
                // Only Add puts items in, so every item is a TotallerNodeID, which may be null.
                return (TotallerNodeID)m_NodeIDs[index];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_NodeIDs.GetEnumerator();
        }

        public void Add(TotallerNodeID totallerID)
        {
            m_NodeIDs.Add(totallerID);
        }
    }
}
