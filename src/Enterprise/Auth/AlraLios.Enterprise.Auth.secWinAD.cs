/*
 * Wraps a COM object in the managed class secWinAD and exposes the object's domain, group-mapping,
 * Kerberos and SSO settings through the public ISsecWinAD interface. A wrapper is built either
 * from a PluginInterface (public constructor or explicit cast) or from a raw Internal.ISsecWinAD.
 * Both paths cast the underlying object to the ComImport interface Internal.ISsecWinAD and keep it
 * in m_Impl. Each forwarding property and Get method throws ObjectDisposedException when m_Impl is
 * null, forwards the call, and then holds the object with GC.KeepAlive. Dispose, called directly
 * or by the finalizer, releases the COM reference and clears m_Impl, after which those members
 * throw.
 */
namespace AlraLios.Enterprise.Auth
{
	#pragma warning disable 108


	namespace Internal
	{
	
		/// <summary>
		/// Numerically identical, member for member, to the public CeWinADSSOAccessMode further
		/// down, so a cast between the two enums keeps each value's meaning; renumbering one
		/// without the other breaks that.
		/// </summary>
		public  enum CeWinADSSOAccessMode
		{
			/// <summary>
			/// Zero, so default(CeWinADSSOAccessMode) and any zero-initialised field of this type
			/// read as this member.
			/// </summary>
			ceWinAD_No_SSO = 0,
			ceWinAD_RoundRobin = 1,
			ceWinAD_Failover = 2
		}

		
		
		
		/// <summary>
		/// Mirrors the public CeWinADSSOVendor value for value; ceWinAD_NoSSO is zero and therefore
		/// the default of the type.
		/// </summary>
		public  enum CeWinADSSOVendor
		{
			ceWinAD_NoSSO = 0,
			ceWinAD_SiteMinder = 1
		}

		
		/// <summary>
		/// ComImport with Guid makes a cast of a COM object to this interface query the object for
		/// that GUID, and a failed query surfaces as InvalidCastException. The runtime binds
		/// members to the COM object's slots in declaration order, so members here must not be
		/// reordered, inserted or removed.
		/// </summary>
		[System.Runtime.InteropServices.ComImportAttribute()]
        [System.Runtime.InteropServices.GuidAttribute("7D41DF89-41EB-4BB4-A527-AF6FAE89EC59")]
		[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)4160)]
		public interface ISsecWinAD
		{
			/// <summary>
			/// InternalCall with MethodCodeType.Runtime means there is no managed body and the
			/// runtime's COM interop carries the call. DispIdAttribute fixes the dispatch id used
			/// for late-bound calls, which must match the COM object's own id. The result comes
			/// back as a VARIANT, unboxed to object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)10)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			object get_Picture(
			[System.Runtime.InteropServices.InAttribute()]  AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));
			
			
			/// <summary>
			/// Argument crosses as a VARIANT, so any value the marshaller can put into a VARIANT is
			/// accepted; the two Int32 arguments are passed as plain 32-bit values.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)11)]
			void DoAction(
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 WindowHandle,
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 ActionId,
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]  object Argument) ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)13)]
			void QueryProperties(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]  object Properties) ;
			
			
			/// <summary>
			/// The result is marshalled as an IDispatch pointer, so callers receive a late-bindable
			/// COM object typed as object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)17)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			object get_PluginInterface(
			[System.Runtime.InteropServices.OptionalAttribute()]  [System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String InterfaceName);
			
			
			/// <summary>
			/// Request crosses as a COM interface pointer and SubmitData as a BSTR; a null string
			/// is passed as a null BSTR.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.TypeLibFuncAttribute((System.Int16)65)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)18)]
			void DoHTMLAction(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  AlraLios.Enterprise.Framework.IWASRequest Request,
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 IID,
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String SubmitData) ;
			
			
			/// <summary>
			/// An overload separate from object.Equals(object); a call made through this interface
			/// with an InfoObject argument goes to the COM object rather than comparing managed
			/// references.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)19)]
			System.Boolean Equals(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  AlraLios.Enterprise.Internal.InfoObject pTargetObj) ;
			
			
			/// <summary>
			/// Save, DeleteNow, ReleaseLock and UnlockNow take and return nothing. Without
			/// PreserveSig, a failing HRESULT from any of them is raised as an exception by the
			/// runtime rather than returned.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)28)]
			void Save() ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)29)]
			void DeleteNow() ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)35)]
			void ReleaseLock() ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)40)]
			void ApplyDelta(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String storedDelta) ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)42)]
			void UnlockNow() ;
			
			
			/// <summary>
			/// Returns a BSTR converted to a managed string; Deserialize below takes the same kind
			/// of string back.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)43)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			System.String Serialize() ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)44)]
			void Deserialize(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String SerialString) ;
			
			
			/// <summary>
			/// The COM date value is converted to System.DateTime by the interop marshaller.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)45)]
			System.DateTime GetUpdateTimeStamp() ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)46)]
			System.Boolean IsNew() ;
			
			
			/// <summary>
			/// Reached from managed code through secWinAD.GetDeltaEx; ApplyDeltaEx below takes a
			/// stored delta together with the same kind of flags value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)47)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			System.String get_DeltaEx(
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 nDeltaFlags);
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)48)]
			void ApplyDeltaEx(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String storedDelta,
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 nDeltaFlags) ;
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)49)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			System.String get_MLTitle(
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 lLocaleVal);
			
			
			/// <summary>
			/// Like get_MLTitle, with an extra bFallBack flag forwarded to the COM object;
			/// GetMLTitleEx on the wrapper passes both arguments through unchanged.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)50)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			System.String get_MLTitleEx(
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 lLocaleVal,
			[System.Runtime.InteropServices.InAttribute()]  System.Boolean bFallBack);
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)52)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			System.String get_MLDescription(
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 lLocaleVal);
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)53)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			System.String get_MLDescriptionEx(
			[System.Runtime.InteropServices.InAttribute()]  System.Int32 lLocaleVal,
			[System.Runtime.InteropServices.InAttribute()]  System.Boolean bFallBack);
			
			
			/// <summary>
			/// Returns the internal Files interface; secWinAD.GetFilesEx turns a non-null result
			/// into a public AlraLios.Enterprise.Files.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)56)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			AlraLios.Enterprise.Internal.Files get_FilesEx(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String bstrLocale,
			[System.Runtime.InteropServices.InAttribute()]  AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)57)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			AlraLios.Enterprise.Internal.Files get_SourceFiles(
			[System.Runtime.InteropServices.InAttribute()]  AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)59)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			AlraLios.Enterprise.Internal.Files RemoveFiles(
			[System.Runtime.InteropServices.InAttribute()]  [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  System.String Locale);
			
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[System.Runtime.InteropServices.DispIdAttribute((System.Int32)60)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			AlraLios.Enterprise.Internal.Files RemoveSourceFiles() ;

			// Members the wrappers call that the type library import left out.
			string AdminName { get; set; }
			/// <summary>
			/// Setter only, so the admin password can be written through the wrapper but never read
			/// back.
			/// </summary>
			string AdminPassword { set; }
			bool AliasAutoAdd { get; set; }
			bool AttributeBindingEnabled { get; set; }
			int AttributeBindingPriority { get; set; }
			int Availability { get; set; }
			bool CacheSecurityContext { get; set; }
			bool CreateNamedUsers { get; set; }
			string DefaultDomain { get; set; }
			bool EnableSSO { get; set; }
			bool ImportUsers { get; set; }
			bool KerberosEnabled { get; set; }
			string MappedGroups { get; set; }
			string ServicePrincipalName { get; set; }
			/// <summary>
			/// Typed with the outer, public CeWinADSSOAccessMode, so the wrapper passes values
			/// straight through with no cast; SSOVendor below works the same way.
			/// </summary>
			AlraLios.Enterprise.Auth.CeWinADSSOAccessMode SSOAccessMode { get; set; }
			string SSOAgent { get; set; }
			string SSOServersPorts { get; set; }
			/// <summary>
			/// Write-only like AdminPassword; the wrapper exposes a matching setter and no getter.
			/// </summary>
			string SSOSharedSecret { set; }
			AlraLios.Enterprise.Auth.CeWinADSSOVendor SSOVendor { get; set; }
		}

	}


    public partial class secWinAD : AlraLios.Enterprise.InfoObject, System.IDisposable, AlraLios.Enterprise.Auth.ISsecWinAD
    {
        /// <summary>
        /// The one COM reference behind every forwarding member. It is null after Dispose or when
        /// the internal constructor receives null, and each forwarding member checks it first.
        /// </summary>
        private AlraLios.Enterprise.Auth.Internal.ISsecWinAD m_Impl;
        /// <summary>
        /// Builds a fresh secWinAD over the same underlying object on each read. The caller owns
        /// that new wrapper and its Dispose, and its finalizer runs independently of this instance.
        /// </summary>
        internal AlraLios.Enterprise.Auth.ISsecWinAD Interface
        {
            get
            {
                // GetIUnknownForObject adds a COM reference, which the Release below gives back,
                // so the round trip leaves the object's reference count where it started.
                System.IntPtr v = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                // A COM object is re-fetched as a typed object for the same IUnknown, with the
                // same runtime type as m_Impl; a managed implementation is used as it is.
                System.Object o = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(v, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(v);
                // The internal constructor repeats the same IUnknown round trip for COM objects
                // before storing the result.
                AlraLios.Enterprise.Auth.secWinAD native = new AlraLios.Enterprise.Auth.secWinAD((AlraLios.Enterprise.Auth.Internal.ISsecWinAD)o);
                return native;
            }
        }


		// Constructor used by managed developer to expose existing instances of the associated COM Interface type
		public secWinAD(AlraLios.Enterprise.PluginInterface existingObject) : 
				base(existingObject)
		{
            // Reading existingObject.COM_INTERFACE requires a non-null existingObject, so a null
            // argument fails here unless the base constructor has already thrown.
            System.IntPtr v = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
            // For a COM object this yields a typed object for the same IUnknown; a managed object
            // passes through untouched.
            System.Object o = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(v, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
            // Balances the reference that GetIUnknownForObject added.
            System.Runtime.InteropServices.Marshal.Release(v);
            // The cast queries for Internal.ISsecWinAD; a plugin whose object does not support it
            // throws InvalidCastException, and m_Impl stays unset.
            m_Impl = (AlraLios.Enterprise.Auth.Internal.ISsecWinAD)o;
        }
			 


		/// <summary>
		/// Each cast builds a new wrapper through the public constructor, so (secWinAD)x twice
		/// gives two objects, each to be disposed on its own.
		/// </summary>
		public static explicit operator secWinAD(AlraLios.Enterprise.PluginInterface existingObject) {
            return new secWinAD(existingObject);
        }
 
        /// <summary>
        /// Goes through object so the compiler does not check the cast. The runtime checks it and
        /// throws InvalidCastException if m_Impl is not of that type. After Dispose it returns null
        /// without throwing.
        /// </summary>
        public AlraLios.Enterprise.Auth.Internal.secWinAD COM_CLASS
        {
            get
            {
                return (AlraLios.Enterprise.Auth.Internal.secWinAD)(object)m_Impl;
            }
        }

        /// <summary>
        /// Hands out the wrapped reference itself with no disposed check; it returns null after
        /// Dispose. Once this wrapper's Dispose calls ReleaseComObject, that same reference can no
        /// longer be used by anyone who kept it.
        /// </summary>
        public AlraLios.Enterprise.Auth.Internal.ISsecWinAD COM_INTERFACE
        {
            get
            {
                return m_Impl;
            }
        }

        // Constructor used by managed developers as a way to initiate calling into the COM Interface through this proxy
        internal secWinAD(AlraLios.Enterprise.Auth.Internal.ISsecWinAD impl):base((AlraLios.Enterprise.Internal.ISInfoObject)impl) {
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				// Adds a reference that the Release two lines below removes, so only the typed
				// re-fetch is kept.
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				// The cast back to Internal.ISsecWinAD queries the interface again; it succeeds
				// because impl already implemented it.
				impl = (AlraLios.Enterprise.Auth.Internal.ISsecWinAD)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			// A null impl is stored as is, so the new instance acts as already disposed and every
			// forwarding member throws ObjectDisposedException.
			m_Impl = impl;
		}
		/// <summary>
		/// Runs on the finalizer thread only when Dispose was never called, because Dispose
		/// suppresses finalization.
		/// </summary>
		~secWinAD() {
			Dispose();
		}
        public override void Dispose()
        {
            // A second Dispose finds m_Impl null and skips the release, so the COM reference is
            // released at most once per wrapper.
            if (m_Impl != null)
            {
                // ReleaseComObject decrements the runtime wrapper's count. Once that reaches zero,
                // any other managed holder of the same runtime wrapper gets
                // InvalidComObjectException on its next call.
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                // Cleared before base.Dispose so that the null checks in the forwarding members
                // see the disposed state.
                m_Impl = null;
            }
            base.Dispose();
            // Stops the finalizer from calling Dispose again after an explicit Dispose.
            System.GC.SuppressFinalize(this);
        }
        
		// Property Availability (Get and Set)
		public int Availability
		{
			get
			{
				// The exception message carries the runtime type name, so a derived class reports
				// its own name.
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				// The value is read from the COM object on every access; nothing is cached in the
				// wrapper.
				int retVal = m_Impl.Availability;
				// Because the argument is read through this, the wrapper stays reachable until the
				// COM call has returned, so its finalizer cannot release m_Impl in the middle of
				// the call.
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				// The value goes to the COM object unchecked; the wrapper enforces no range.
				m_Impl.Availability = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
        public string DefaultDomain
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.String retVal = m_Impl.DefaultDomain;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // A null string is marshalled as a null BSTR rather than an empty one.
                m_Impl.DefaultDomain = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property MappedGroups (Get and Set)

        public string MappedGroups
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.String retVal = m_Impl.MappedGroups;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.MappedGroups = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property AdminName (Get and Set)

        public string AdminName
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.String retVal = m_Impl.AdminName;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // As with every string setter here, the value is sent as given, with no trimming
                // or validation.
                m_Impl.AdminName = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property AliasAutoAdd (Get and Set)

        public bool AliasAutoAdd
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.AliasAutoAdd;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.AliasAutoAdd = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property ImportUsers (Get and Set)

        public bool ImportUsers
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.ImportUsers;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ImportUsers = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property CreateNamedUsers (Get and Set)

        public bool CreateNamedUsers
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.CreateNamedUsers;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.CreateNamedUsers = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property KerberosEnabled (Get and Set)

        public bool KerberosEnabled
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.KerberosEnabled;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // Booleans are forwarded unchanged; whatever the COM object does with them is not
                // visible in this wrapper.
                m_Impl.KerberosEnabled = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property CacheSecurityContext (Get and Set)

        public bool CacheSecurityContext
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.CacheSecurityContext;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.CacheSecurityContext = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property ServicePrincipalName (Get and Set)

        public string ServicePrincipalName
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.String retVal = m_Impl.ServicePrincipalName;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.ServicePrincipalName = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property EnableSSO (Get and Set)

        public bool EnableSSO
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.EnableSSO;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.EnableSSO = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property SSOVendor (Get and Set)
		public CeWinADSSOVendor SSOVendor
		{
			get
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // No cast is needed because the COM interface already uses the public enum. An
                // out-of-range value such as (CeWinADSSOVendor)5 is passed on unchanged, since C#
                // enums accept any underlying value.
                CeWinADSSOVendor retVal = m_Impl.SSOVendor;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				m_Impl.SSOVendor = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		// Property SSOServersPorts (Get and Set)

        public string SSOServersPorts
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.String retVal = m_Impl.SSOServersPorts;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // The string is forwarded verbatim; the wrapper does not parse or split it.
                m_Impl.SSOServersPorts = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property SSOAgent (Get and Set)

        public string SSOAgent
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.String retVal = m_Impl.SSOAgent;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.SSOAgent = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property SSOAccessMode (Get and Set)
		public CeWinADSSOAccessMode SSOAccessMode
		{
			get
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                CeWinADSSOAccessMode retVal = m_Impl.SSOAccessMode;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
			set
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				// Like SSOVendor, any underlying value of the enum reaches the COM object
				// unchecked; 0, 1 and 2 are the named ones.
				m_Impl.SSOAccessMode = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		// Property AttributeBindingEnabled (Get and Set)

        public bool AttributeBindingEnabled
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Boolean retVal = m_Impl.AttributeBindingEnabled;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                m_Impl.AttributeBindingEnabled = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Property AttributeBindingPriority (Get and Set)

        public int AttributeBindingPriority
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                System.Int32 retVal = m_Impl.AttributeBindingPriority;
                System.GC.KeepAlive(m_Impl);
                return retVal;
            }
            set
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                // Any Int32, negative included, is forwarded; the wrapper applies no range check.
                m_Impl.AttributeBindingPriority = value;
                System.GC.KeepAlive(m_Impl);
            }
        }
		// Method GetDeltaEx 

        public System.String GetDeltaEx(int nDeltaFlags)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // Calls the COM accessor get_DeltaEx; the flags value is passed through without
            // interpretation.
            System.String retVal = m_Impl.get_DeltaEx(nDeltaFlags);
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }


		// Method GetMLTitle 

        public System.String GetMLTitle(int lLocaleVal)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            System.String retVal = m_Impl.get_MLTitle(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }


		// Method GetMLTitleEx 

        public System.String GetMLTitleEx(int lLocaleVal, bool bFallBack)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // Both the locale value and bFallBack go through unchanged; how fallback is applied is
            // decided by the COM object.
            System.String retVal = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }


		// Method GetMLDescription 

        public System.String GetMLDescription(int lLocaleVal)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            System.String retVal = m_Impl.get_MLDescription(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }


		// Method GetMLDescriptionEx 

        public System.String GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            System.String retVal = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
            return retVal;
        }


		// Method GetFilesEx 

        public AlraLios.Enterprise.Files GetFilesEx(System.String bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // Converting one enum type to the other keeps the numeric value, so the public and
            // internal CeLocaleOptions must keep the same numbering for the locale options to line
            // up.
            AlraLios.Enterprise.Internal.ISFiles retVal = m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            System.GC.KeepAlive(m_Impl);
            // A null COM result returns null instead of a wrapper around null; any other result
            // gets a new Files wrapper on each call.
            if (retVal == null) return null;
            else return new AlraLios.Enterprise.Files(retVal);
        }


		// Method GetSourceFiles 

        public AlraLios.Enterprise.Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // Same enum conversion and null handling as GetFilesEx, without a locale string.
            AlraLios.Enterprise.Internal.ISFiles retVal = m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
            System.GC.KeepAlive(m_Impl);
            if (retVal == null) return null;
            else return new AlraLios.Enterprise.Files(retVal);
        }



		// Property AdminPassword (Set)
		public System.String AdminPassword
		{
			set
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				// No getter exists on this property or on ISsecWinAD, so callers cannot read the
				// password back through the managed types.
				m_Impl.AdminPassword = value;
				System.GC.KeepAlive(m_Impl);
            }
        }


		// Property SSOSharedSecret (Set)
		public System.String SSOSharedSecret
		{
			set
			{
				if(m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				// Write-only for the same reason as AdminPassword; the value is forwarded
				// verbatim.
				m_Impl.SSOSharedSecret = value;
				System.GC.KeepAlive(m_Impl);
            }
        }
    }


	/// <summary>
	/// The public enum that both secWinAD and Internal.ISsecWinAD use for SSOAccessMode; its values
	/// equal those of the internal enum of the same name.
	/// </summary>
	public  enum CeWinADSSOAccessMode
	{
		ceWinAD_No_SSO = 0,
		ceWinAD_RoundRobin = 1,
		ceWinAD_Failover = 2
	}


	/// <summary>
	/// Used directly by Internal.ISsecWinAD.SSOVendor; zero is ceWinAD_NoSSO, the type's default.
	/// </summary>
	public  enum CeWinADSSOVendor
	{
		ceWinAD_NoSSO = 0,
		ceWinAD_SiteMinder = 1
	}


	/// <summary>
	/// The managed contract that secWinAD implements, so callers can code against the settings
	/// without touching COM types. Method names drop the get_ prefix of the COM accessors, and
	/// results use the public Files and CeLocaleOptions types.
	/// </summary>
	public interface ISsecWinAD
	{
		int Availability { get; set; }
		string DefaultDomain { get; set; }
		string MappedGroups { get; set; }
		string AdminName { get; set; }
		bool AliasAutoAdd { get; set; }
		bool ImportUsers { get; set; }
		bool CreateNamedUsers { get; set; }
		bool KerberosEnabled { get; set; }
		bool CacheSecurityContext { get; set; }
		string ServicePrincipalName { get; set; }
		bool EnableSSO { get; set; }
		CeWinADSSOVendor SSOVendor { get; set; }
		string SSOServersPorts { get; set; }
		string SSOAgent { get; set; }
		CeWinADSSOAccessMode SSOAccessMode { get; set; }
		bool AttributeBindingEnabled { get; set; }
		int AttributeBindingPriority { get; set; }
		/// <summary>
		/// Implemented by forwarding to get_DeltaEx on the COM interface.
		/// </summary>
		System.String GetDeltaEx(int nDeltaFlags);
		System.String GetMLTitle(int lLocaleVal);
		System.String GetMLTitleEx(int lLocaleVal, bool bFallBack);
		System.String GetMLDescription(int lLocaleVal);
		System.String GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		/// <summary>
		/// A null result from the COM object comes back as null; otherwise the result is a newly
		/// created Files wrapper.
		/// </summary>
		AlraLios.Enterprise.Files GetFilesEx(System.String bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions);
		AlraLios.Enterprise.Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions);
		/// <summary>
		/// Write-only members; an implementation only has to accept values and provide no way to
		/// read them.
		/// </summary>
		System.String AdminPassword { set; }
		System.String SSOSharedSecret { set; }
	}

	#pragma warning restore 108
} // End of root namespace
