/*
 * Wraps an internal COM action object behind the public action interface and forwards four
 * read/write properties (Name, ID, Flag and RightID) to it. Every accessor first checks m_Impl and
 * throws ObjectDisposedException once it is null. It then makes the call and passes m_Impl to
 * GC.KeepAlive. The wrapper owns one reference to the underlying object, which Dispose releases,
 * or the finalizer if Dispose is never called. Interface and the public constructor each build a
 * second wrapper over the same object, reached through its IUnknown pointer.
 */
namespace AlraLios.Enterprise
{
    public partial class Action : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISAction
    {
        /// <summary>
        /// Holds either a COM object or a plain managed implementation, which the IsComObject
        /// checks tell apart. It is null once Dispose has run, and every member tests it for that.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISAction m_Impl;
        /// <summary>
        /// Returns a new wrapper with its own reference, to be disposed separately.
        /// </summary>
        internal AlraLios.Enterprise.ISAction Interface {
            get {
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation needs no IUnknown round trip, so the same object goes
                // to the new wrapper unchanged.
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                // Balances the reference added by GetIUnknownForObject.
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.Action((AlraLios.Enterprise.Internal.ISAction)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.Action COM_CLASS {
            get {
                // This is a plain cast: after Dispose it returns null, and an implementation of
                // another class throws InvalidCastException.
                return (AlraLios.Enterprise.Internal.Action)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISAction COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        /// <summary>
        /// Adopts impl without adding a reference, so this wrapper's Dispose releases the caller's
        /// object and the caller gives up ownership.
        /// </summary>
        internal Action(AlraLios.Enterprise.Internal.ISAction impl)
        {
            m_Impl = impl;
        }
        /// <summary>
        /// The argument must be an Action wrapper, or the cast throws.
        /// </summary>
        public Action(AlraLios.Enterprise.ISAction impl)
        {
            AlraLios.Enterprise.Internal.ISAction source = ((AlraLios.Enterprise.Action)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            // A COM source is re-obtained from its IUnknown pointer instead of copying the other
            // wrapper's field; a managed source is used as given.
            m_Impl = (AlraLios.Enterprise.Internal.ISAction)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~Action()
        {
            Dispose();
        }
        /// <summary>
        /// The finalizer shares this method; the null check makes repeat calls harmless.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            // Once Dispose has run explicitly, the finalizer no longer runs for this wrapper.
            System.GC.SuppressFinalize(this);
        }
        public string Name {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                string result = m_Impl.Name;
                // Reading m_Impl after the call keeps this wrapper reachable until the COM call
                // returns, so its finalizer cannot release the object mid-call. Every forwarded
                // member below follows the same pattern.
                System.GC.KeepAlive(m_Impl);
                return result;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.Name = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        /// <summary>
        /// The setter writes straight to the COM object with no check here.
        /// </summary>
        public int ID {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.ID;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        /// <summary>
        /// Flag values go both ways unchanged; any check is left to COM.
        /// </summary>
        public AlraLios.Enterprise.CeActionFlags Flag {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.CeActionFlags result = m_Impl.Flag;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.Flag = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        /// <summary>
        /// The setter writes straight to the COM object with no check here.
        /// </summary>
        public int RightID {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                int result = m_Impl.RightID;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.RightID = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
    }
}
