/*
 * Wraps three implementation objects from the Internal namespace (a disk destination plugin, its
 * destination file list and its options) in managed classes that forward calls to the held
 * implementation. Each wrapper keeps its implementation in m_Impl; the forwarding members check
 * that field first and throw ObjectDisposedException once Dispose has cleared it. When the
 * implementation is a COM object, Dispose releases it with ReleaseComObject, and each finalizer
 * calls Dispose for wrappers that were never disposed. Results that are themselves implementation
 * objects, such as Files results and the destination file list, come back inside new wrapper
 * objects, and a null result stays null.
 */
namespace AlraLios.Enterprise.Dest
{
    using System;

    public partial class DiskUnmanaged : DestinationPlugin, AlraLios.Enterprise.Dest.ISDiskUnmanaged, IDisposable
    {
        /// <summary>
        /// The implementation every call is forwarded to; a constructor sets it and only Dispose
        /// clears it to null, which is the state the ObjectDisposedException checks test.
        /// </summary>
        private AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged m_Impl;
        public AlraLios.Enterprise.Dest.Internal.DiskUnmanaged COM_CLASS
        {
            get
            {
                // Casting through object lets the stored interface reference convert to the class
                // type; after Dispose this returns null.
                return (AlraLios.Enterprise.Dest.Internal.DiskUnmanaged) (object) this.m_Impl;
            }
        }

        public AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged COM_INTERFACE
        {
            get
            {
                // Hands out the raw implementation without taking a further reference, or null
                // after Dispose.
                return this.m_Impl;
            }
        }

        internal DiskUnmanaged(AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged impl) : base((AlraLios.Enterprise.Internal.ISDestinationPlugin) impl)
        {
            // The base keeps impl itself; a COM object gets a reference of its own here, so each
            // Dispose releases only its own.
            if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
                impl = (AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
                // Release drops the extra reference that GetIUnknownForObject added to obtain the
                // pointer, leaving only the one held by the typed object.
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = impl;
        }

        /// <summary>
        /// Builds this wrapper over another plugin wrapper's implementation; existingObject itself
        /// goes to the base constructor, while this class keeps a typed reference of its own in
        /// m_Impl.
        /// </summary>
        public DiskUnmanaged(PluginInterface existingObject) : base(existingObject)
        {
            IntPtr iUnknownForObject = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            // A COM implementation is obtained again from its IUnknown as a typed object; a
            // managed implementation is used as it is.
            object impl = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknownForObject, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(iUnknownForObject);
            // This cast throws InvalidCastException when the implementation does not implement the
            // internal ISDiskUnmanaged interface, so only plugins of this kind can be wrapped.
            this.m_Impl = (AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged) impl;
        }

        ~DiskUnmanaged()
        {
            // Runs Dispose at finalization for a wrapper that was never disposed; because m_Impl
            // is checked for null, a run after an explicit Dispose skips the release.
            this.Dispose();
        }

        public string GetDeltaEx(int nDeltaFlags)
        {
            // After Dispose has set m_Impl to null, calls report the wrapper as disposed instead
            // of failing with NullReferenceException.
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            string strTemp = this.m_Impl.get_DeltaEx(nDeltaFlags);
            // Reading this.m_Impl after the call keeps the wrapper and its implementation
            // reachable until the call has returned, so finalization cannot release the
            // implementation during the call.
            GC.KeepAlive(this.m_Impl);
            return strTemp;
        }

        public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            // The internal call returns the raw file collection; a null result is passed back as
            // null, and anything else is wrapped in a new Files object.
            AlraLios.Enterprise.Internal.ISFiles internal_Impl = this.m_Impl.get_FilesEx(bstrLocale, locOptions);
            GC.KeepAlive(this.m_Impl);
            if (null == internal_Impl)
            {
                return null;
            }
            return new Files(internal_Impl);
        }

        public string GetMLDescription(int lLocaleVal)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            string strTemp = this.m_Impl.get_MLDescription(lLocaleVal);
            GC.KeepAlive(this.m_Impl);
            return strTemp;
        }

        public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            string strTemp = this.m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            GC.KeepAlive(this.m_Impl);
            return strTemp;
        }

        public string GetMLTitle(int lLocaleVal)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            string strTemp = this.m_Impl.get_MLTitle(lLocaleVal);
            GC.KeepAlive(this.m_Impl);
            return strTemp;
        }

        public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            string strTemp = this.m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            GC.KeepAlive(this.m_Impl);
            return strTemp;
        }

        public Files GetSourceFiles(CeLocaleOptions locOptions)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            // Follows the same steps as GetFilesEx but takes only the locale options, with no
            // locale string.
            AlraLios.Enterprise.Internal.ISFiles internal_Impl = this.m_Impl.get_SourceFiles(locOptions);
            GC.KeepAlive(this.m_Impl);
            if (null == internal_Impl)
            {
                return null;
            }
            return new Files(internal_Impl);
        }

        public override void Dispose()
        {
            if (this.m_Impl != null)
            {
                // ReleaseComObject applies only to COM objects; a managed implementation is simply
                // dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                // Clearing the field makes later calls throw ObjectDisposedException, and it makes
                // a repeated Dispose skip the release.
                this.m_Impl = null;
            }
            // This wrapper's own reference is released first, and then the base class disposes of
            // what it holds.
            base.Dispose();
            // With everything released, the finalizer no longer needs to run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lets a general PluginInterface be cast to this type; each cast builds a new wrapper with
        /// its own Dispose and throws InvalidCastException for a plugin of another kind.
        /// </summary>
        public static explicit operator AlraLios.Enterprise.Dest.DiskUnmanaged(PluginInterface existingObject)
        {
            return new AlraLios.Enterprise.Dest.DiskUnmanaged(existingObject);
        }

        internal AlraLios.Enterprise.Dest.ISDiskUnmanaged Interface
        {
            get
            {
                // Builds a second, independent wrapper over the same implementation through the
                // internal constructor, which takes another reference of its own for a COM object;
                // after Dispose, GetIUnknownForObject receives null and throws
                // ArgumentNullException.
                IntPtr iUnknownForObject = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknownForObject, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iUnknownForObject);
                return new AlraLios.Enterprise.Dest.DiskUnmanaged((AlraLios.Enterprise.Dest.Internal.ISDiskUnmanaged) impl);
            }
        }
    }

    public partial class DiskUnmanagedDestFiles : MarshalByRefObject, AlraLios.Enterprise.Dest.ISDestinationFiles, System.Collections.IEnumerable, IDisposable
    {
        /// <summary>
        /// The file-list implementation that every member forwards to; null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Dest.Internal.ISDestinationFiles m_Impl;
        public AlraLios.Enterprise.Dest.Internal.DiskUnmanagedDestFiles COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Dest.Internal.DiskUnmanagedDestFiles) (object) this.m_Impl;
            }
        }

        public AlraLios.Enterprise.Dest.Internal.ISDestinationFiles COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        /// <summary>
        /// Takes impl over directly with no extra reference, so this wrapper's Dispose releases the
        /// very reference it was handed.
        /// </summary>
        internal DiskUnmanagedDestFiles(AlraLios.Enterprise.Dest.Internal.ISDestinationFiles impl)
        {
            this.m_Impl = impl;
        }

        public DiskUnmanagedDestFiles(AlraLios.Enterprise.Dest.ISDestinationFiles impl)
        {
            // impl must be a DiskUnmanagedDestFiles: any other implementation of the interface
            // throws InvalidCastException and null throws NullReferenceException, while a disposed
            // wrapper yields a null src and a new wrapper whose checked members report it as
            // disposed.
            AlraLios.Enterprise.Dest.Internal.ISDestinationFiles src = ((DiskUnmanagedDestFiles) impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Dest.Internal.ISDestinationFiles)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        ~DiskUnmanagedDestFiles()
        {
            // Finalization falls back to Dispose; the null check inside Dispose keeps a second run
            // from releasing again.
            this.Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // The implementation's own enumerator is returned unwrapped.
            System.Collections.IEnumerator internal_Impl = this.m_Impl.GetEnumerator();
            GC.KeepAlive(this.m_Impl);
            return internal_Impl;
        }

        public virtual void Dispose()
        {
            if (this.m_Impl != null)
            {
                // Only a COM implementation is released; a managed one is just dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                // From here on the checked members throw ObjectDisposedException, and a repeated
                // Dispose does nothing more.
                this.m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        public void Add(string fileName)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            // fileName goes to the implementation unchanged, and no checks are made on it here.
            this.m_Impl.Add(fileName);
            GC.KeepAlive(this.m_Impl);
        }

        public void Delete(object fileToDelete)
        {
            if (this.m_Impl == null)
            {
                throw new ObjectDisposedException(base.GetType().ToString());
            }
            // fileToDelete is passed on as given, with no checks here; it is typed as object, the
            // same as the indexer's index.
            this.m_Impl.Delete(fileToDelete);
            GC.KeepAlive(this.m_Impl);
        }

        public int Count
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                int internal_Impl = this.m_Impl.Count;
                GC.KeepAlive(this.m_Impl);
                return internal_Impl;
            }
        }

        public string this[object index]
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                // The index is passed through as an object, so the types it accepts are whatever
                // the implementation takes.
                return this.m_Impl[index];
            }
        }

        internal AlraLios.Enterprise.Dest.ISDestinationFiles Interface
        {
            get
            {
                // Builds a second wrapper over the same collection; the internal constructor takes
                // no further reference, so the new wrapper owns the typed object obtained here.
                IntPtr iUnknownForObject = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknownForObject, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iUnknownForObject);
                return new AlraLios.Enterprise.Dest.DiskUnmanagedDestFiles((AlraLios.Enterprise.Dest.Internal.ISDestinationFiles) impl);
            }
        }
    }

    public partial class DiskUnmanagedOptions : MarshalByRefObject, AlraLios.Enterprise.Dest.ISDiskUnmanagedOptions, IDisposable
    {
        /// <summary>
        /// The options implementation that every member forwards to; null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions m_Impl;
        public AlraLios.Enterprise.Dest.Internal.DiskUnmanagedOptions COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Dest.Internal.DiskUnmanagedOptions) (object) this.m_Impl;
            }
        }

        public AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        internal DiskUnmanagedOptions(AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions impl)
        {
            // Takes impl over directly with no extra reference, so this wrapper's Dispose releases
            // it.
            this.m_Impl = impl;
        }

        public DiskUnmanagedOptions(AlraLios.Enterprise.Dest.ISDiskUnmanagedOptions impl)
        {
            // impl must be a DiskUnmanagedOptions: any other implementation throws
            // InvalidCastException and null throws NullReferenceException.
            AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions src = ((DiskUnmanagedOptions) impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            this.m_Impl = src;
        }

        /// <summary>
        /// Builds this wrapper over a general options wrapper's implementation, taking its own
        /// typed reference in the same way as the plugin constructor.
        /// </summary>
        public DiskUnmanagedOptions(DestinationOptions existingObject)
        {
            IntPtr iUnknownForObject = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            object impl = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknownForObject, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            System.Runtime.InteropServices.Marshal.Release(iUnknownForObject);
            // This cast throws InvalidCastException unless the implementation supports the
            // internal ISDiskUnmanagedOptions interface.
            this.m_Impl = (AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions) impl;
        }

        ~DiskUnmanagedOptions()
        {
            // Finalization falls back to Dispose for a wrapper that was never disposed.
            this.Dispose();
        }

        public virtual void Dispose()
        {
            if (this.m_Impl != null)
            {
                // Only a COM implementation is released; a managed one is just dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lets general DestinationOptions be cast to this type; each cast produces a new wrapper
        /// with its own Dispose.
        /// </summary>
        public static explicit operator AlraLios.Enterprise.Dest.DiskUnmanagedOptions(DestinationOptions existingObject)
        {
            return new AlraLios.Enterprise.Dest.DiskUnmanagedOptions(existingObject);
        }

        public AlraLios.Enterprise.Dest.DiskUnmanagedDestFiles DestinationFiles
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                // The internal property returns the raw file list; a null result is passed back as
                // null.
                AlraLios.Enterprise.Dest.Internal.ISDestinationFiles internal_Impl = this.m_Impl.DestinationFiles;
                GC.KeepAlive(this.m_Impl);
                if (null == internal_Impl)
                {
                    return null;
                }
                // Each read builds a new DiskUnmanagedDestFiles that takes the returned object
                // over directly, so two reads give two wrappers, each with its own Dispose.
                return new AlraLios.Enterprise.Dest.DiskUnmanagedDestFiles(internal_Impl);
            }
        }

        internal AlraLios.Enterprise.Dest.ISDiskUnmanagedOptions Interface
        {
            get
            {
                // Builds a second options wrapper over the same implementation, owning the typed
                // object obtained here.
                IntPtr iUnknownForObject = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                object impl = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknownForObject, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(iUnknownForObject);
                return new AlraLios.Enterprise.Dest.DiskUnmanagedOptions((AlraLios.Enterprise.Dest.Internal.ISDiskUnmanagedOptions) impl);
            }
        }

        /// <summary>
        /// Read and written straight through to the implementation; this wrapper keeps no copy of
        /// the value.
        /// </summary>
        public string Password
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                string internal_Impl = this.m_Impl.Password;
                GC.KeepAlive(this.m_Impl);
                return internal_Impl;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.Password = value;
                GC.KeepAlive(this.m_Impl);
            }
        }

        /// <summary>
        /// Like Password, the value lives only in the implementation, and both accessors throw once
        /// the wrapper is disposed.
        /// </summary>
        public string UserName
        {
            get
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                string internal_Impl = this.m_Impl.UserName;
                GC.KeepAlive(this.m_Impl);
                return internal_Impl;
            }
            set
            {
                if (this.m_Impl == null)
                {
                    throw new ObjectDisposedException(base.GetType().ToString());
                }
                this.m_Impl.UserName = value;
                GC.KeepAlive(this.m_Impl);
            }
        }
    }
}
