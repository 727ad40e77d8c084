/*
 * Wraps an internal COM alert notification and exposes its message as read-only, a write-only flag
 * that marks it read, and a read-only flag that queries that state. Each member throws
 * ObjectDisposedException once Dispose has cleared m_Impl, then forwards the call to the COM
 * object and keeps m_Impl reachable past the call. Dispose and the finalizer share one release
 * path: it releases a COM object once and then nulls the field.
 */
namespace AlraLios.Enterprise
{
    public partial class AlertNotification : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISAlertNotification
    {
        /// <summary>
        /// Holds a COM object or a managed implementation, and is null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISAlertNotification m_Impl;
        /// <summary>
        /// Each read creates a new wrapper with its own reference, so repeated reads must each be
        /// disposed.
        /// </summary>
        internal AlraLios.Enterprise.ISAlertNotification Interface {
            get {
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation skips the IUnknown round trip and is handed to the new
                // wrapper unchanged.
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                // Releases the reference added by GetIUnknownForObject.
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.AlertNotification((AlraLios.Enterprise.Internal.ISAlertNotification)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.AlertNotification COM_CLASS {
            get {
                // Returns null after Dispose; an implementation of another class fails the cast.
                return (AlraLios.Enterprise.Internal.AlertNotification)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISAlertNotification COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        /// <summary>
        /// Adopts impl without adding a reference, so this wrapper's Dispose releases the caller's
        /// object.
        /// </summary>
        internal AlertNotification(AlraLios.Enterprise.Internal.ISAlertNotification impl)
        {
            m_Impl = impl;
        }
        /// <summary>
        /// The argument must be an AlertNotification wrapper, or the cast throws.
        /// </summary>
        public AlertNotification(AlraLios.Enterprise.ISAlertNotification impl)
        {
            AlraLios.Enterprise.Internal.ISAlertNotification _Source = ((AlraLios.Enterprise.AlertNotification)impl).COM_INTERFACE;
            System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(_Source);
            // Only a COM source gets a typed object from its IUnknown pointer; a managed source is
            // used as given.
            object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(_Source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, _Source.GetType()) : _Source);
            // Releases the reference added by GetIUnknownForObject.
            System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
            m_Impl = (AlraLios.Enterprise.Internal.ISAlertNotification)_TypedInterface;
        }
        ~AlertNotification()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // ReleaseComObject applies only to runtime callable wrappers, hence the
                // IsComObject test; a managed implementation is simply dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        public string AlertMessage {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                string result = m_Impl.AlertMessage;
                // Keeps the wrapper reachable until the COM getter returns, so the finalizer
                // cannot release the object during the call.
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        /// <summary>
        /// Write-only; read the state back through IsMarkedAsRead.
        /// </summary>
        public bool MarkedAsRead {
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // True or false goes straight to COM; this wrapper keeps no copy of the state.
                m_Impl.MarkedAsRead = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        public bool IsMarkedAsRead {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool result = m_Impl.IsMarkedAsRead;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
    }
}
