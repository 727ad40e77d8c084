/*
 * Wraps a COM file-repository server administration object behind ISFileRepositoryServerAdmin. It
 * exposes host, traffic, disk-space and active-file statistics, plus two settable values.
 * RootDirectoryUpdate and MaxIdleTimeUpdate are writable alongside the read-only RootDirectory and
 * MaxIdleTime, and Commit is a separate call on the same object. What Commit applies is decided on
 * the COM side, and ListActiveFiles hands back the file collection as an FRSAdminFiles wrapper. A
 * FileServerAdmin can also be made from a ServerAdmin by explicit conversion, which reaches the
 * same COM object through its IUnknown. Each wrapper holds one reference, released by Dispose or
 * the finalizer.
 */
namespace AlraLios.Enterprise.Admin
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.Enterprise.Desktop;
    using COMAdmin = AlraLios.Enterprise.Admin.Internal;

    public partial class FileServerAdmin : MarshalByRefObject, IDisposable, ISFileRepositoryServerAdmin
    {
        /// <summary>
        /// Holds this wrapper's single reference to the COM object. It is null after Dispose, and
        /// every member treats null as the disposed state.
        /// </summary>
        private COMAdmin.ISFileRepositoryServerAdmin m_Impl;
        internal ISFileRepositoryServerAdmin Interface
        {
            get
            {
                // The pointer from GetIUnknownForObject carries an extra reference, which Release
                // balances once the typed object exists.
                IntPtr pUnk = Marshal.GetIUnknownForObject(this.m_Impl);
                Object Typed = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, this.m_Impl.GetType()) : this.m_Impl);
                Marshal.Release(pUnk);
                Object NetImpl = new FileServerAdmin((COMAdmin.ISFileRepositoryServerAdmin)Typed);
                return ((ISFileRepositoryServerAdmin)NetImpl);
            }
        }

        /// <summary>
        /// Casting to the COM class throws InvalidCastException when the held object is a different
        /// implementation of the interface, and after Dispose this returns null.
        /// </summary>
        public COMAdmin.FileServerAdmin COM_CLASS
        {
            get
            {
                return (COMAdmin.FileServerAdmin)this.m_Impl;
            }
        }

        public COMAdmin.ISFileRepositoryServerAdmin COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        public FileServerAdmin(ServerAdmin existingObject)
        {
            // Reaches existingObject's COM object through its IUnknown. A null existingObject
            // throws NullReferenceException here.
            IntPtr pUnk = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            Object Typed = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(pUnk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            Marshal.Release(pUnk);
            // The cast throws InvalidCastException when the object behind existingObject does not
            // implement ISFileRepositoryServerAdmin.
            this.m_Impl = (COMAdmin.ISFileRepositoryServerAdmin)Typed;
        }

        /// <summary>
        /// Lets callers write (FileServerAdmin)serverAdmin. Each conversion builds a new wrapper
        /// that has its own Dispose and finalizer.
        /// </summary>
        public static explicit operator FileServerAdmin(ServerAdmin existingObject)
        {
            return new FileServerAdmin(existingObject);
        }

        internal FileServerAdmin(COMAdmin.ISFileRepositoryServerAdmin impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// impl must be a FileServerAdmin, or the cast throws InvalidCastException. The new wrapper
        /// takes its own reference to the COM object.
        /// </summary>
        public FileServerAdmin(ISFileRepositoryServerAdmin impl)
        {
            // A null impl throws NullReferenceException here. A disposed source yields a null src,
            // which leaves the new wrapper in the disposed state.
            COMAdmin.ISFileRepositoryServerAdmin src = ((FileServerAdmin)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && Marshal.IsComObject(src))
            {
                IntPtr unk = Marshal.GetIUnknownForObject(src);
                src = (COMAdmin.ISFileRepositoryServerAdmin)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        ~FileServerAdmin()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            if (this.m_Impl != null)
            {
                if (Marshal.IsComObject(this.m_Impl)) Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            // A repeated Dispose finds m_Impl null and only suppresses finalization again.
            GC.SuppressFinalize(this);
        }

        public string RootDirectoryUpdate
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                string retVal = this.m_Impl.RootDirectoryUpdate;
                // Reading this.m_Impl after the COM call keeps this wrapper reachable, so its
                // finalizer cannot release the object mid-call.
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
            set
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                // Sets the value on the COM object only. The read-only RootDirectory is a separate
                // COM property, and this setter does not touch it.
                this.m_Impl.RootDirectoryUpdate = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public int MaxIdleTimeUpdate
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                int retVal = this.m_Impl.MaxIdleTimeUpdate;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
            set
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                this.m_Impl.MaxIdleTimeUpdate = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        public void Commit()
        {
            if (this.m_Impl == null)
                throw new ObjectDisposedException(this.GetType().ToString());
            // Commit takes no arguments. Values set through the Update properties are held by the
            // COM object and not by this wrapper.
            this.m_Impl.Commit();
            GC.KeepAlive(this.m_Impl);
        }

        public string Hostname
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                string retVal = this.m_Impl.Hostname;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public double BytesWritten
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                // BytesWritten and BytesSent are doubles, so byte totals beyond the int range are
                // not cut off here.
                double retVal = this.m_Impl.BytesWritten;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public double BytesSent
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                double retVal = this.m_Impl.BytesSent;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public FRSAdminFiles ListActiveFiles
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                // A null collection maps to null. Otherwise the FRSAdminFiles wrapper adopts the
                // returned reference and releases it when the caller disposes it.
                COMAdmin.ISFRSAdminFiles retVal_0 = this.m_Impl.ListActiveFiles;
                GC.KeepAlive(this.m_Impl);
                if (retVal_0 == null) return null;
                return new FRSAdminFiles(retVal_0);
            }
        }

        public int ClientConnections
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                int retVal = this.m_Impl.ClientConnections;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public double AvailableDiskSpace
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                double retVal = this.m_Impl.AvailableDiskSpace;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public double DiskSpaceLeft
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                double retVal = this.m_Impl.DiskSpaceLeft;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public double TotalDiskSpace
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                double retVal = this.m_Impl.TotalDiskSpace;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public double AvailableDiskPercent
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                // Passed through as the COM object returns it. This wrapper does not derive it
                // from AvailableDiskSpace and TotalDiskSpace.
                double retVal = this.m_Impl.AvailableDiskPercent;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public string RootDirectory
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                string retVal = this.m_Impl.RootDirectory;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }

        public int MaxIdleTime
        {
            get
            {
                if (this.m_Impl == null)
                    throw new ObjectDisposedException(this.GetType().ToString());
                // MaxIdleTime has no setter, and MaxIdleTimeUpdate is the writable property.
                int retVal = this.m_Impl.MaxIdleTime;
                GC.KeepAlive(this.m_Impl);
                return retVal;
            }
        }
    }
}
