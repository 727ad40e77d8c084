/*
 * Presents one drill detail from the engine's COM interface as read-only properties, converting
 * each COMException raised by the name, ID, filter or description reads into an REException. It
 * owns a single COM reference that Dispose releases once and nulls, with the finalizer as a
 * fallback when Dispose is never called.
 */
using System;
 using System . Runtime . InteropServices ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  /// <summary>
  /// Wraps a single drill detail: its name, ID, filter, description and optional list of values.
  /// </summary>
  internal class DrillDetail : MarshalByRefObject , BusinessObjects.Enterprise.RE.IDrillDetail
  { 
  /// <summary>
  /// Null once Dispose has released it; reading any property afterwards would dereference null
  /// rather than reach the engine.
  /// </summary>
  private IDrillDetail m_Impl;
        /// <summary>
        /// Exposes the same reference this wrapper releases, so holders of it must not use it after
        /// Dispose.
        /// </summary>
        internal IDrillDetail Interface 
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal DrillDetail ( IDrillDetail impl ) { m_Impl = impl ; }
        ~DrillDetail()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // Nulling the reference after release makes repeated Dispose calls harmless.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
            // Suppressing finalization here means the finalizer runs only for wrappers never
            // disposed explicitly.
            GC.SuppressFinalize(this);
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
        public string ID
        {
            get
            {
                try
                {
                    return m_Impl . ID ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public string Filter
        {
            get
            {
                try
                {
                    // The lowercase member name is the one the COM interface declares.
                    return m_Impl . filter ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public string Description
        {
            get
            {
                try
                {
                    return m_Impl . Description ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// This getter has no try block, so a COMException raised while reading LOV is not
        /// converted to an REException.
        /// </summary>
        public BusinessObjects.Enterprise.RE.ILov Lov
        {
            get
            {
                // Each read builds a new Lov wrapper, or returns null when the detail has no list
                // of values.
                ILov impl = m_Impl . LOV ;
                return impl == null ? null : new Lov ( impl ) ;
            }
        }
    }
 }
