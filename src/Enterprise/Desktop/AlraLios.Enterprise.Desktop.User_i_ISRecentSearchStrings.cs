/*
 * Wraps a native recent-search-strings list behind the public ISRecentSearchStrings interface and
 * turns each native entry it hands out into a RecentSearchString wrapper. Entries leave through
 * the indexer, AddSearchString and the private RecentSearchStringsEnum. GetMax, SetMax and Count
 * pass values through unchanged. The indexer and these members throw ObjectDisposedException once
 * Dispose has nulled m_Impl. Each forwarded call is followed by GC.KeepAlive so the held object
 * stays reachable until the native call returns.
 */
namespace AlraLios.Enterprise.Desktop
{
    public partial class RecentSearchStrings : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Desktop.ISRecentSearchStrings
    {
        /// <summary>
        /// The only state shared by the members, and it is null once Dispose has run.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISRecentSearchStrings m_Impl;
        internal ISRecentSearchStrings Interface
        {
            get
            {
                // GetIUnknownForObject adds a native reference, which the Release two lines down
                // gives back.
                System.IntPtr hr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                // A non-COM implementation is reused as it is instead of being looked up by
                // pointer.
                object temp = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(hr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(hr);
                // Produces another RecentSearchStrings wrapper over the same underlying list, with
                // its own Dispose and finalizer.
                return (AlraLios.Enterprise.Desktop.ISRecentSearchStrings)(new AlraLios.Enterprise.Desktop.RecentSearchStrings((AlraLios.Enterprise.Desktop.Internal.ISRecentSearchStrings)temp));
            }
        }

        /// <summary>
        /// Casts the held object to the internal class type; after Dispose the cast of null yields
        /// null.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.RecentSearchStrings COM_CLASS { get { return (AlraLios.Enterprise.Desktop.Internal.RecentSearchStrings)m_Impl; } }

        public AlraLios.Enterprise.Desktop.Internal.ISRecentSearchStrings COM_INTERFACE { get { return m_Impl; } }

        internal RecentSearchStrings(AlraLios.Enterprise.Desktop.Internal.ISRecentSearchStrings impl)
        {
            // Stores the object as given without adding a reference, and this wrapper's Dispose
            // later releases it if it is a COM object.
            m_Impl = impl;
        }
        /// <summary>
        /// The argument must be a RecentSearchStrings, otherwise the cast throws. The new wrapper
        /// holds its own reference to the COM object, so disposing either one leaves the other
        /// usable.
        /// </summary>
        public RecentSearchStrings(AlraLios.Enterprise.Desktop.ISRecentSearchStrings impl)
        {
            AlraLios.Enterprise.Desktop.Internal.ISRecentSearchStrings src = ((RecentSearchStrings)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISRecentSearchStrings)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Only runs when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~RecentSearchStrings()
        {
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Native entries are wrapped lazily by RecentSearchStringsEnum when Current is read.
            System.Collections.IEnumerator __retval = new RecentSearchStringsEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return __retval;
        }

        public virtual void Dispose()
        {
            // A second Dispose finds m_Impl null and only repeats SuppressFinalize.
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public AlraLios.Enterprise.Desktop.RecentSearchString this[object index]
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString __retval = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                // A null native entry comes back as null instead of being wrapped.
                if (__retval == null) return null;
                // A new RecentSearchString is built on every read, so the same index read twice
                // gives two distinct wrappers.
                return new AlraLios.Enterprise.Desktop.RecentSearchString(__retval);
            }
        }
        public AlraLios.Enterprise.Desktop.RecentSearchString AddSearchString(System.String queryTerm)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // queryTerm reaches the native list unchanged, and a null result stays null.
            AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString __retval = m_Impl.AddSearchString(queryTerm);
            System.GC.KeepAlive(m_Impl);
            if (__retval == null) return null;
            return new AlraLios.Enterprise.Desktop.RecentSearchString(__retval);
        }

        public int GetMax()
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // The limit is read from the native list on each call.
            int __retval = m_Impl.GetMax();
            System.GC.KeepAlive(m_Impl);
            return __retval;
        }

        public void SetMax(int maxCount)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // maxCount is passed on without any range check here, so the native side decides how
            // zero or negative values are handled.
            m_Impl.SetMax(maxCount);
            System.GC.KeepAlive(m_Impl);
        }


        public int Count
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                int __retval = m_Impl.Count;
                System.GC.KeepAlive(m_Impl);
                return __retval;
            }
        }


        /// <summary>
        /// Adapter over the native enumerator that returns RecentSearchString wrappers, while
        /// MoveNext and Reset are forwarded directly.
        /// </summary>
        private class RecentSearchStringsEnum : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator m_Impl;
            internal RecentSearchStringsEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }

            public bool MoveNext()
            {
                bool __retval = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return __retval;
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
                    // Wraps the native current entry on each read, and an entry that is not an
                    // internal ISRecentSearchString makes the cast throw InvalidCastException.
                    object __retval = new AlraLios.Enterprise.Desktop.RecentSearchString((AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString)m_Impl.Current);
                    System.GC.KeepAlive(m_Impl);
                    return __retval;
                }
            }

        }
    }
}
