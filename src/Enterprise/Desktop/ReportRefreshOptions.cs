/*
 * Wraps a COM set of report refresh options that callers add to, remove from and query one option
 * at a time. Options are given as the public CeReportRefreshOption enum. AddOption and
 * RemoveOption cast it to the internal enum of the same name, which keeps the numeric value, while
 * GetOptionEnabled passes it to the COM indexer unchanged. Each method throws
 * ObjectDisposedException once Dispose has nulled m_Impl, and keeps m_Impl alive until the COM
 * call returns.
 */
namespace AlraLios.Enterprise.Desktop
{
    /// <summary>
    /// Summary description for ReportRefreshOptions.
    /// </summary>
    public partial class ReportRefreshOptions : System.MarshalByRefObject, System.IDisposable, ISReportRefreshOptions
    {
        /// <summary>
        /// Null after Dispose; each method tests this before calling COM.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions m_Impl;
        internal ISReportRefreshOptions Interface
        {
            get
            {
                // The reference added by GetIUnknownForObject is balanced by Release; this getter
                // makes no disposal check.
                System.IntPtr iit = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object xx = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iit, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iit);
                return new ReportRefreshOptions((AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions)xx);
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportRefreshOptions COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ReportRefreshOptions)m_Impl;
            }
        }
        public AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions)m_Impl;
            }
        }
        /// <summary>
        /// Adopts impl without adding a reference, so this wrapper's Dispose releases impl itself.
        /// </summary>
        internal ReportRefreshOptions(AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions impl)
        {
            m_Impl = impl;
        }
        public ReportRefreshOptions(ISReportRefreshOptions impl)
        {
            // The argument must be a ReportRefreshOptions wrapper; any other
            // ISReportRefreshOptions implementation throws InvalidCastException. The new wrapper
            // holds its own reference to the COM object, so disposing either one leaves the other
            // usable.
            AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions src = ((ReportRefreshOptions)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportRefreshOptions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        ~ReportRefreshOptions()
        {
            // Only reached when Dispose was skipped.
            Dispose();
        }
        // DIDispose
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only runtime callable wrappers are released. The field is then nulled, so later
                // calls throw ObjectDisposedException.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // DIFunction
        public void AddOption(CeReportRefreshOption option)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            {
                // The cast keeps the number: a public option with value 2 reaches COM as the
                // internal option with value 2. The two enums must therefore keep matching values.
                m_Impl.AddOption((AlraLios.Enterprise.Desktop.Internal.CeReportRefreshOption)option);
                System.GC.KeepAlive(m_Impl);
            }
        }

        // DIFunction
        public void RemoveOption(CeReportRefreshOption option)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            {
                // Uses the same numeric enum cast as AddOption.
                m_Impl.RemoveOption((AlraLios.Enterprise.Desktop.Internal.CeReportRefreshOption)option);
                System.GC.KeepAlive(m_Impl);
            }
        }

        // DIFunction
        public bool GetOptionEnabled(CeReportRefreshOption option)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            {
                // Unlike the two methods above, option is not cast to the internal enum. The COM
                // indexer receives the public enum value, and its result is cast to bool.
                bool retVal = (bool)m_Impl[option];
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
        }
    }
}
