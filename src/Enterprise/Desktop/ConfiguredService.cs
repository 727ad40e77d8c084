/*
 * Wraps one configured-service COM object in a disposable managed object. Its int and string
 * properties read and write straight through, its parameterless methods forward as they are, and
 * its interface-valued properties return new wrappers around whatever the COM side hands back.
 * Each member first checks m_Impl, which Dispose clears, and keeps the wrapper reachable until the
 * COM call returns. A wrapper can be made from a ConfiguredServiceFactory, by constructor or
 * explicit cast, or copied from another ConfiguredService. Each path gives a COM source a separate
 * reference, so the source and the new wrapper are disposed independently.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("F872FCE9-12E2-4346-BD3D-7C4CC2AE98A3")]
    public partial class ConfiguredService : MarshalByRefObject, IDisposable, IConfiguredService
    {
        /// <summary>
        /// The wrapped interface; null once Dispose has run.
        /// </summary>
        private Internal.IConfiguredService m_Impl;
        public int ServiceStatus
        {
            get
            {
                // A disposed wrapper throws here for both get and set.
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.ServiceStatus;
                // Reading the field after the call ties this wrapper's lifetime to the end of the
                // COM call, so the finalizer cannot release m_Impl while the call is running.
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                // The value is passed straight to the COM object with no range check on this side.
                m_Impl.ServiceStatus = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public int ConfigError
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.ConfigError;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.ConfigError = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public int ServiceVersion
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.ServiceVersion;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.ServiceVersion = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public string Type
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                string __ret = m_Impl.Type;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.Type = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public string CUID
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                string __ret = m_Impl.CUID;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.CUID = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public bool IsUsingServiceConfigProps()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            bool __ret = m_Impl.IsUsingServiceConfigProps();
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public void UseCustomConfigProps()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.UseCustomConfigProps();
            GC.KeepAlive(m_Impl);
        }
        public void UseServiceConfigProps()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.UseServiceConfigProps();
            GC.KeepAlive(m_Impl);
        }
        public void ResetToServiceConfigProps()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.ResetToServiceConfigProps();
            GC.KeepAlive(m_Impl);
        }
        public void ResetToFactoryConfigProps()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.ResetToFactoryConfigProps();
            GC.KeepAlive(m_Impl);
        }
        public void SetConfigPropsAsDefaults()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.SetConfigPropsAsDefaults();
            GC.KeepAlive(m_Impl);
        }
        public ServiceConfigProperties ConfigProps
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IServiceConfigProperties __ret = m_Impl.ConfigProps;
                GC.KeepAlive(m_Impl);
                // A null result maps to null; otherwise each read creates a new
                // ServiceConfigProperties through the internal constructor, which stores __ret as
                // is, so disposing the returned wrapper releases that object.
                return __ret != null ? new ServiceConfigProperties(__ret) : null;
            }
        }
        public ActualServiceConfigProperties ActualConfigProps
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IActualServiceConfigProperties __ret = m_Impl.ActualConfigProps;
                GC.KeepAlive(m_Impl);
                // Each read returns a separate ActualServiceConfigProperties wrapper, and each of
                // these should be disposed on its own.
                return __ret != null ? new ActualServiceConfigProperties(__ret) : null;
            }
        }
        public ExecProps ExecProps
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IExecProps __ret = m_Impl.ExecProps;
                GC.KeepAlive(m_Impl);
                return __ret != null ? new ExecProps(__ret) : null;
            }
        }
        public StringProps LocalFiles
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IStringProps __ret = m_Impl.LocalFiles;
                GC.KeepAlive(m_Impl);
                return __ret != null ? new StringProps(__ret) : null;
            }
        }
        public ServiceDeploymentConfig DeploymentConfig
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IServiceDeploymentConfig __ret = m_Impl.DeploymentConfig;
                GC.KeepAlive(m_Impl);
                return __ret != null ? new ServiceDeploymentConfig(__ret) : null;
            }
        }
        public IntegerProps EnabledAuditEvents
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IIntegerProps __ret = m_Impl.EnabledAuditEvents;
                GC.KeepAlive(m_Impl);
                return __ret != null ? new IntegerProps(__ret) : null;
            }
        }

        #region construction/destruction

        /// <summary>
        /// Turns the factory's COM interface into a configured-service interface over the same
        /// object, taking a reference for this wrapper instead of sharing the factory's.
        /// </summary>
        public ConfiguredService(ConfiguredServiceFactory existingObject)
        {
            IntPtr pUnk = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            // A COM object gets a typed object from its IUnknown, while a non-COM implementation
            // is used directly; the AddRef from GetIUnknownForObject is balanced by the Release
            // below.
            object __tmp = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(pUnk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            Marshal.Release(pUnk);
            // Throws InvalidCastException when the factory's object does not implement the
            // configured-service interface.
            m_Impl = (Internal.IConfiguredService)__tmp;
        }

        /// <summary>
        /// Each cast creates a new wrapper through the constructor above, so a cast result needs
        /// its own Dispose, separate from the factory's.
        /// </summary>
        public static explicit operator ConfiguredService(ConfiguredServiceFactory existingObject)
        {
            return new ConfiguredService(existingObject);
        }
        /// <summary>
        /// Works only when impl is a ConfiguredService. The new wrapper holds its own reference to
        /// the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public ConfiguredService(IConfiguredService impl)
        {
            // A null impl throws NullReferenceException here, and an impl that is not a
            // ConfiguredService throws InvalidCastException; a disposed impl leaves src null.
            Internal.IConfiguredService src = ((ConfiguredService)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (Internal.IConfiguredService)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        ~ConfiguredService()
        {
            // The finalizer reuses Dispose, so a wrapper that was never disposed still releases
            // its reference when it is collected.
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only COM objects are released; any other implementation is just dropped.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }

            // After an explicit Dispose this keeps the finalizer from running again.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region ICOMObject Members
        internal IConfiguredService Interface
        {
            get
            {
                // Makes a second wrapper with its own reference, in the same way as the public
                // constructor, and wraps it through the internal constructor; m_Impl is not
                // checked for null first.
                IntPtr pUnk = Marshal.GetIUnknownForObject(m_Impl);
                object __tmp = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
                Marshal.Release(pUnk);
                return new ConfiguredService((Internal.IConfiguredService)__tmp);
            }
        }
        public Internal.ConfiguredService COM_CLASS
        {
            // A direct cast that returns null after Dispose and throws InvalidCastException when
            // m_Impl is not that class.
            get { return (Internal.ConfiguredService)m_Impl; }
        }
        public Internal.IConfiguredService COM_INTERFACE
        {
            get { return m_Impl; }
        }
        internal ConfiguredService(Internal.IConfiguredService impl)
        {
            // Stores impl without adding a reference, so this wrapper takes over the reference it
            // was given.
            m_Impl = impl;
        }

        #endregion
    }
}
