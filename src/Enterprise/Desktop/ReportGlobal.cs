/*
 * Wraps the COM report global object. It exposes a read-write embedded link URL and the object's
 * processing extensions as a managed ProcessingExtensions wrapper. A wrapper can be created from a
 * PluginInterface (by constructor or explicit cast), from the raw COM interface, or from another
 * ReportGlobal. The accessors check m_Impl for null to detect disposal, forward to the COM object
 * and then call GC.KeepAlive. Dispose releases the runtime callable wrapper and suppresses the
 * finalizer.
 */
using System;
using AlraLios.Enterprise;
namespace AlraLios.Enterprise.Desktop
{
    /// <summary>
    /// Summary description for ReportGlobal.
    /// </summary>
    public partial class ReportGlobal : System.MarshalByRefObject, System.IDisposable, ISReportGlobal
    {
        /// <summary>
        /// Null once Dispose has run; accessors then throw ObjectDisposedException.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportGlobal m_Impl;
        internal ISReportGlobal Interface
        {
            get
            {
                System.IntPtr iit = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object xx = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iit, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iit);
                return new ReportGlobal((AlraLios.Enterprise.Desktop.Internal.ISReportGlobal)xx);
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportGlobal COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ReportGlobal)m_Impl;
            }
        }
        public AlraLios.Enterprise.Desktop.Internal.ISReportGlobal COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISReportGlobal)m_Impl;
            }
        }

		public ReportGlobal(PluginInterface existingObject)
		{
            // existingObject.COM_INTERFACE is read three times in these two lines, and a null
            // existingObject throws NullReferenceException before any COM work. The reference
            // added here is returned by the Release below.
            System.IntPtr iit = System.Runtime.InteropServices.Marshal.GetIUnknownForObject((object)existingObject.COM_INTERFACE);
            object xx = (System.Runtime.InteropServices.Marshal.IsComObject((object)existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iit, ((object)existingObject.COM_INTERFACE).GetType()) : (object)existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(iit);
			// The cast throws InvalidCastException when the plugin object does not implement the
			// internal report global interface. For a COM object, the runtime checks this through
			// QueryInterface.
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISReportGlobal) xx;
		}
		
		/// <summary>
		/// Lets callers write (ReportGlobal)plugin. Each cast constructs a new wrapper, which the
		/// caller should dispose.
		/// </summary>
		public static explicit operator ReportGlobal(PluginInterface existingObject)
		{
			return new ReportGlobal(existingObject);
		}

        /// <summary>
        /// Adopts impl without taking a COM reference, so this wrapper's Dispose releases impl
        /// itself.
        /// </summary>
        internal ReportGlobal(AlraLios.Enterprise.Desktop.Internal.ISReportGlobal impl)
        {
            m_Impl = impl;
        }
		public ReportGlobal(ISReportGlobal impl)
		{
			// Only another ReportGlobal wrapper is accepted. The new wrapper holds its own reference
			// to the COM object, so disposing either one leaves the other usable.
			AlraLios.Enterprise.Desktop.Internal.ISReportGlobal src = ((ReportGlobal)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISReportGlobal)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
        ~ReportGlobal()
        {
            Dispose();
        }
        // DIDispose
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only COM objects are released; a managed implementation is just dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // DIProperty
        public string EmbeddedLinkURL
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    string retVal = (string)m_Impl.EmbeddedLinkURL;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
            set
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    m_Impl.EmbeddedLinkURL = (string)value;
                    System.GC.KeepAlive(m_Impl);
                }
            }
        }

        // DIProperty
		public AlraLios.Enterprise.Desktop.ProcessingExtensions ProcessingExtensions
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    // The result is cast to the internal extensions interface, and a null result
                    // is returned as null.
                    AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions retVal = (AlraLios.Enterprise.Desktop.Internal.ISProcessingExtensions)m_Impl.ProcessingExtensions;
                    System.GC.KeepAlive(m_Impl);
                    if (retVal == null) return null;
                    // Each read wraps the interface in a new ProcessingExtensions, so two reads
                    // give two separate wrappers.
                    return new ProcessingExtensions(retVal);
                }
            }
        }
    }
}
