/*
 * Wraps a COM settings object in a managed class that exposes the public ISsecWindowsNT contract
 * on top of the InfoObject base. A wrapper is built in one of two ways: from an existing
 * PluginInterface, whose COM interface is re-obtained and cast to Internal.ISsecWindowsNT, or
 * internally from an interface reference already in hand. Either way, m_Impl holds that reference
 * until Dispose releases it and sets it to null. Each settings property and lookup method throws
 * ObjectDisposedException once m_Impl is null, then forwards the call, keeps m_Impl alive across
 * it, and wraps any Files result.
 */
namespace AlraLios.Enterprise.Auth
{
    
    
    public partial class secWindowsNT : AlraLios.Enterprise.InfoObject, System.IDisposable, AlraLios.Enterprise.Auth.ISsecWindowsNT
    {
        /// <summary>
        /// The COM reference the members forward to. Null means the wrapper has been disposed.
        /// </summary>
        private Internal.ISsecWindowsNT m_Impl;
        
        /// <summary>
        /// Builds a second secWindowsNT around the same COM object. GetIUnknownForObject adds a
        /// reference and yields the raw IUnknown. When m_Impl is a COM object,
        /// GetTypedObjectForIUnknown turns that pointer back into a runtime-callable wrapper of
        /// m_Impl's type; a managed implementation is reused as is. Release then drops the added
        /// reference. The returned object has its own m_Impl and its own Dispose.
        /// </summary>
        internal AlraLios.Enterprise.Auth.ISsecWindowsNT Interface
        {
            get
            {
                System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(pUnk);
                return new secWindowsNT(((Internal.ISsecWindowsNT)(obj)));
            }
        }
        
#region Additional methods
        /// <summary>
        /// Exposes m_Impl cast to the COM class type. A failed cast throws InvalidCastException,
        /// and after Dispose this returns null.
        /// </summary>
        public Internal.secWindowsNT COM_CLASS 
        {
            get
            {
                return ((Internal.secWindowsNT)(m_Impl));
            }
        }
        
        /// <summary>
        /// Returns m_Impl cast to its own declared type, so it is null after Dispose and goes
        /// through no disposal check.
        /// </summary>
        public Internal.ISsecWindowsNT COM_INTERFACE 
        {
            get
            {
                return ((Internal.ISsecWindowsNT)(m_Impl));
            }
        }
        
        /// <summary>
        /// The base constructor runs first with existingObject, then the same IUnknown round trip
        /// as in Interface runs on existingObject.COM_INTERFACE. Casting the result to
        /// Internal.ISsecWindowsNT queries the COM object for that interface and throws
        /// InvalidCastException if it is not supported.
        /// </summary>
        public secWindowsNT(AlraLios.Enterprise.PluginInterface existingObject) : 
                base(existingObject)
        {
            System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            // Balances the reference GetIUnknownForObject added, so the raw pointer is not leaked.
            System.Runtime.InteropServices.Marshal.Release(pUnk);
            m_Impl = ((Internal.ISsecWindowsNT)(obj));
        }
        
        /// <summary>
        /// Lets callers write (secWindowsNT)plugin. Each conversion builds a new wrapper through
        /// the constructor above and throws the same InvalidCastException when the interface is
        /// missing.
        /// </summary>
        public static explicit operator secWindowsNT(
                    AlraLios.Enterprise.PluginInterface existingObject)
        {
            return new secWindowsNT(existingObject);
        }
        
        /// <summary>
        /// Used for wrappers made from an interface reference already in hand, as Interface does.
        /// impl is cast to ISInfoObject for the base, which for a COM object also queries that
        /// interface.
        /// </summary>
        internal secWindowsNT(Internal.ISsecWindowsNT impl) : 
                base(((AlraLios.Enterprise.Internal.ISInfoObject)(impl)))
        {
            this.m_Impl = impl;
        }
        
        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~secWindowsNT()
        {
            this.Dispose();
        }
        
        /// <summary>
        /// A second call skips the release because m_Impl is already null, but it still calls
        /// base.Dispose and SuppressFinalize again.
        /// </summary>
        public override void Dispose()
        {
            if ((this.m_Impl != null))
            {
                // ReleaseComObject applies only to runtime-callable wrappers. A managed
                // implementation of the interface is simply dropped.
                if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                // Clearing the field is what makes the guarded members below throw
                // ObjectDisposedException afterwards.
                this.m_Impl = null;
            }
            base.Dispose();
            System.GC.SuppressFinalize(this);
        }
#endregion
        
        /// <summary>
        /// Every property and method below follows one pattern. It throws ObjectDisposedException
        /// named after the runtime type if disposed, forwards to m_Impl, then calls GC.KeepAlive so
        /// m_Impl counts as reachable until the COM call has returned.
        /// </summary>
        public bool AliasAutoAdd
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                bool ret = this.m_Impl.AliasAutoAdd;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.AliasAutoAdd = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        public int Availability
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                int ret = this.m_Impl.Availability;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.Availability = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        public string DefaultDomain
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                string ret = this.m_Impl.DefaultDomain;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.DefaultDomain = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        public string MappedGroups
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                string ret = this.m_Impl.MappedGroups;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.MappedGroups = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        public bool ImportUsers
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                bool ret = this.m_Impl.ImportUsers;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.ImportUsers = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        public bool CreateNamedUsers
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                bool ret = this.m_Impl.CreateNamedUsers;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.CreateNamedUsers = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        public bool EnableSSO
        {
            get
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                bool ret = this.m_Impl.EnableSSO;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
            set
            {
                if ((m_Impl == null))
                {
                    throw new System.ObjectDisposedException(GetType().ToString());
                }
                this.m_Impl.EnableSSO = value;
                System.GC.KeepAlive(this.m_Impl);
            }
        }
        
        /// <summary>
        /// Forwards to the COM getter get_DeltaEx, which is declared as a method because it takes a
        /// parameter. nDeltaFlags is passed through unchanged.
        /// </summary>
        public string GetDeltaEx(int nDeltaFlags)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            string ret = this.m_Impl.get_DeltaEx(nDeltaFlags);
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }
        
        public string GetMLTitle(int lLocaleVal)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            string ret = this.m_Impl.get_MLTitle(lLocaleVal);
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }
        
        /// <summary>
        /// bFallBack is passed straight through to get_MLTitleEx without any check here.
        /// </summary>
        public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            string ret = this.m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }
        
        public string GetMLDescription(int lLocaleVal)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            string ret = this.m_Impl.get_MLDescription(lLocaleVal);
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }
        
        public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            string ret = this.m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }
        
        /// <summary>
        /// locOptions is converted to the internal CeLocaleOptions type with an explicit cast
        /// before the call.
        /// </summary>
        public Files GetFilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            AlraLios.Enterprise.Internal.ISFiles ret = this.m_Impl.get_FilesEx(bstrLocale, ((AlraLios.Enterprise.Internal.CeLocaleOptions)(locOptions)));
            System.GC.KeepAlive(this.m_Impl);
            // A null COM result is passed on as null. Otherwise each call creates a new Files
            // wrapper, so two calls give two distinct wrappers.
            if ((ret == null))
            {
                return null;
            }
            else
            {
                return new Files(ret);
            }
        }
        
        /// <summary>
        /// Same flow as GetFilesEx without the locale string: cast the options, forward the call,
        /// then return null or a new Files wrapper.
        /// </summary>
        public Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions)
        {
            if ((m_Impl == null))
            {
                throw new System.ObjectDisposedException(GetType().ToString());
            }
            AlraLios.Enterprise.Internal.ISFiles ret = this.m_Impl.get_SourceFiles(((AlraLios.Enterprise.Internal.CeLocaleOptions)(locOptions)));
            System.GC.KeepAlive(this.m_Impl);
            if ((ret == null))
            {
                return null;
            }
            else
            {
                return new Files(ret);
            }
        }
    }
}
