/*
 * Wraps a COM collection of service configuration properties in a disposable managed object: Add
 * and GetItem return ConfigProperty wrappers, Reset is forwarded and PropNames is passed through.
 * Each member checks m_Impl, which Dispose clears, and keeps the wrapper alive until the COM call
 * returns. Copies made by the public constructor or Interface hold references of their own.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.InteropServices;

#pragma warning disable 0618

    [ComVisible(true), Guid("F872FCE8-12E2-4346-BD3D-7C4CC2AE98A3")]
    public partial class ServiceConfigProperties : MarshalByRefObject, IDisposable, IServiceConfigProperties
    {
        private Internal.IServiceConfigProperties m_Impl;
        public ConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // Each non-null result is wrapped in a new ConfigProperty, and a null result comes
            // back as null.
            Internal.IConfigProperty __ret = m_Impl.Add(bstrName);
            GC.KeepAlive(m_Impl);
            return __ret != null ? new ConfigProperty(__ret) : null;
        }
        public ConfigProperty GetItem([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // The lookup uses the interface's indexer, so this method is the managed way to reach
            // it by name.
            Internal.IConfigProperty __ret = m_Impl[bstrPropName];
            GC.KeepAlive(m_Impl);
            return __ret != null ? new ConfigProperty(__ret) : null;
        }
        public void Reset()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.Reset();
            GC.KeepAlive(m_Impl);
        }

        public object PropNames
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                // Whatever object the COM side returns is handed back with no conversion.
                object __ret = m_Impl.PropNames;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        #region construction/destruction

        /// <summary>
        /// Works only when impl is a ServiceConfigProperties. The new wrapper holds its own
        /// reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public ServiceConfigProperties(IServiceConfigProperties impl)
        {
            // A null impl throws NullReferenceException, and a disposed impl leaves src null, so
            // the new wrapper is disposed from the start.
            Internal.IServiceConfigProperties src = ((ServiceConfigProperties)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (Internal.IServiceConfigProperties)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        ~ServiceConfigProperties()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Releases only this wrapper's reference; a non-COM implementation is just
                // dropped.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }

            GC.SuppressFinalize(this);
        }
        #endregion

        #region ICOMObject Members
        internal IServiceConfigProperties Interface
        {
            get
            {
                // GetIUnknownForObject's added reference is balanced by the Release two lines
                // down, and the new wrapper keeps the typed object.
                IntPtr pUnk = Marshal.GetIUnknownForObject(m_Impl);
                object __tmp = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
                Marshal.Release(pUnk);
                return new ServiceConfigProperties((Internal.IServiceConfigProperties)__tmp);
            }
        }
        public Internal.ServiceConfigProperties COM_CLASS
        {
            get { return (Internal.ServiceConfigProperties)m_Impl; }
        }
        public Internal.IServiceConfigProperties COM_INTERFACE
        {
            get { return m_Impl; }
        }
        internal ServiceConfigProperties(Internal.IServiceConfigProperties impl)
        {
            m_Impl = impl;
        }

        #endregion
    }
}
