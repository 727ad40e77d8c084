/*
 * Wraps a COM drill bar collection. It lets callers add and remove entries by object id or index,
 * read the count, look entries up and enumerate them as DrillBarObject wrappers. All members act
 * on the one m_Impl reference and rethrow COMExceptions through
 * REException.ConvertInteropToREException. The typed Remove(int) and Remove(string) overloads read
 * the entry first and then delegate to Remove(Object), so the caller gets back the entry that was
 * taken out. Dispose releases the COM reference, and the finalizer does the same if Dispose was
 * skipped.
 */
using System;
 using System . Runtime . InteropServices ;
 using System . Collections ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class DrillBar : MarshalByRefObject , BusinessObjects.Enterprise.RE.IDrillBar
  { 
  /// <summary>
  /// The wrapped COM object. It is null once Dispose has run, and the other members do not check
  /// for that.
  /// </summary>
  private IDrillBar m_Impl;
        internal IDrillBar Interface
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal DrillBar ( IDrillBar impl ) { m_Impl = impl ; }
        ~DrillBar()
        {
            Dispose() ; 
        }
        public IEnumerator GetEnumerator ( )
        {
            // Copies and wraps every element into an ArrayList before returning, so the enumerator
            // works on a fixed list of DrillBarObject wrappers.
            IEnumerator enumerator = m_Impl . GetEnumerator ( ) ;
            ArrayList items = new ArrayList ( ) ;
            while ( enumerator . MoveNext ( ) )
            {
                items . Add ( new DrillBarObject ( ( IDrillBarObject ) enumerator . Current ) ) ;
            }
            return items . GetEnumerator ( ) ;
        }
        public virtual void Dispose ( )
        {
            // The null check makes repeated Dispose calls release the COM reference only once.
            if ( null != m_Impl ) 
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;  
            }
            GC . SuppressFinalize ( this ) ;
        }
        public void Add ( String objectId )
        {
            try
            {
                // The object id is forwarded unchanged, with no null or duplicate check here. Any
                // rejection arrives as a COMException and is converted below.
                m_Impl . Add ( objectId ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        /// <summary>
        /// Untyped removal: the Object is passed through as is, so the implementation alone decides
        /// whether it is treated as an id or an index.
        /// </summary>
        public void Remove ( Object vtObjectID )
        {
            try
            {
                m_Impl . Remove ( vtObjectID ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public void RemoveAll ( )
        {
            try
            {
                m_Impl . RemoveAll ( ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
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
        /// Shared by ItemByID and ItemByIndex. A null result is returned as null; any other result
        /// gets a new DrillBarObject on every call, so two lookups never return the same wrapper
        /// instance.
        /// </summary>
        private BusinessObjects.Enterprise.RE.IDrillBarObject GetItem ( Object vtIndex )
        {
            try
            {
                IDrillBarObject impl = m_Impl.Item( vtIndex );
                if ( impl == null ) 
                    return null;
                return new DrillBarObject( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.IDrillBarObject ItemByID ( string id )
        {
            return GetItem( id );
        }
        public BusinessObjects.Enterprise.RE.IDrillBarObject ItemByIndex ( int index )
        {
            return GetItem( index );
        }
        /// <summary>
        /// Delegates to ItemByIndex, so it shares the null and exception handling of GetItem.
        /// </summary>
        public BusinessObjects.Enterprise.RE.IDrillBarObject this [ Int32 pos ]
        {
            get
            {
                return ItemByIndex( pos ) ;
            }
        }
        /// <summary>
        /// Reads the entry before removing it so it can still be returned afterwards. Unlike
        /// GetItem, the returned interface is not wrapped in DrillBarObject.
        /// </summary>
        public IDrillBarObject Remove ( int index )
        {
            try
            {
                IDrillBarObject item = m_Impl . Item( index );
                // The cast to Object makes overload resolution choose Remove(Object). Without the
                // cast, the call would bind to Remove(int) itself and recurse without end. Any
                // COMException from the removal is already converted inside Remove(Object).
                Remove( (Object) index );
                return item;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public IDrillBarObject Remove ( string objectID )
        {
            try
            {
                IDrillBarObject item = m_Impl . Item( objectID );
                // Same cast as in Remove(int): without it, the call binds to Remove(string) and
                // recurses.
                Remove( (Object) objectID );
                return item;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
    }
 }
