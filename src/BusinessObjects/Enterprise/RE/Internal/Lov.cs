/*
 * Wraps a COM list of values and exposes its paging, search, sort and nested-prompt settings, plus
 * the value sets it produces. Scalar settings and status values are forwarded to m_Impl on every
 * access, with nothing cached. Value sets and nested prompts come back as new Values or Prompts
 * wrappers, or as null. COMExceptions from the forwarded calls are rethrown through
 * REException.ConvertInteropToREException. Dispose releases the single COM reference, after which
 * the forwarding members cannot reach an implementation.
 */
using System;
 using System . Runtime . InteropServices;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class Lov : MarshalByRefObject, BusinessObjects.Enterprise.RE.ILov
  { 
  /// <summary>
  /// The wrapped COM object. Every property and method below dereferences it without a null check.
  /// </summary>
  private ILov m_Impl;
        internal ILov Interface 
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal Lov ( ILov impl ) { m_Impl = impl ; }
        ~Lov()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // The null check lets Dispose run more than once, for example explicitly and then from
            // the finalizer, while releasing only once.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
            GC.SuppressFinalize(this);
        }
        public int BatchSize
        {
            get
            {
                try
                {
                    // Read live from the implementation on each call.
                    return m_Impl . BatchSize ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
            set
            {
                try
                {
                    // Forwarded with no range check, so zero or negative sizes are left to the
                    // implementation. A refusal surfaces as a converted COMException.
                    m_Impl . BatchSize = value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool ActiveSearch
        {
            get
            {
          try
                {
                    return m_Impl . ActiveSearch ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
            set
            {
                try
                {
                    m_Impl . ActiveSearch = value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public string SearchPattern
        {
            get
            {
                try
                {
                    return m_Impl . SearchPattern ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
            set
            {
                try
                {
                    // The pattern is forwarded as is; a null value is not replaced or trimmed
                    // here.
                    m_Impl . SearchPattern = value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool ActiveSort
        {
            get
            {
                try
                {
                    return m_Impl . ActiveSort ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
            set
            {
                try
                {
                    m_Impl . ActiveSort = value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// The public SortType is backed by the implementation's SignType member.
        /// </summary>
        public SortType SortType
        {
            get
            {
                try
                {
                    // An enum cast keeps the underlying number. For example, a SignType value
                    // numbered 1 reads back as whichever SortType member is numbered 1, or as an
                    // unnamed SortType value if none is. The two enums must therefore keep
                    // matching numbers.
                    return ( SortType ) m_Impl . SignType ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
            set
            {
                try
                {
                    // The reverse cast uses the same numeric correspondence, and a SortType value
                    // with no same-numbered SignType member is still passed through unchecked.
                    m_Impl . SignType = ( SignType ) value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public int SortedColumnIndex
        {
            get
            {
  try
                {
                    return m_Impl . SortedColumnIndex ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
            set
            {
                try
                {
                    // The column index is forwarded without a bounds check.
                    m_Impl . SortedColumnIndex = value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public BusinessObjects.Enterprise.RE.IValues GetAllValues ( )
        {
            try
            {
                // Returns a new Values wrapper on each call, or null when the implementation
                // returns null. The wrapper owns the COM reference it receives and releases it on
                // Dispose or finalization.
                IValues impl = m_Impl . GetAllValues ( ) ;
                if ( impl == null ) 
 return null ;
                return new Values ( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.IValues GetValues ( Int32 lBatchIndex )
        {
            try
            {
                // The batch index is passed straight through with no range check here. An index
                // the implementation refuses comes back as a converted COMException.
                IValues impl = m_Impl . GetValues ( lBatchIndex ) ;
                if ( impl == null ) 
 return null ;
                return new Values ( impl ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public void Refresh ( )
        {
            try
            {
                m_Impl . Refresh ( ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public BusinessObjects.Enterprise.RE.IPrompts NestedPrompts
        {
            get
            {
                try
                {
                    // Each read calls GetNestedPrompts and builds a fresh Prompts wrapper, or
                    // returns null.
                    IPrompts impl = m_Impl . GetNestedPrompts ( ) ;
                    if ( impl == null ) 
                        return null ;
                    return new Prompts ( impl ) ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public void SetNestedPrompts ( )
        {
            try
            {
                // Nothing is returned or wrapped. Only a failure comes back, as a converted
                // COMException.
                m_Impl . SetNestedPrompts ( ) ;
            }
            catch ( COMException x )
            {
                throw ( REException . ConvertInteropToREException ( x ) ) ;
            }
        }
        public object BatchNames
        {
            get
            {
                try
                {
                    // Returned exactly as the implementation supplies it, with no conversion or
                    // wrapping, so callers must inspect its runtime type.
                    return m_Impl . BatchNames ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public int CurrentBatchIndex
        {
            get
            {
                try
                {
                    // Read-only here and fetched fresh on every access, as is CurrentBatchName.
                    return m_Impl . CurrentBatchIndex ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public String CurrentBatchName
        {
            get
            {
                try
                {
                    return m_Impl . CurrentBatchName ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public int MaxColumns
        {
            get
            {
                try
                {
                    return m_Impl . MaxColumns ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
 public bool MustFillNestedPrompts
        {
            get
            {
                try
                {
                    return m_Impl . MustFillNestedPrompts ;
                }
                catch ( COMException x )
               {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public string ID
        {
            get
            {
                try
                {
                    // A read-only pass-through of the implementation's identifier.
                    return m_Impl . ID ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
    }
 }
