/*
 * Wraps a COM set of values. Items come back as plain strings, rows as RowValue wrappers, and
 * flags and counts as the implementation reports them. Lookups by id, by index and through the
 * indexer converge on GetItem. COMExceptions from the forwarded calls are rethrown through
 * REException.ConvertInteropToREException. Enumeration hands back the implementation's own
 * enumerator rather than a wrapped copy, and Dispose releases the single COM reference.
 */
using System;
 using System . Runtime . InteropServices ;
 using System . Collections ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class Values : MarshalByRefObject , BusinessObjects.Enterprise.RE.IValues
  { 
  /// <summary>
  /// The wrapped COM object. It is null once Dispose has run.
  /// </summary>
  private IValues m_Impl ;
        internal IValues Interface
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal Values ( IValues impl ) { m_Impl = impl ; }
        ~Values()
        {
            Dispose() ; 
        }
        public IEnumerator GetEnumerator ( )
        {
            // Unlike the other collections, nothing is copied into an ArrayList or wrapped. The
            // caller receives the implementation's enumerator and whatever element types it
            // yields.
            IEnumerator enumerator = m_Impl . GetEnumerator ( ) ;
            return enumerator ;
        }
        public virtual void Dispose ( )
        {
            // Guarded so the reference is released only once, even if Dispose is followed by
            // finalization.
            if ( null != m_Impl ) 
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;  
            }
            GC . SuppressFinalize ( this ) ;
        }
        public bool IsDefault ( Object vtIndex )
        {
            try
            {
                // The Object argument is passed through without a type check, as it is in
                // WasSelected and IsSelected.
                return m_Impl . IsDefault ( vtIndex ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public bool WasSelected ( Object vtIndex )
        {
            try
            {
                return m_Impl . WasSelected ( vtIndex ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            } 
        }
        public bool IsSelected ( Object vtIndex )
        {
            try
            {
                return m_Impl . IsSelected ( vtIndex ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            } 
        }
        public bool IsFirst
        {
            get
            {
                try
                {
                    return m_Impl . IsFirst ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool IsLast
        {
            get
            {
                try
                {
                    return m_Impl . IsLast ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool IsMultiColumns
        {
            get
            {
                try
                {
                    return m_Impl . IsMultiColumns ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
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
        public int Index
        {
            get
            {
                try
                {
                    return m_Impl . Index ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public string Name
        {
            get
            {
                try
                {
                    return m_Impl . Name ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// The Object parameter lets ItemByID pass a string and ItemByIndex pass a boxed int
        /// through one call. The result is a plain string, so nothing needs wrapping or releasing.
        /// </summary>
        private String GetItem ( Object vtIndex )
        {
            try
            {
                return m_Impl . Item ( vtIndex ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public string ItemByID ( string id )
        {
            try
            {
                return GetItem ( id ) ;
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
        public BusinessObjects.Enterprise.RE.IRowValue GetRowValue ( int lIndex )
        {
            try
            {
                // A new RowValue is created on each call and owns the COM reference it receives. A
                // null result is returned as null.
                IRowValue impl = m_Impl . GetRowValue ( lIndex ) ;
                if ( impl == null ) return null ;
                return new RowValue ( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
    }
 }
