/*
 * Exposes two read-write string properties of a COM drill-from element: an object id and a filter.
 * Each get and set goes straight to m_Impl. A COMException on either property is rethrown through
 * REException.ConvertInteropToREException. Dispose releases the COM reference and clears m_Impl,
 * after which the properties fail.
 */
using System;
 using System . Runtime . InteropServices ;
 using BusinessObjects . Enterprise . RE ;
 namespace BusinessObjects.Enterprise.RE.Internal
 { 
  internal class DrillFromElement : MarshalByRefObject , BusinessObjects.Enterprise.RE.IDrillFromElement
  { 
  /// <summary>
  /// The wrapped COM object. It is null after Dispose, and the properties do not guard against
  /// that.
  /// </summary>
  private IDrillFromElement m_Impl;
        internal IDrillFromElement Interface 
        {
            get
            {
                return m_Impl ; 
            }
        }
  internal DrillFromElement ( IDrillFromElement impl ) { m_Impl = impl ; }
        ~DrillFromElement()
        {
            Dispose();
        }
        public virtual void Dispose ( )
        {
            // Releases the COM reference only while it is still held, so repeated Dispose calls
            // are harmless.
            if ( null != m_Impl )
            {
                Marshal . ReleaseComObject ( m_Impl ) ;
                m_Impl = null ;
            }
            GC.SuppressFinalize(this);
        }
        public string ObjectID
        {
            get
            {
                try
                {
                    return m_Impl . ObjectID ;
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
                    // The value is passed as given, with no null or format check here. A rejection
                    // by the implementation arrives as a COMException and is converted.
                    m_Impl . ObjectID = value ;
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
                    // The public Filter property reads and writes the implementation member
                    // spelled filter.
                    return m_Impl . filter ;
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
                    // Like ObjectID, the value is forwarded without validation.
                    m_Impl . filter = value ;
                }
                catch ( COMException x )
                {
                    throw ( REException . ConvertInteropToREException ( x ) ) ;
                }
            }
        }
    }
 }
