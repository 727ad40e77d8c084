/*
 * Wraps a COM collection of actual container configuration properties in a disposable managed
 * object that forwards Add, get_Item and PropNames to m_Impl. This collection has the same members
 * and lifetime handling as the service-level collection. Each member fails with
 * ObjectDisposedException once Dispose has cleared m_Impl, and otherwise keeps the wrapper alive
 * across the COM call. The public constructor and Interface each yield a wrapper with its own
 * reference, so either wrapper can be disposed without affecting the other.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.InteropServices;

#pragma warning disable 0618

    [ComVisible(true), Guid("9C4A431E-5F72-41ed-8490-BD88DD028734")]
    public partial class ActualServiceContainerConfigProperties : MarshalByRefObject, IDisposable, IActualServiceContainerConfigProperties
    {
        private Internal.IActualServiceContainerConfigProperties m_Impl;
        public ActualConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName)
        {
            // After Dispose this throws before any COM call is made.
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            Internal.IActualConfigProperty __ret = m_Impl.Add(bstrPropName);
            GC.KeepAlive(m_Impl);
            // Builds a new ActualConfigProperty around each non-null result and passes a null
            // result through as null.
            return __ret != null ? new ActualConfigProperty(__ret) : null;
        }
        public ActualConfigProperty get_Item([In, MarshalAs(UnmanagedType.BStr)] string bstrPropName)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            Internal.IActualConfigProperty __ret = m_Impl.get_Item(bstrPropName);
            // Keeps this wrapper reachable until get_Item has returned, because a finalizer run in
            // the middle of the call would release m_Impl.
            GC.KeepAlive(m_Impl);
            return __ret != null ? new ActualConfigProperty(__ret) : null;
        }

        public object PropNames
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());
                object __ret = m_Impl.PropNames;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        #region construction/destruction

        /// <summary>
        /// Works only when impl is an ActualServiceContainerConfigProperties. The new wrapper holds
        /// its own reference to the COM object, so disposing either one leaves the other usable.
        /// </summary>
        public ActualServiceContainerConfigProperties(IActualServiceContainerConfigProperties impl)
        {
            // A null impl throws NullReferenceException here; a disposed impl yields a null src,
            // so the new wrapper starts out disposed and every member throws
            // ObjectDisposedException.
            Internal.IActualServiceContainerConfigProperties src = ((ActualServiceContainerConfigProperties)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (Internal.IActualServiceContainerConfigProperties)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        ~ActualServiceContainerConfigProperties()
        {
            Dispose();
        }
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

        #region ICOMObject Members
        internal IActualServiceContainerConfigProperties Interface
        {
            get
            {
                // Makes a copy in the same way as the public constructor and then passes it to the
                // internal constructor, which stores it as is; there is no disposed check first.
                IntPtr pUnk = Marshal.GetIUnknownForObject(m_Impl);
                object __tmp = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
                Marshal.Release(pUnk);
                return new ActualServiceContainerConfigProperties((Internal.IActualServiceContainerConfigProperties)__tmp);
            }
        }
        public Internal.ActualServiceContainerConfigProperties COM_CLASS
        {
            // This is a direct cast, so it returns null after Dispose and throws
            // InvalidCastException when m_Impl is not that class.
            get { return (Internal.ActualServiceContainerConfigProperties)m_Impl; }
        }
        public Internal.IActualServiceContainerConfigProperties COM_INTERFACE
        {
            get { return m_Impl; }
        }
        internal ActualServiceContainerConfigProperties(Internal.IActualServiceContainerConfigProperties impl)
        {
            m_Impl = impl;
        }

        #endregion
    }
}
