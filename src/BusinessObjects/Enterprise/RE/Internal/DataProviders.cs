/*
 * Presents a COM data provider collection as DataProvider wrappers and adds a method that returns
 * an XML result view. All members share the one m_Impl reference. Lookups by id, by index and
 * through the indexer all go through GetItem. COMExceptions from those lookups and from Count are
 * rethrown through REException.ConvertInteropToREException. Dispose releases the COM reference and
 * clears the field, and after that the forwarding members can no longer reach an implementation.
 */
using System;
 using System . Runtime . InteropServices ;
 using System . Collections ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class DataProviders : MarshalByRefObject, BusinessObjects.Enterprise.RE.IDataProviders
  { 
  /// <summary>
  /// The wrapped COM object. It is null only after Dispose, and the forwarding members read it
  /// without a null check, so calling them after Dispose ends in a NullReferenceException rather
  /// than a converted exception.
  /// </summary>
  private IDataProviders m_Impl;
        internal IDataProviders Interface
        {
            get
            {
                return m_Impl; 
            }
        }
  internal DataProviders ( IDataProviders impl ) { m_Impl = impl; }
        /// <summary>
        /// Releases the COM reference if the owner never called Dispose.
        /// </summary>
        ~DataProviders()
        {
            Dispose();
        }
        public IEnumerator GetEnumerator ( )
        {
            // Walks the whole implementation collection up front and wraps each element in a
            // DataProvider stored in an ArrayList. The caller therefore enumerates this copy, not
            // the implementation's own enumerator. An empty collection gives an empty enumerator.
            IEnumerator enumerator = m_Impl . GetEnumerator ( ) ;
            ArrayList items = new ArrayList ( ) ;
            while ( enumerator . MoveNext ( ) )
            {
                items . Add ( new DataProvider ( ( IDataProvider ) enumerator . Current ) ) ;
            }
            return items . GetEnumerator ( ) ;
        }
        public virtual void Dispose ( )
        {
            // This check makes a second Dispose, or the finalizer after an explicit Dispose, skip
            // the release.
            if ( null != m_Impl ) 
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null;  
            }
            GC . SuppressFinalize ( this ) ;
        }
        public BusinessObjects.Enterprise.RE.ICharacterView GetResultAsXml ( )
        {
            ICharacterView result = m_Impl . GetResultAsXML ( ) ;
            // A null result from the implementation is returned as null instead of as a
            // CharacterView around null.
            return result == null ? null : new CharacterView ( result ) ;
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
        /// The Object parameter lets ItemByID pass a string and ItemByIndex pass a boxed int
        /// through one call. The implementation receives whichever was passed. A null result stays
        /// null; any other result gets a new DataProvider on every call.
        /// </summary>
        private BusinessObjects.Enterprise.RE.IDataProvider GetItem ( Object index )
        {
            try
            {
                IDataProvider impl = m_Impl.Item( index );
                if ( impl == null )
                    return null;
                return new DataProvider( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.IDataProvider ItemByID ( string id )
        {
            return GetItem( id );
        }
        public BusinessObjects.Enterprise.RE.IDataProvider ItemByIndex ( int index )
        {
            return GetItem( index );
        }
        /// <summary>
        /// The indexer is shorthand for ItemByIndex, so it shares ItemByIndex's null and exception
        /// behaviour.
        /// </summary>
        public BusinessObjects.Enterprise.RE.IDataProvider this [ Int32 pos ]
        {
            get
            {
                return ItemByIndex( pos ) ;
            }
        }
    }
 }
