/*
 * Wraps an internal COM property object. It exposes a value and a name that can be read and
 * written, per-locale names read and set through the COM indexer, read-only flags and container
 * state, and a child Properties collection. Each member throws ObjectDisposedException after
 * Dispose, forwards the call to the COM object and then keeps m_Impl reachable past the call.
 * Properties wraps each non-null child collection in a new wrapper that the caller should dispose.
 * ToString goes through Value, so it reports disposal the same way.
 */
namespace AlraLios.Enterprise
{
    public partial class Property : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.ISProperty
    {
        /// <summary>
        /// Holds a COM object or a managed implementation, and is null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Internal.ISProperty m_Impl;
        /// <summary>
        /// Returns an independent wrapper for the same COM property that needs its own disposal.
        /// </summary>
        internal AlraLios.Enterprise.ISProperty Interface {
            get {
                System.IntPtr _InterfacePointer = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A managed implementation is reused as given instead of going through its
                // IUnknown.
                object _TypedInterface = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(_InterfacePointer, m_Impl.GetType()) : m_Impl);
                // Releases the extra reference from GetIUnknownForObject.
                System.Runtime.InteropServices.Marshal.Release(_InterfacePointer);
                return new AlraLios.Enterprise.Property((AlraLios.Enterprise.Internal.ISProperty)_TypedInterface);
            }
        }
        public AlraLios.Enterprise.Internal.Property COM_CLASS {
            get {
                // Returns null after Dispose; a different implementation class throws
                // InvalidCastException.
                return (AlraLios.Enterprise.Internal.Property)m_Impl;
            }
        }
        public AlraLios.Enterprise.Internal.ISProperty COM_INTERFACE {
            get {
                return m_Impl;
            }
        }
        /// <summary>
        /// Adopts impl without adding a reference, so this wrapper's Dispose releases it.
        /// </summary>
        internal Property(AlraLios.Enterprise.Internal.ISProperty impl)
        {
            m_Impl = impl;
        }
        /// <summary>
        /// The argument must be a Property wrapper, or the cast throws.
        /// </summary>
        public Property(AlraLios.Enterprise.ISProperty impl)
        {
            AlraLios.Enterprise.Internal.ISProperty source = ((AlraLios.Enterprise.Property)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            // A COM source is re-obtained from its IUnknown pointer, and a managed source is
            // shared as is.
            m_Impl = (AlraLios.Enterprise.Internal.ISProperty)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        ~Property()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only runtime callable wrappers are released; the null check makes a repeated
                // call do nothing.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// After Dispose this throws ObjectDisposedException through Value; a null Value gives
        /// NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }
        public object Value {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                object result = m_Impl.Value;
                // Keeps this wrapper reachable until the COM getter returns, so the finalizer
                // cannot release the object mid-call.
                System.GC.KeepAlive(m_Impl);
                return result;
            }
            set {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // The value object goes to COM unchanged, with no type check here.
                m_Impl.Value = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
        public string Name {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                string result = m_Impl.Name;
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
        /// Reads the COM indexer keyed by locale ID; this wrapper has no indexer of its own.
        /// </summary>
        public string GetLocaleName(int localeID)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            string result = m_Impl[localeID];
            System.GC.KeepAlive(m_Impl);
            return result;
        }
        public void SetLocaleName(int localeID, string theValue)
        {
            if (m_Impl == null)
                throw new System.ObjectDisposedException(GetType().ToString());
            // Writes through the same COM indexer that GetLocaleName reads, keyed by localeID.
            m_Impl[localeID] = theValue;
            System.GC.KeepAlive(m_Impl);
        }
        public AlraLios.Enterprise.CePropFlags Flags {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                // The flags come back unchanged from COM and can only be read through this
                // wrapper.
                AlraLios.Enterprise.CePropFlags result = m_Impl.Flags;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        public bool Container {
            get {
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                bool result = m_Impl.Container;
                System.GC.KeepAlive(m_Impl);
                return result;
            }
        }
        /// <summary>
        /// A null COM result gives null, so a property with no children may return null and not an
        /// empty collection.
        /// </summary>
        public AlraLios.Enterprise.Properties Properties {
            get {
                AlraLios.Enterprise.Internal.ISProperties result;
                if (m_Impl == null)
                    throw new System.ObjectDisposedException(GetType().ToString());
                result = m_Impl.Properties;
                System.GC.KeepAlive(m_Impl);
                if (result == null)
                    return null;
                // The new Properties wrapper owns the child collection, and each read creates
                // another one.
                return new AlraLios.Enterprise.Properties(result);
            }
        }
    }
}
