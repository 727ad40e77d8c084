/*
 * Wraps a COM drill block and exposes three related views of it on demand: free dimensions,
 * hierarchies and free details, each in its own wrapper class. Each getter builds a new wrapper
 * per read and returns null when the implementation returns null. Each getter also rethrows
 * COMExceptions through REException.ConvertInteropToREException. Dispose releases the COM
 * reference held in m_Impl, and the finalizer does so if Dispose was never called.
 */
using System;
 using System . Runtime . InteropServices ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class DrillBlock : MarshalByRefObject , BusinessObjects.Enterprise.RE.IDrillBlock
  { 
  /// <summary>
  /// The wrapped COM object. It is null after Dispose, and the getters read it without checking.
  /// </summary>
  private IDrillBlock m_Impl;
        internal IDrillBlock Interface 
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal DrillBlock ( IDrillBlock impl ) { m_Impl = impl ; }
        ~DrillBlock()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // Guarded so that a second Dispose, or the finalizer after Dispose, releases nothing
            // further.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
            GC.SuppressFinalize(this);
        }
        public BusinessObjects.Enterprise.RE.IDrillDimensions FreeDimensions
        {
            get
            {
                try
                {
                    // A new DrillDimensions is created on every read, so two non-null reads give
                    // two distinct wrappers, and each one later releases the COM reference it was
                    // given.
                    IDrillDimensions impl = m_Impl . FreeDimensions ;
                    if ( impl == null )
                        return null ;
                    return new DrillDimensions ( impl ) ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public BusinessObjects.Enterprise.RE.IDrillHierarchies Hierarchies
        {
            get
            {
                try
                {
                    // Follows the same pattern as FreeDimensions: null passes through, and
                    // anything else gets a fresh DrillHierarchies.
                    IDrillHierarchies impl = m_Impl . Hierarchies ;
                    if ( impl == null )
                        return null ;
                    return new DrillHierarchies ( impl ) ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public BusinessObjects.Enterprise.RE.IDrillDetails FreeDetails
        {
            get
            {
                try
                {
                    // Follows the same pattern again, with the result wrapped in a fresh
                    // DrillDetails.
                    IDrillDetails impl = m_Impl . FreeDetails ;
                    if ( impl == null )
                        return null ;
                    return new DrillDetails ( impl ) ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
    }
 }
