namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("689A8501-5C19-4266-9767-9FD21C07E5DB")]
    public partial class ServiceDeploymentConfig : MarshalByRefObject, IDisposable, IServiceDeploymentConfig
    {
        private Internal.IServiceDeploymentConfig m_Impl;
        /// <summary>
        /// The COM result is wrapped in a new Properties object, or comes back as null when COM
        /// returns none.
        /// </summary>
        public Properties CopyTo()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            AlraLios.Enterprise.Internal.ISProperties __ret = m_Impl.CopyTo();
            GC.KeepAlive(m_Impl);
            return __ret != null ? new Properties(__ret) : null;
        }
        public Properties DeploymentDescriptor
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                AlraLios.Enterprise.Internal.ISProperties __ret = m_Impl.DeploymentDescriptor;
                GC.KeepAlive(m_Impl);
                return __ret != null ? new Properties(__ret) : null;
            }
        }

        #region construction/destruction

        /// <summary>
        /// Works only when impl is a ServiceDeploymentConfig. The COM reference is shared with the
        /// source wrapper, so disposing either releases it for both.
        /// </summary>
        public ServiceDeploymentConfig(IServiceDeploymentConfig impl)
        {
            m_Impl = ((ServiceDeploymentConfig)impl).COM_INTERFACE;
        }
        ~ServiceDeploymentConfig()
        {
            Dispose();
        }
        /// <summary>
        /// Safe to call more than once: the null check guards the release, and SuppressFinalize
        /// keeps the finalizer from releasing again.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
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
                // Builds a wrapper over a separate runtime callable wrapper of the same object, so
                // disposing it leaves this instance usable. Release balances the AddRef done by
                // GetIUnknownForObject.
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
