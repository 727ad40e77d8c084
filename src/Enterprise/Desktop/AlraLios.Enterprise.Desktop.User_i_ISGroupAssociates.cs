/*
 * Wraps a native group-associates collection behind the public ISGroupAssociates interface and
 * forwards each call to the object held in m_Impl. The indexer, Add, Delete, Clear, Count and Type
 * throw ObjectDisposedException once Dispose has set m_Impl to null. Each forwarded call is
 * followed by GC.KeepAlive, which keeps the held object reachable until the native call has
 * returned. Dispose runs either directly or from the finalizer, releases a COM object and clears
 * the field, so no member should be called after it.
 */
namespace AlraLios.Enterprise.Desktop
{
    public partial class Groups : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Desktop.ISGroupAssociates
    {
        /// <summary>
        /// This is the only state the members share, and it is null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates m_Impl;
        internal ISGroupAssociates Interface
        {
            get
            {
                // GetIUnknownForObject adds a native reference, and the Release two lines down
                // gives it back once the typed object exists.
                System.IntPtr hr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                // A managed, non-COM implementation is reused as it is instead of being looked up
                // by pointer.
                object temp = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(hr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(hr);
                // The result is a second Groups wrapper over the same underlying object, with its
                // own Dispose and finalizer.
                return (AlraLios.Enterprise.Desktop.ISGroupAssociates)(new AlraLios.Enterprise.Desktop.Groups((AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates)temp));
            }
        }

        /// <summary>
        /// Casts the held object to the internal class type; after Dispose the cast of null returns
        /// null.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.Groups COM_CLASS { get { return (AlraLios.Enterprise.Desktop.Internal.Groups)m_Impl; } }

        public AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates COM_INTERFACE { get { return m_Impl; } }

        /// <summary>
        /// Stores the object as given without adding a reference, so this wrapper's Dispose later
        /// calls ReleaseComObject on that very object if it is a COM object.
        /// </summary>
        internal Groups(AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates impl)
        {
            m_Impl = impl;
        }
        /// <summary>
        /// Works only with a Groups instance; other implementations throw on the cast. The new
        /// wrapper holds its own reference to the native object.
        /// </summary>
        public Groups(AlraLios.Enterprise.Desktop.ISGroupAssociates impl)
        {
            AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates src = ((Groups)impl).COM_INTERFACE;
            // A COM object gets a runtime-callable wrapper of its own, so each wrapper's Dispose
            // releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates)System.Runtime.InteropServices.Marshal.GetUniqueObjectForIUnknown(unk);
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~Groups()
        {
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Returns the native enumerator itself, so items come back exactly as the native side
            // yields them, with no wrapping.
            System.Collections.IEnumerator __retval = m_Impl.GetEnumerator();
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
            // Stops the finalizer from running Dispose again on an object that has already been
            // released.
            System.GC.SuppressFinalize(this);
        }

        public int this[object index]
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // The index object goes to the native side unchanged, and the native side decides
                // its meaning and range.
                return m_Impl[index];
            }
        }
        public void Add(int newId)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Add(newId);
            System.GC.KeepAlive(m_Impl);
        }

        public void Delete(object index)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Delete(index);
            System.GC.KeepAlive(m_Impl);
        }

        public void Clear()
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Clear();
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


        public AlraLios.Enterprise.Desktop.CeGroupAssociateType Type
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Desktop.CeGroupAssociateType __retval = m_Impl.Type;
                System.GC.KeepAlive(m_Impl);
                return __retval;
            }
        }
    }
}
