/*
 * Answers rights checks and exposes explicit and effective principal lists through a disposable
 * wrapper around an inner security-info object, COM or managed. CheckRight forwards its four
 * arguments unchanged and returns the inner answer. The two principal properties wrap whatever the
 * inner object returns in new public wrappers, mapping null to null. Dispose releases a COM inner
 * object, and every member afterwards throws ObjectDisposedException.
 */
namespace AlraLios.Enterprise
{
    public partial class SecurityInfo2 : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISSecurityInfo2
    {
        private AlraLios.Enterprise.Internal.ISSecurityInfo2 m_Impl;
        internal AlraLios.Enterprise.ISSecurityInfo2 Interface {
            get {
                // Produces a second SecurityInfo2 over the same underlying object. The IUnknown
                // reference taken here is released before the new wrapper is built.
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.SecurityInfo2((AlraLios.Enterprise.Internal.ISSecurityInfo2)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.SecurityInfo2 COM_CLASS {
            get {
                return (AlraLios.Enterprise.Internal.SecurityInfo2)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISSecurityInfo2 COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        internal SecurityInfo2(AlraLios.Enterprise.Internal.ISSecurityInfo2 impl)
        {
            m_Impl = impl;
        }
        public SecurityInfo2(AlraLios.Enterprise.ISSecurityInfo2 impl)
        {
            // impl must be a SecurityInfo2 wrapper, or this cast throws InvalidCastException.
            AlraLios.Enterprise.Internal.ISSecurityInfo2 _Source = ((AlraLios.Enterprise.SecurityInfo2)impl).COM_INTERFACE;
            System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(_Source);
            m_Impl = (AlraLios.Enterprise.Internal.ISSecurityInfo2)(System.Runtime.InteropServices.Marshal.IsComObject(_Source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, _Source.GetType()) : _Source);
            System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
        }
        ~SecurityInfo2()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // A managed inner object is not released, only dropped when the field is cleared.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        public bool CheckRight(int rightID, int objectID, string rightScope, string objectType)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // All four arguments reach the inner object unchanged; no scope or type string is
            // checked or defaulted here.
            bool result = m_Impl.CheckRight(rightID, objectID, rightScope, objectType);
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public AlraLios.Enterprise.ExplicitPrincipals ExplicitPrincipals {
            get {
                AlraLios.Enterprise.Internal.ISExplicitPrincipals result;
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                result = m_Impl.ExplicitPrincipals;
                // The wrapper is kept reachable until the property read returns, so the finalizer
                // cannot release the inner object first.
                System.GC.KeepAlive(m_Impl);
                if (result == null)
                    return null;
                // Each read builds a new ExplicitPrincipals wrapper, so two reads give two
                // distinct wrapper objects.
                return new AlraLios.Enterprise.ExplicitPrincipals(result);
            }
        }
        public AlraLios.Enterprise.EffectivePrincipals EffectivePrincipals {
            get {
                AlraLios.Enterprise.Internal.ISEffectivePrincipals result;
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                result = m_Impl.EffectivePrincipals;
                System.GC.KeepAlive(m_Impl);
                // A null inner list is returned as null instead of an empty wrapper.
                if (result == null)
                    return null;
                return new AlraLios.Enterprise.EffectivePrincipals(result);
            }
        }
    }
}
