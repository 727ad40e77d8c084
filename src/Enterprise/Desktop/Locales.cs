/*
 * Wraps a COM locale list in a managed class that callers can enumerate, index, add to, delete
 * from and clear. Every member forwards to the single field m_Impl. The collection members other
 * than GetEnumerator first check that Dispose has not nulled m_Impl, and throw
 * ObjectDisposedException if it has. After each COM call, GC.KeepAlive keeps m_Impl reachable
 * until the call has returned. Dispose, or the finalizer when Dispose was skipped, releases the
 * runtime callable wrapper. The Interface getter and the public constructor build further wrappers
 * over the same list.
 */
namespace AlraLios.Enterprise.Desktop
{
    /// <summary>
    /// Summary description for Locales.
    /// </summary>
    public partial class Locales : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISLocales
    {
        /// <summary>
        /// Set by a constructor and nulled by Dispose; every member that checks for disposal tests
        /// this field for null.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISLocales m_Impl;
        internal ISLocales Interface
        {
            get
            {
                // Builds a second wrapper over the same object. GetIUnknownForObject adds a COM
                // reference that the Release below gives back, so the raw pointer holds no count
                // once the getter returns. This getter makes no disposal check.
                System.IntPtr iit = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation that is not a COM object is passed on as is, so both
                // wrappers then share one instance.
                object xx = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iit, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iit);
                return new Locales((AlraLios.Enterprise.Desktop.Internal.ISLocales)xx);
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.Locales COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.Locales)m_Impl;
            }
        }
        public AlraLios.Enterprise.Desktop.Internal.ISLocales COM_INTERFACE
        {
            get
            {
                return (AlraLios.Enterprise.Desktop.Internal.ISLocales)m_Impl;
            }
        }
        internal Locales(AlraLios.Enterprise.Desktop.Internal.ISLocales impl)
        {
            m_Impl = impl;
        }
        public Locales(ISLocales impl)
        {
            // Requires a Locales wrapper, otherwise InvalidCastException; this instance then
            // holds its own reference to the same locale list.
            AlraLios.Enterprise.Desktop.Internal.ISLocales src = ((Locales)impl).COM_INTERFACE;
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISLocales)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        ~Locales()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization.
            Dispose();
        }
        // DIMethod
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Items come straight from the COM enumerator, not wrapped. There is no disposal check
            // here, so enumerate only before Dispose.
            System.Collections.IEnumerator retVal = (System.Collections.IEnumerator)m_Impl.GetEnumerator();
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }

        // DIDispose
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only a runtime callable wrapper is released. Nulling the field makes a second
                // Dispose do nothing except suppress finalization again.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        // DIDefaultProperty
        public string this[object index]
        {
            get
            {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                {
                    // index is passed unchanged to the COM list, and the result is cast to string,
                    // so a null item comes back as null.
                    return (string)m_Impl[index];
                }
            }
        }

        // DIFunction
        public void Add(string localeName)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            {
                m_Impl.Add(localeName);
                System.GC.KeepAlive(m_Impl);
            }
        }

        // DIFunction
        public void Delete(object index)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            {
                m_Impl.Delete(index);
                System.GC.KeepAlive(m_Impl);
            }
        }

        // DIFunction
        public void Clear()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            {
                m_Impl.Clear();
                System.GC.KeepAlive(m_Impl);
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
    }
}
