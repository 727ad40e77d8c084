/*
 * Wraps a COM collection of report alerts so that each element reaches callers as a ReportAlert
 * wrapper, not a raw COM interface. The indexer and the nested ReportAlertsEnum both turn COM
 * items into new ReportAlert objects. Count and the read-write Body pass straight through after
 * the usual disposal check and GC.KeepAlive. Dispose releases only the collection's runtime
 * callable wrapper. Alert wrappers handed out earlier are separate objects with their own Dispose.
 */
namespace AlraLios.Enterprise.Desktop
{
    /// <summary>
    /// Summary description for ReportAlerts.
    /// </summary>
    public partial class ReportAlerts : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISReportAlerts
    {
        /// <summary>
        /// Set by a constructor and nulled by Dispose; accessors treat null as disposed.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportAlerts m_Impl;
        internal ISReportAlerts Interface
        {
            get
            {
                // Same pattern as the other wrappers: the reference added by GetIUnknownForObject
                // is balanced by Release, and no disposal check is made.
                System.IntPtr iit = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object xx = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iit, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iit);
                return new ReportAlerts((AlraLios.Enterprise.Desktop.Internal.ISReportAlerts)xx);
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportAlerts COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ReportAlerts)m_Impl;
            }
        }
        public AlraLios.Enterprise.Desktop.Internal.ISReportAlerts COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISReportAlerts)m_Impl;
            }
        }
        internal ReportAlerts(AlraLios.Enterprise.Desktop.Internal.ISReportAlerts impl)
        {
            m_Impl = impl;
        }
        public ReportAlerts(ISReportAlerts impl)
        {
            // Only a ReportAlerts wrapper is accepted; this instance takes its own reference to the collection.
            AlraLios.Enterprise.Desktop.Internal.ISReportAlerts src = ((ReportAlerts)impl).COM_INTERFACE;
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportAlerts)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        ~ReportAlerts()
        {
            Dispose();
        }
        // DIMethod
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Wraps the COM enumerator so that foreach yields ReportAlert objects. There is no
            // disposal check, so enumerate only before Dispose.
            System.Collections.IEnumerator retVal = (System.Collections.IEnumerator)new ReportAlertsEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }

        // DIDispose
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // DIDefaultProperty
        public AlraLios.Enterprise.Desktop.ReportAlert this[object index]
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    // index goes unchanged to the COM indexer, and its result is cast to the
                    // internal alert interface.
                    AlraLios.Enterprise.Desktop.Internal.ISReportAlert retVal = (AlraLios.Enterprise.Desktop.Internal.ISReportAlert)m_Impl[index];
                    System.GC.KeepAlive(m_Impl);
                    // A null from COM is returned as null rather than wrapped.
                    if (retVal == null) return null;
                    // Each read builds a fresh wrapper through the internal constructor, which
                    // takes no extra reference. Reading the same index twice therefore gives two
                    // wrapper objects.
                    return new ReportAlert(retVal);
                }
            }
        }

        // DIProperty
        public string Body
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    string retVal = (string)m_Impl.Body;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
            set
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    m_Impl.Body = (string)value;
                    System.GC.KeepAlive(m_Impl);
                }
            }
        }

        // DIProperty
        public int Count
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    int retVal = (int)m_Impl.Count;
                    System.GC.KeepAlive(m_Impl);
                    return retVal;
                }
            }
        }

		/// <summary>
		/// Adapts the COM enumerator: moving and resetting are delegated, and only Current is
		/// converted.
		/// </summary>
		private class ReportAlertsEnum : System.Collections.IEnumerator
		{
			/// <summary>
			/// The underlying enumerator; this class never releases it or nulls it.
			/// </summary>
			private System.Collections.IEnumerator m_Impl = null;
			internal ReportAlertsEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}
			public bool MoveNext()
			{
				bool more = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);
				return more;
			}
			public void Reset()
			{
				m_Impl.Reset();
			    System.GC.KeepAlive(m_Impl);
			}
			public object Current
			{
				get
				{
					// Every read of Current constructs a new ReportAlert, so code that reads
					// Current twice in one step gets two wrappers.
					object retVal = new ReportAlert((AlraLios.Enterprise.Desktop.Internal.ISReportAlert)m_Impl.Current);
				    System.GC.KeepAlive(m_Impl);
					return retVal;
				}
			}
		}
	}
}
