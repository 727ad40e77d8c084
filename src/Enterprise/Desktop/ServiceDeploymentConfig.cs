/*
 * Wraps a COM deployment configuration in a disposable managed object that exposes its deployment
 * descriptor and a CopyTo result, both as Properties wrappers. Each member checks m_Impl, which
 * Dispose clears, and keeps the wrapper alive until the COM call returns. The public constructor
 * and Interface make copies that hold references of their own.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("689A8501-5C19-4266-9767-9FD21C07E5DB")]
    public partial class ServiceDeploymentConfig : MarshalByRefObject, IDisposable, IServiceDeploymentConfig
    {
        private Internal.IServiceDeploymentConfig m_Impl;
        public Properties CopyTo()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // The COM call gives back a properties interface from the Enterprise Internal
            // namespace, which is wrapped below.
            AlraLios.Enterprise.Internal.ISProperties __ret = m_Impl.CopyTo();
            GC.KeepAlive(m_Impl);
            // A null result is returned as null; any other result gets a new Properties wrapper.
            return __ret != null ? new Properties(__ret) : null;
        }
        public Properties DeploymentDescriptor
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                // Every read asks the COM object again and wraps the answer in a new Properties
                // object.
                AlraLios.Enterprise.Internal.ISProperties __ret = m_Impl.DeploymentDescriptor;
                GC.KeepAlive(m_Impl);
                return __ret != null ? new Properties(__ret) : null;
            }
        }

        #region construction/destruction

        /// <summary>
        /// Works only when impl is a ServiceDeploymentConfig. The new wrapper holds its own
        /// reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public ServiceDeploymentConfig(IServiceDeploymentConfig impl)
        {
            // A null impl throws NullReferenceException here; a disposed impl yields null, so the
            // new wrapper begins disposed.
            Internal.IServiceDeploymentConfig src = ((ServiceDeploymentConfig)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (Internal.IServiceDeploymentConfig)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        ~ServiceDeploymentConfig()
        {
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only COM objects have their reference released; others are just dropped before
                // the field is cleared.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }

            GC.SuppressFinalize(this);
        }
        #endregion

        internal IServiceDeploymentConfig Interface
        {
            get
            {
                IntPtr pUnk = Marshal.GetIUnknownForObject(m_Impl);
                object __tmp = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
                Marshal.Release(pUnk);
                return new ServiceDeploymentConfig((Internal.IServiceDeploymentConfig)__tmp);
            }
        }
        public Internal.ServiceDeploymentConfig COM_CLASS
        {
            get { return (Internal.ServiceDeploymentConfig)m_Impl; }
        }
        public Internal.IServiceDeploymentConfig COM_INTERFACE
        {
            get { return m_Impl; }
        }
        internal ServiceDeploymentConfig(Internal.IServiceDeploymentConfig impl)
        {
            m_Impl = impl;
        }
    }
}
