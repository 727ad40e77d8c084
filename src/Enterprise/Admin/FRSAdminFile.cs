/*
 * Wraps a COM file-entry object behind ISFRSAdminFile and exposes its name and its reader and
 * writer counts as read-only properties. The internal constructor adopts the reference it is
 * given, while the public constructor and Interface obtain a fresh one for the same IUnknown.
 * Every property throws ObjectDisposedException once Dispose has nulled m_Impl, and the finalizer
 * also runs Dispose.
 */
namespace AlraLios.Enterprise.Admin
{
    using System;
    using System.Runtime.InteropServices;
    using COMAdmin = AlraLios.Enterprise.Admin.Internal;

    public partial class FRSAdminFile : MarshalByRefObject, IDisposable, ISFRSAdminFile
    {
        /// <summary>
        /// Null only after Dispose, and every member treats null as the disposed state.
        /// </summary>
        private COMAdmin.ISFRSAdminFile m_Impl;
        internal ISFRSAdminFile Interface
        {
            get
            {
                // GetIUnknownForObject adds a reference to the pointer, and the Release two lines
                // down balances it.
                IntPtr pUnk = Marshal.GetIUnknownForObject(this.m_Impl);
                Object Typed = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, this.m_Impl.GetType()) : this.m_Impl);
                Marshal.Release(pUnk);
                // The internal constructor adopts Typed without adding a reference, so the
                // returned wrapper holds that reference and its own Dispose releases it.
                Object NetImpl = new FRSAdminFile((COMAdmin.ISFRSAdminFile)Typed);
                return ((ISFRSAdminFile)NetImpl);
            }
        }

        public COMAdmin.FRSAdminFile COM_CLASS
        {
            get
            {
                // Throws InvalidCastException if the held object is not that class, and yields
                // null after Dispose.
                return (COMAdmin.FRSAdminFile)this.m_Impl;
            }
        }

        public COMAdmin.ISFRSAdminFile COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        internal FRSAdminFile(COMAdmin.ISFRSAdminFile impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// impl must be an FRSAdminFile, or the cast throws; the new wrapper takes its own reference to the COM object.
        /// </summary>
        public FRSAdminFile(ISFRSAdminFile impl)
        {
            // A null impl throws NullReferenceException here. A disposed source gives a null src,
            // so the new wrapper starts out disposed.
            COMAdmin.ISFRSAdminFile src = ((FRSAdminFile)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (COMAdmin.ISFRSAdminFile)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        ~FRSAdminFile()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            if (this.m_Impl != null)
            {
                // Affects every holder of this RCW; wrappers built by the public constructor hold
                // a reference of their own.
                if (Marshal.IsComObject(this.m_Impl)) Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            // Dispose can be repeated, because a second call finds m_Impl null and only suppresses
            // finalization.
            GC.SuppressFinalize(this);
        }

        public string Filename
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                string retVal = this.m_Impl.Filename;
                // Reading this.m_Impl after the call keeps the wrapper reachable, so its finalizer
                // cannot release the COM object while the call is in flight.
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public int Readers
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                int retVal = this.m_Impl.Readers;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public int Writers
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                int retVal = this.m_Impl.Writers;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }
    }
}
