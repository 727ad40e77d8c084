/*
 * Exposes one drill-bar object held by the engine as a COM interface, forwarding each property
 * read to that interface and rethrowing any COMException as the engine's REException. The wrapper
 * owns one COM reference, released by Dispose or, failing that, by the finalizer. The Lov property
 * hands out a fresh Lov wrapper that the caller disposes separately.
 */
using System;
 using System . Runtime . InteropServices ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  /// <summary>
  /// Wraps a single object on a drill bar, with its qualification, filter and optional list of
  /// values.
  /// </summary>
  internal class DrillBarObject : MarshalByRefObject , BusinessObjects.Enterprise.RE.IDrillBarObject
  { 
  /// <summary>
  /// The owned COM reference; it is null after Dispose, so no member can be read from a disposed
  /// wrapper.
  /// </summary>
  private IDrillBarObject m_Impl;
        /// <summary>
        /// Hands back the raw interface this wrapper owns and releases in Dispose, so it stays
        /// usable only until then.
        /// </summary>
        internal IDrillBarObject Interface 
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal DrillBarObject ( IDrillBarObject impl ) { m_Impl = impl ; }
        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~DrillBarObject()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // The null check makes a second Dispose call do nothing instead of releasing the COM
            // object again.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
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
                    // Only COMException is converted; other exception types propagate as thrown.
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
        public BusinessObjects.Enterprise.RE.ObjectQualification Qualification
        {
            get
            {
                try
                {
                    // The COM qualification is converted to the public ObjectQualification by
                    // numeric value, so both enums must keep the same members.
                    return  ( BusinessObjects.Enterprise.RE.ObjectQualification ) m_Impl.Qualification ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        /// <summary>
        /// Unlike the other members, this getter has no catch, so a COMException while reading LOV
        /// reaches the caller unconverted.
        /// </summary>
        public BusinessObjects.Enterprise.RE.ILov Lov
        {
            get
            {
                // Each read returns a new Lov wrapper, or null when there is none.
                ILov impl = m_Impl . LOV ;
                return impl == null ? null : new Lov ( impl ) ;
            }
        }
        public string Filter
        {
            get
            {
                try
                {
                    return m_Impl . filter ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
        public bool IsQueryFilter
        {
            get
            {
                try
                {
                    return m_Impl . IsQueryFilter ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
    }
 }
