/*
 * Exposes one row of values from a COM implementation as strings: the count, the cell at an index,
 * and the header for an index. ItemByIndex and the indexer both go through GetItem. Each
 * forwarding member rethrows COMExceptions through REException.ConvertInteropToREException.
 * Dispose releases the m_Impl reference.
 */
using System;
using System . Runtime . InteropServices ;
using BusinessObjects . Enterprise . RE ;
namespace BusinessObjects.Enterprise.RE.Internal
{
    internal class RowValue : MarshalByRefObject, BusinessObjects.Enterprise.RE.IRowValue
    {
  /// <summary>
  /// The wrapped COM object. It is null after Dispose and is dereferenced without checks.
  /// </summary>
  private IRowValue m_Impl;
        internal IRowValue Interface
        {
            get
            {
                return m_Impl;
            }
        }
  internal RowValue ( IRowValue impl ) { m_Impl = impl; }
        ~RowValue()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // The release happens only while the reference is still held.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
            GC . SuppressFinalize ( this ) ;
     }
        public int Count
        {
            get
            {
                try
                {
                    return m_Impl . Count ;
                }
                catch ( COMException x )
                {
         throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// Unlike the collection wrappers, this takes an int rather than an Object, so the row
        /// offers no lookup by id. The string is returned as is.
        /// </summary>
        private String GetItem ( int index )
        {
            try
            {
                return m_Impl . Item ( index ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public string ItemByIndex ( int index )
        {
            return GetItem ( index ) ;
        }
        public string GetHeader ( int index )
        {
            try
            {
                // The index is forwarded unchecked, and the implementation decides which indices
                // are valid.
                return m_Impl . GetHeader ( index ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        /// <summary>
        /// The indexer forwards to ItemByIndex.
        /// </summary>
        public String this [ Int32 pos ]
        {
            get
            {
                return ItemByIndex ( pos ) ;
            }
        }
    }
}
