/*
 * Converts between repository objects and URI strings by forwarding each request to an inner URI
 * manager, COM or managed, held by a disposable wrapper. Public arguments are unwrapped to their
 * inner classes before each call. A returned info object is rewrapped through InfoObject.Factory.
 * Both lookups come as a pair: one overload takes a session, and the other passes null in its
 * place. After Dispose, every conversion method throws ObjectDisposedException.
 */
namespace AlraLios.Enterprise
{
    public partial class URIManager : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISURIManager
    {
        private AlraLios.Enterprise.Internal.ISURIManager m_Impl;
        internal AlraLios.Enterprise.ISURIManager Interface {
            get {
                // Builds a second wrapper over the same underlying object, using the same IUnknown
                // round trip as the public-interface constructor. The pointer's added reference is
                // released before returning.
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.URIManager((AlraLios.Enterprise.Internal.ISURIManager)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.URIManager COM_CLASS {
            get {
                // This is a direct cast, so an inner object of another class throws
                // InvalidCastException.
                return (AlraLios.Enterprise.Internal.URIManager)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISURIManager COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        /// <summary>
        /// Creates the native URI manager; on this machine the stand-in in stubs/Enterprise.
        /// </summary>
        public URIManager()
        {
            m_Impl = new AlraLios.Stubs.Enterprise.URIManagerStandIn();
        }
        internal URIManager(AlraLios.Enterprise.Internal.ISURIManager impl)
        {
            m_Impl = impl;
        }
        public URIManager(AlraLios.Enterprise.ISURIManager impl)
        {
            // Only a URIManager wrapper is accepted here, and any other implementation fails this
            // cast.
            AlraLios.Enterprise.Internal.ISURIManager source = ((AlraLios.Enterprise.URIManager)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            m_Impl = (AlraLios.Enterprise.Internal.ISURIManager)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~URIManager()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Managed inner objects are only dropped, and clearing the field keeps repeated
                // Dispose calls harmless.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        public string URIFromObject(AlraLios.Enterprise.InfoObject sourceObject)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // sourceObject is unwrapped to its inner class. A null sourceObject therefore fails
            // with NullReferenceException, but only after the disposed check has passed.
            string result = m_Impl.URIFromObject(sourceObject.COM_CLASS);
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public AlraLios.Enterprise.InfoObject ObjectFromURI(string uri, AlraLios.Enterprise.EnterpriseSession pSession)
        {
            AlraLios.Enterprise.Internal.ISInfoObject result;
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // The disposed check runs before pSession is unwrapped. So a disposed manager reports
            // ObjectDisposedException even when pSession is null; otherwise a null session fails
            // on COM_CLASS.
            result = m_Impl.ObjectFromURI(uri, pSession.COM_CLASS);
            System.GC.KeepAlive(m_Impl);
            // A null from the inner lookup is returned as null rather than being handed to
            // InfoObject.Factory.
            if (result == null)
                return null;
            return AlraLios.Enterprise.InfoObject.Factory(result);
        }
        public AlraLios.Enterprise.InfoObject ObjectFromURI(string uri)
        {
            AlraLios.Enterprise.Internal.ISInfoObject result;
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // Without a session, the inner object receives null for it.
            result = m_Impl.ObjectFromURI(uri, null);
            System.GC.KeepAlive(m_Impl);
            if (result == null)
                return null;
            return AlraLios.Enterprise.InfoObject.Factory(result);
        }
        public int ObjectIDFromURI(string uri, AlraLios.Enterprise.EnterpriseSession pSession)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // The inner integer ID is returned unchanged, with no mapping or validation here.
            int result = m_Impl.ObjectIDFromURI(uri, pSession.COM_CLASS);
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public int ObjectIDFromURI(string uri)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // This is the same lookup as the two-argument overload, with a null session.
            int result = m_Impl.ObjectIDFromURI(uri, null);
            System.GC.KeepAlive(m_Impl);
            return result;
        }
    }
}
