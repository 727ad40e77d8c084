/*
 * Presents a COM drill details collection as DrillDetail wrappers, with a count, lookup by id or
 * index, an indexer and enumeration. ItemByID, ItemByIndex and the indexer all reach m_Impl.Item
 * through GetItem, and COMExceptions there are converted by
 * REException.ConvertInteropToREException. Enumeration instead copies and wraps every element up
 * front. Dispose or the finalizer releases the single m_Impl reference.
 */
using System;
using System . Runtime . InteropServices ;
using System . Collections ;
using BusinessObjects . Enterprise . RE ;
namespace BusinessObjects.Enterprise.RE.Internal
{
    internal class DrillDetails : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillDetails
    {
        /// <summary>
        /// The wrapped COM object. It is set by the constructor and cleared only by Dispose.
        /// </summary>
        private IDrillDetails m_Impl;
        internal IDrillDetails Interface
        {
            get
            {
                return m_Impl;
            }
        }
        internal DrillDetails ( IDrillDetails impl ) { m_Impl = impl; }
        ~DrillDetails()
        {
            Dispose();
        }
        public IEnumerator GetEnumerator ( )
        {
            // Drains the implementation enumerator into an ArrayList, one DrillDetail per element,
            // and returns that list's enumerator. An empty collection yields an empty enumerator.
            IEnumerator enumerator = m_Impl.GetEnumerator();
            ArrayList items = new ArrayList ( ) ;
            while ( enumerator . MoveNext ( ) )
            {
                items . Add ( new DrillDetail ( ( IDrillDetail ) enumerator . Current ) ) ;
            }
            return items . GetEnumerator ( ) ;
        }
        public virtual void Dispose ( )
        {
            // The null check keeps the release to a single call, however often Dispose runs.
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
                    // Read from the implementation on every access; no count is cached here.
                    return m_Impl . Count ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// The Object parameter carries either the string from ItemByID or the boxed int from
        /// ItemByIndex. Null comes back as null; otherwise a new DrillDetail is returned on each
        /// call.
        /// </summary>
        private BusinessObjects.Enterprise.RE.IDrillDetail GetItem ( Object vtIndex )
        {
            try
            {
                IDrillDetail impl = m_Impl.Item( vtIndex );
                if ( impl == null )
                    return null;
                return new DrillDetail( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.IDrillDetail ItemByID ( string id )
        {
            return GetItem( id );
        }
        public BusinessObjects.Enterprise.RE.IDrillDetail ItemByIndex ( int index )
        {
            return GetItem( index );
        }
        /// <summary>
        /// The indexer simply forwards to ItemByIndex.
        /// </summary>
        public BusinessObjects.Enterprise.RE.IDrillDetail this [ Int32 pos ]
        {
            get
            {
                return ItemByIndex( pos ) ;
            }
        }
    }
}
