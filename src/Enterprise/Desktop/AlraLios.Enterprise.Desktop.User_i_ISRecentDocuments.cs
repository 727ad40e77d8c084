/*
 * Wraps a native recent-documents list behind the public ISRecentDocuments interface and turns
 * each native entry it returns into a RecentDocument wrapper. Entries leave through the indexer,
 * AddRecentDoc and the private RecentDocumentsEnum. RemoveDocByID, GetMax, SetMax, Count and
 * ActionType pass their values through unchanged. All of these, and the indexer, throw
 * ObjectDisposedException once Dispose has nulled m_Impl. Each forwarded call is followed by
 * GC.KeepAlive so the held object stays reachable until the native call has returned.
 */
namespace AlraLios.Enterprise.Desktop
{
    public partial class RecentDocuments : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Desktop.ISRecentDocuments
    {
        /// <summary>
        /// This is the single piece of state that all members read, and it is null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISRecentDocuments m_Impl;
        internal ISRecentDocuments Interface
        {
            get
            {
                // GetIUnknownForObject adds a native reference, which Release gives back right
                // after the typed object is obtained.
                System.IntPtr hr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                // A managed, non-COM implementation is reused directly instead of being looked up
                // by pointer.
                object temp = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(hr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(hr);
                // Returns a separate RecentDocuments wrapper over the same underlying list, with
                // its own Dispose and finalizer.
                return (AlraLios.Enterprise.Desktop.ISRecentDocuments)(new AlraLios.Enterprise.Desktop.RecentDocuments((AlraLios.Enterprise.Desktop.Internal.ISRecentDocuments)temp));
            }
        }

        /// <summary>
        /// Casts the held object to the internal class type; after Dispose this yields null.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.RecentDocuments COM_CLASS { get { return (AlraLios.Enterprise.Desktop.Internal.RecentDocuments)m_Impl; } }

        public AlraLios.Enterprise.Desktop.Internal.ISRecentDocuments COM_INTERFACE { get { return m_Impl; } }

        internal RecentDocuments(AlraLios.Enterprise.Desktop.Internal.ISRecentDocuments impl)
        {
            // Keeps the object as given without adding a reference, and this wrapper's Dispose
            // later calls ReleaseComObject on it if it is a COM object.
            m_Impl = impl;
        }
        /// <summary>
        /// Only accepts another RecentDocuments; any other implementation of the interface fails
        /// the cast with InvalidCastException. The new wrapper holds its own reference to the COM
        /// object, so disposing either one leaves the other usable.
        /// </summary>
        public RecentDocuments(AlraLios.Enterprise.Desktop.ISRecentDocuments impl)
        {
            AlraLios.Enterprise.Desktop.Internal.ISRecentDocuments src = ((RecentDocuments)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISRecentDocuments)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Runs only when Dispose was skipped, because Dispose suppresses finalization.
        /// </summary>
        ~RecentDocuments()
        {
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Entries are wrapped one at a time by RecentDocumentsEnum as Current is read, not all
            // at once here.
            System.Collections.IEnumerator __retval = new RecentDocumentsEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return __retval;
        }

        public virtual void Dispose()
        {
            // A repeated Dispose finds m_Impl null and only suppresses finalization again.
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public AlraLios.Enterprise.Desktop.RecentDocument this[object index]
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISRecentDocument __retval = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                // A null native entry is returned as null rather than wrapped.
                if (__retval == null) return null;
                // Each read builds a new RecentDocument, so reading one index twice gives two
                // distinct wrappers.
                return new AlraLios.Enterprise.Desktop.RecentDocument(__retval);
            }
        }
        public AlraLios.Enterprise.Desktop.RecentDocument AddRecentDoc(int docID, System.String kind)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // docID and kind reach the native list unchanged, and a null result stays null instead
            // of being wrapped.
            AlraLios.Enterprise.Desktop.Internal.ISRecentDocument __retval = m_Impl.AddRecentDoc(docID, kind);
            System.GC.KeepAlive(m_Impl);
            if (__retval == null) return null;
            return new AlraLios.Enterprise.Desktop.RecentDocument(__retval);
        }

        public bool RemoveDocByID(int docID)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // The bool comes straight from the native list, and nothing here checks docID.
            bool __retval = m_Impl.RemoveDocByID(docID);
            System.GC.KeepAlive(m_Impl);
            return __retval;
        }

        public int GetMax()
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // The limit is read from the native list on each call and is not cached.
            int __retval = m_Impl.GetMax();
            System.GC.KeepAlive(m_Impl);
            return __retval;
        }

        public void SetMax(int maxCount)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // maxCount goes to the native list without any range check here, so the native side
            // decides what happens with zero or negative values.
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


        public AlraLios.Enterprise.Desktop.CeRecentActionType ActionType
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // Read from the native list on every access, not stored in the wrapper.
                AlraLios.Enterprise.Desktop.CeRecentActionType __retval = m_Impl.ActionType;
                System.GC.KeepAlive(m_Impl);
                return __retval;
            }
        }


        /// <summary>
        /// Adapter over the native enumerator that hands out RecentDocument wrappers, while
        /// MoveNext and Reset are forwarded directly.
        /// </summary>
        private class RecentDocumentsEnum : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator m_Impl;
            internal RecentDocumentsEnum(System.Collections.IEnumerator e)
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
                    // Builds a new RecentDocument on each read of Current, and an entry that is
                    // not an internal ISRecentDocument makes the cast throw InvalidCastException.
                    object __retval = new AlraLios.Enterprise.Desktop.RecentDocument((AlraLios.Enterprise.Desktop.Internal.ISRecentDocument)m_Impl.Current);
                    System.GC.KeepAlive(m_Impl);
                    return __retval;
                }
            }

        }
    }
}
