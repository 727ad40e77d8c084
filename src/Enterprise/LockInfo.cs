/*
 * Reads the lock status, the holding session's ID and name, and a cascade-locked ID from an inner
 * lock-info object, COM or managed, through a disposable wrapper. Each read checks for disposal,
 * fetches one value, and keeps the wrapper reachable until the read returns. The constructor that
 * takes a raw inner object is internal, so outside code can only copy an existing LockInfo through
 * the public-interface constructor.
 */
namespace AlraLios.Enterprise
{
    public partial class LockInfo : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISLockInfo
    {
        private AlraLios.Enterprise.Internal.ISLockInfo m_Impl;
        internal AlraLios.Enterprise.ISLockInfo Interface {
            get {
                // The added reference from GetIUnknownForObject is released two lines below, once
                // the typed object has been obtained.
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.LockInfo((AlraLios.Enterprise.Internal.ISLockInfo)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.LockInfo COM_CLASS {
            get {
                return (AlraLios.Enterprise.Internal.LockInfo)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISLockInfo COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        internal LockInfo(AlraLios.Enterprise.Internal.ISLockInfo impl)
        {
            m_Impl = impl;
        }
        public LockInfo(AlraLios.Enterprise.ISLockInfo impl)
        {
            // impl must be a LockInfo wrapper, or the cast throws InvalidCastException. A null
            // impl fails when COM_INTERFACE is read.
            AlraLios.Enterprise.Internal.ISLockInfo source = ((AlraLios.Enterprise.LockInfo)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            m_Impl = (AlraLios.Enterprise.Internal.ISLockInfo)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~LockInfo()
        {
            // Finalization takes the same path as an explicit Dispose.
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only COM inner objects are released. Setting the field to null makes later calls
                // throw ObjectDisposedException.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        public int getLockStatus()
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // The status is passed through as the raw integer from the inner object.
            int result = m_Impl.getLockStatus();
            // Keeps this wrapper reachable until the inner call has returned, so the finalizer
            // cannot release the inner object during it.
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public int SessionID {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.SessionID;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        public string SessionName {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // The string is returned as the inner object gives it, null included.
                string result = m_Impl.SessionName;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        public int CascadeLockedID {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.CascadeLockedID;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        } // CascadeLockedID
    } // LockInfo
}
