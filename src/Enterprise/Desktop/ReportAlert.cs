/*
 * Wraps one COM report alert in a managed class. It exposes a read-write viewer URL and alert set
 * size, and a read-only name and enabled flag. Each accessor first throws ObjectDisposedException
 * if Dispose has already nulled m_Impl. It then forwards to the COM object, casts the value and
 * calls GC.KeepAlive so m_Impl stays reachable until the call completes. Wrappers come from the
 * internal constructor (given a raw COM interface), from the public constructor (given another
 * wrapper), or from the Interface getter. Dispose releases the runtime callable wrapper once, and
 * the finalizer calls it only when the caller did not.
 */
namespace AlraLios.Enterprise.Desktop
{
    /// <summary>
    /// Summary description for ReportAlert.
    /// </summary>
    public partial class ReportAlert : System.MarshalByRefObject, System.IDisposable, ISReportAlert
    {
        /// <summary>
        /// The wrapped alert. It is null after Dispose, which is how each accessor detects
        /// disposal.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportAlert m_Impl;
        internal ISReportAlert Interface
        {
            get
            {
                // GetIUnknownForObject adds a reference that the Release below returns, so the raw
                // pointer is not kept. This getter makes no disposal check.
                System.IntPtr iit = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation is passed on unchanged, so both wrappers share it and
                // disposing either one only clears its own field.
                object xx = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iit, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iit);
                return new ReportAlert((AlraLios.Enterprise.Desktop.Internal.ISReportAlert)xx);
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportAlert COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ReportAlert)m_Impl;
            }
        }
        public AlraLios.Enterprise.Desktop.Internal.ISReportAlert COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISReportAlert)m_Impl;
            }
        }
        /// <summary>
        /// Takes impl as given, without adding a COM reference, so this wrapper's Dispose releases
        /// impl itself.
        /// </summary>
        internal ReportAlert(AlraLios.Enterprise.Desktop.Internal.ISReportAlert impl)
        {
            m_Impl = impl;
        }
        public ReportAlert(ISReportAlert impl)
        {
            // Requires a ReportAlert wrapper, otherwise InvalidCastException. The new wrapper holds
            // its own reference to the COM object, so disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISReportAlert src = ((ReportAlert)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportAlert)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        ~ReportAlert()
        {
            // Reached only if Dispose was not called first, because Dispose suppresses
            // finalization.
            Dispose();
        }
        // DIDispose
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only a runtime callable wrapper is released; a managed implementation is simply
                // dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // DIProperty
        public string ViewerURL
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    // Casting to string keeps a null from COM as null.
                    string retVal = (string)m_Impl.ViewerURL;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
            set
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    m_Impl.ViewerURL = (string)value;
                    System.GC.KeepAlive(m_Impl);
                }
            }
        }

        // DIProperty
        public int AlertSetSize
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    int retVal = (int)m_Impl.AlertSetSize;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
            set
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    // No range check is made here; any int, including zero or negatives, is passed
                    // to the COM property.
                    m_Impl.AlertSetSize = (int)value;
                    System.GC.KeepAlive(m_Impl);
                }
            }
        }

        // DIProperty
        public string Name
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    // Name has no setter in this wrapper, so it can only be read.
                    string retVal = (string)m_Impl.Name;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        }

        // DIProperty
        public bool Enabled
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    bool retVal = (bool)m_Impl.Enabled;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        }
    }
}
