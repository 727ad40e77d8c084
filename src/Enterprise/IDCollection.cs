/*
 * Wraps an inner ID-collection object, either a COM object or a managed one, in a disposable class
 * that forwards each call to it. The checked members test for disposal first, then call the inner
 * object, then read the field again so the wrapper stays reachable until the call returns. Dispose
 * and the finalizer share one release path. After that path runs, the checked members throw
 * ObjectDisposedException.
 */
namespace AlraLios.Enterprise
{
    public partial class IDCollection : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.ISIDCollection
    {
        /// <summary>
        /// The object every member forwards to. It becomes null only in Dispose, and the disposed
        /// checks test for exactly that.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISIDCollection m_Impl;
        public AlraLios.Enterprise.ISIDCollection Interface {
            get {
                // GetIUnknownForObject adds a reference, and the Release below balances it. A COM
                // object is turned back into a typed object of the same runtime type, while a
                // managed one is reused as is. The result is a new wrapper over the same
                // underlying object.
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.IDCollection((AlraLios.Enterprise.Internal.ISIDCollection)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.IDCollection COM_CLASS {
            get {
                // This is a direct cast, so it throws InvalidCastException when the inner object
                // is not of that class.
                return (AlraLios.Enterprise.Internal.IDCollection)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISIDCollection COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        public IDCollection(AlraLios.Enterprise.Internal.ISIDCollection impl)
        {
            m_Impl = impl;
        }
        public IDCollection(AlraLios.Enterprise.ISIDCollection impl)
        {
            // impl must be an IDCollection wrapper, or this cast throws InvalidCastException. A
            // null impl fails with NullReferenceException when COM_INTERFACE is read.
            AlraLios.Enterprise.Internal.ISIDCollection source = ((AlraLios.Enterprise.IDCollection)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            m_Impl = (AlraLios.Enterprise.Internal.ISIDCollection)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~IDCollection()
        {
            Dispose();
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            System.Collections.IEnumerator result = m_Impl.GetEnumerator();
            // Reading m_Impl after the call keeps this wrapper reachable until the inner call
            // returns. Without it, the finalizer could release the inner object mid-call. The
            // members below repeat this step.
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public virtual void Dispose()
        {
            // Clearing the field makes a second Dispose a no-op.
            if (m_Impl != null)
            {
                // Only a COM inner object gets ReleaseComObject. A managed one is just dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        public void Delete(object index)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Delete(index);
            System.GC.KeepAlive(m_Impl);
        }
        public void Clear()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Clear();
            System.GC.KeepAlive(m_Impl);
        }
        public int this[object index] {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                return m_Impl[index];
            }
        }
        public void Add(int newId)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Add(newId);
            System.GC.KeepAlive(m_Impl);
        }
        public int Count {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.Count;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        } // Count
    }
}
