/*
 * Wraps a COM collection of file entries and gives indexed access, a count and foreach enumeration
 * whose items come back as FRSAdminFile wrappers. Lifetime handling matches the single-entry
 * wrapper. m_Impl holds one reference, and the public constructor and Interface each take a fresh
 * one. Dispose, which the finalizer also runs, releases that reference and nulls the field.
 * GetEnumerator hands the COM enumerator to the nested FRSAdminFilesEnum, which converts each
 * element as it is read.
 */
namespace AlraLios.Enterprise.Admin
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using COMAdmin = AlraLios.Enterprise.Admin.Internal;

    public partial class FRSAdminFiles : MarshalByRefObject, IDisposable, IEnumerable, ISFRSAdminFiles
    {
        private COMAdmin.ISFRSAdminFiles m_Impl;
        internal ISFRSAdminFiles Interface
        {
            get
            {
                IntPtr pUnk = Marshal.GetIUnknownForObject(this.m_Impl);
                // A non-COM implementation is wrapped as it is, with no extra reference.
                Object Typed = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, this.m_Impl.GetType()) : this.m_Impl);
                Marshal.Release(pUnk);
                Object NetImpl = new FRSAdminFiles((COMAdmin.ISFRSAdminFiles)Typed);
                return ((ISFRSAdminFiles)NetImpl);
            }
        }

        public COMAdmin.FRSAdminFiles COM_CLASS
        {
            get
            {
                return (COMAdmin.FRSAdminFiles)this.m_Impl;
            }
        }

        public COMAdmin.ISFRSAdminFiles COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        internal FRSAdminFiles(COMAdmin.ISFRSAdminFiles impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// impl must be an FRSAdminFiles, or the cast throws InvalidCastException. The new wrapper
        /// takes its own reference to the COM object, so Dispose on either leaves the other usable.
        /// </summary>
        public FRSAdminFiles(ISFRSAdminFiles impl)
        {
            COMAdmin.ISFRSAdminFiles src = ((FRSAdminFiles)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (COMAdmin.ISFRSAdminFiles)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        ~FRSAdminFiles()
        {
            this.Dispose();
        }

        public IEnumerator GetEnumerator()
        {
            // The COM enumerator is wrapped so that Current turns each raw element into an
            // FRSAdminFile when it is read.
            IEnumerator result = new FRSAdminFilesEnum(this.m_Impl.GetEnumerator());
            GC.KeepAlive(this.m_Impl);
            return result;
        }

        public virtual void Dispose()
        {
            if (this.m_Impl != null)
            {
                if (Marshal.IsComObject(this.m_Impl)) Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        public FRSAdminFile this[Object index]
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                // index passes through unchanged as an Object, so the COM collection decides what
                // it means and which values are in range.
                COMAdmin.ISFRSAdminFile retVal = this.m_Impl[index];
                GC.KeepAlive(this.m_Impl);
                // A null element maps to null rather than to a wrapper. Otherwise the new wrapper
                // adopts the returned reference through the internal constructor.
                if (retVal == null) return null;
                return new FRSAdminFile(retVal);
            }
        }

        public int Count
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                int retVal = this.m_Impl.Count;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        /// <summary>
        /// Adapts the collection's enumerator. MoveNext and Reset pass straight through, and only
        /// Current changes the element type.
        /// </summary>
        private class FRSAdminFilesEnum : IEnumerator
        {
            private IEnumerator m_Impl;

            internal FRSAdminFilesEnum(IEnumerator e)
            {
                this.m_Impl = e;
            }

            public bool MoveNext()
            {
                bool retVal = this.m_Impl.MoveNext();
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }

            public void Reset()
            {
                this.m_Impl.Reset();
                GC.KeepAlive(this.m_Impl);
            }

            public Object Current
            {
                get
                {
                    // Each read builds a new FRSAdminFile around the element as returned and takes
                    // no reference of its own. A null element gives a wrapper whose properties
                    // throw ObjectDisposedException, and an element of another type throws
                    // InvalidCastException.
                    Object retVal = new FRSAdminFile((COMAdmin.ISFRSAdminFile)this.m_Impl.Current);
                    GC.KeepAlive(this.m_Impl);
                    return retVal;
                }
            }
        }
    }
}
