/*
 * Wraps one service configuration property held by a COM object. It forwards a string Value and an
 * object ValueEx, the name and flags, error information, valid ranges and values, and display
 * names and descriptions keyed by locale ID. Getter and setter pairs written as methods, such as
 * get_Is_Final and put_Is_Final, forward in the same way as the properties. Each member checks
 * m_Impl, which Dispose clears, and keeps the wrapper alive until the COM call returns. Copies
 * made by the public constructor or Interface hold a separate reference to the same COM object.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("5F811798-49A8-4c38-B84F-878F2B22BF78")]
    public partial class ServiceConfigProperty : MarshalByRefObject, IDisposable, IServiceConfigProperty
    {
        /// <summary>
        /// The wrapped interface; null after Dispose, which every member checks first.
        /// </summary>
        private Internal.IServiceConfigProperty m_Impl;
        public string Value
        {
            get
            {
                // After Dispose both the getter and the setter throw ObjectDisposedException
                // before reaching the COM object.
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                string __ret = m_Impl.Value;
                // The field is read after the call, which keeps this wrapper reachable so its
                // finalizer cannot release m_Impl during the COM call.
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.Value = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public bool get_Is_Final()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // Paired with put_Is_Final below; both go straight to the COM object.
            bool __ret = m_Impl.get_Is_Final();
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public string Name
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                string __ret = m_Impl.Name;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.Name = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public int put_ErrorInfo([In, MarshalAs(UnmanagedType.Struct)] object vtBadValue)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // The int returned by the COM method is passed back unchanged.
            int __ret = m_Impl.put_ErrorInfo(vtBadValue);
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public void RemoveErrorInfo()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.RemoveErrorInfo();
            GC.KeepAlive(m_Impl);
        }
        public bool HasValidRanges()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            bool __ret = m_Impl.HasValidRanges();
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public ValidRanges get_ValidRanges()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // The COM interface is fetched first; a null result is returned as null, and any other
            // result is wrapped in a new ValidRanges.
            Internal.IValidRanges __ret = m_Impl.get_ValidRanges();
            GC.KeepAlive(m_Impl);
            return __ret != null ? new ValidRanges(__ret) : null;
        }
        public bool HasValidValues()
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            bool __ret = m_Impl.HasValidValues();
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public bool RequiresRestart
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                bool __ret = m_Impl.RequiresRestart;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.RequiresRestart = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public int ConstructorArgIndex
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.ConstructorArgIndex;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.ConstructorArgIndex = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public bool Persists
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                bool __ret = m_Impl.Persists;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.Persists = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public bool Defaultable
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                bool __ret = m_Impl.Defaultable;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.Defaultable = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public void put_Is_Final([In] bool vtbIsFinal)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            m_Impl.put_Is_Final(vtbIsFinal);
            GC.KeepAlive(m_Impl);
        }
        /// <summary>
        /// An object-typed counterpart to the string Value, passed through in both directions with
        /// no conversion.
        /// </summary>
        public object ValueEx
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                object __ret = m_Impl.ValueEx;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
            set
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                m_Impl.ValueEx = value;
                GC.KeepAlive(m_Impl);
            }
        }
        public void put_DisplayName([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] string bstrDispName)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // The display name is stored for the given locale ID; GetDisplayName reads it back per
            // locale.
            m_Impl.put_DisplayName(localeID, bstrDispName);
            GC.KeepAlive(m_Impl);
        }
        public void put_Description([In] int localeID, [In, MarshalAs(UnmanagedType.BStr)] string pbstrDescription)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // As with the display name, the description is set per locale ID and read back through
            // GetDescription.
            m_Impl.put_Description(localeID, pbstrDescription);
            GC.KeepAlive(m_Impl);
        }
        /// <summary>
        /// This and the following getter-only properties have no setter on the wrapper and only
        /// read from the COM object.
        /// </summary>
        public bool IsOverridden
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                bool __ret = m_Impl.IsOverridden;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        public int ErrorId
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.ErrorId;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        public object BadValue
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                object __ret = m_Impl.BadValue;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        public ValidValues ValidValues
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                Internal.IValidValues __ret = m_Impl.ValidValues;
                GC.KeepAlive(m_Impl);
                // Every read creates a new ValidValues wrapper, so repeated reads give separate
                // objects.
                return __ret != null ? new ValidValues(__ret) : null;
            }
        }
        public int Order
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.Order;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        public int Group
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                int __ret = m_Impl.Group;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }
        public string GetDisplayName([In] int localeID)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            // The display name is read through the interface's indexer keyed by locale ID, while
            // the description uses an explicit get_Description method.
            string __ret = m_Impl[localeID];
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public string GetDescription([In] int localeID)
        {
            if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

            string __ret = m_Impl.get_Description(localeID);
            GC.KeepAlive(m_Impl);
            return __ret;
        }
        public object DefaultValue
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(GetType().ToString());

                object __ret = m_Impl.DefaultValue;
                GC.KeepAlive(m_Impl);
                return __ret;
            }
        }

        #region construction/destruction

        /// <summary>
        /// Works only when impl is really a ServiceConfigProperty. Any other implementation of the
        /// interface throws InvalidCastException. The new wrapper holds its own reference to the
        /// COM object, so disposing either one leaves the other usable.
        /// </summary>
        public ServiceConfigProperty(IServiceConfigProperty impl)
        {
            // Throws InvalidCastException for a foreign implementation and NullReferenceException
            // for null; a disposed source leaves src null, so the new wrapper starts out disposed.
            Internal.IServiceConfigProperty src = ((ServiceConfigProperty)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (Internal.IServiceConfigProperty)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }
        ~ServiceConfigProperty()
        {
            // Runs Dispose when the wrapper is collected without an explicit Dispose, so its
            // reference is still released.
            Dispose();
        }
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Non-COM implementations have no reference to release and are only dropped.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }

            // Keeps the finalizer from repeating the work after an explicit Dispose; further calls
            // find m_Impl null.
            GC.SuppressFinalize(this);
        }
        #endregion

        internal IServiceConfigProperty Interface
        {
            get
            {
                // The reference added by GetIUnknownForObject is given back by Release once the
                // typed object exists, and the internal constructor then takes that typed object
                // over.
                IntPtr pUnk = Marshal.GetIUnknownForObject(m_Impl);
                object __tmp = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
                Marshal.Release(pUnk);
                return new ServiceConfigProperty((Internal.IServiceConfigProperty)__tmp);
            }
        }
        public Internal.ServiceConfigProperty COM_CLASS
        {
            // This cast gives null after Dispose and InvalidCastException when m_Impl is not that
            // class.
            get { return (Internal.ServiceConfigProperty)m_Impl; }
        }
        public Internal.IServiceConfigProperty COM_INTERFACE
        {
            get { return m_Impl; }
        }
        internal ServiceConfigProperty(Internal.IServiceConfigProperty impl)
        {
            // The reference is stored without adding another, so this wrapper's Dispose releases
            // it.
            m_Impl = impl;
        }
    }
}
