/*
 * Declares the COM interop interfaces for a shortcut object and a managed Shortcut wrapper that
 * forwards calls to them. The internal ISShortcut interface extends ISInfoObject and
 * ISShortcutBase and gives each member a dispatch ID, so early-bound and IDispatch callers reach
 * the same COM methods, while ISShortcutBase holds the target object and its numeric ID. Shortcut
 * owns one COM reference in m_Impl and checks it before each forwarded call, throwing
 * ObjectDisposedException once Dispose has cleared it. Results that are COM objects come back in
 * new managed Files or InfoObject wrappers, and null results stay null.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System;
	using System.Runtime.InteropServices;
	/// <summary>
	/// Dual interface: callers can reach it through the vtable or through IDispatch, and the
	/// declaration order of members fixes their vtable slots, so inserting or reordering members
	/// changes which COM method an early-bound call lands on.
	/// </summary>
	[ ComImport , Guid( "4A0E9568-EB03-48D7-9D75-3E1102A0D419" ) , InterfaceType( ComInterfaceType.InterfaceIsDual ) , TypeLibType( (TypeLibTypeFlags) ( TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable ) ) ]
	public interface ISShortcut : AlraLios.Enterprise.Internal.ISInfoObject , ISShortcutBase
	{
		/// <summary>
		/// The return value is marshalled as a VARIANT. When a caller omits the argument,
		/// cePictureWIN32Normal is passed.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x0000000A ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Struct )]
		object get_Picture( [ System.Runtime.InteropServices.In ] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = AlraLios.Enterprise.Internal.CePictureState.cePictureWIN32Normal ) ;
		/// <summary>
		/// The window handle crosses as a 32-bit int, and Argument is passed in as a VARIANT so it
		/// can carry any automation type.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x0000000B ) ]
		void DoAction( [System.Runtime.InteropServices.In] int WindowHandle, [System.Runtime.InteropServices.In] int ActionId, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Struct )] object Argument ) ;
		/// <summary>
		/// Properties is an in-only VARIANT; the method returns nothing through it.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x0000000D ) ]
		void QueryProperties( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Struct )] object Properties ) ;
		/// <summary>
		/// InterfaceName is an optional BSTR, and the result is returned as a bare IDispatch for
		/// the caller to cast.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x00000011 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.IDispatch )]
		object get_PluginInterface( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string InterfaceName ) ;
		/// <summary>
		/// Restricted and hidden in the type library, so type-library browsers and macro-language
		/// clients do not list this member even though it stays in the vtable.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 18 ) ]
		[ System.Runtime.InteropServices.TypeLibFunc( System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden ) ]
		void DoHTMLAction( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )] AlraLios.Enterprise.Framework.IWASRequest Request, [System.Runtime.InteropServices.In] int IID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string SubmitData ) ;
		/// <summary>
		/// Takes an InfoObject, so it overloads object.Equals(object) rather than overriding it.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x00000013 ) ]
		bool Equals( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )] AlraLios.Enterprise.Internal.InfoObject pTargetObj ) ;
		[ System.Runtime.InteropServices.DispId( 0x0000001C ) ]
		void Save() ;
		[ System.Runtime.InteropServices.DispId( 0x0000001D ) ]
		void DeleteNow() ;
		[ System.Runtime.InteropServices.DispId( 0x00000023 ) ]
		void ReleaseLock() ;
		[ System.Runtime.InteropServices.DispId( 0x00000028 ) ]
		void ApplyDelta( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string storedDelta ) ;
		[ System.Runtime.InteropServices.DispId( 0x0000002A ) ]
		void UnlockNow() ;
		[ System.Runtime.InteropServices.DispId( 0x0000002B ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )]
		string Serialize() ;
		[ System.Runtime.InteropServices.DispId( 0x0000002C ) ]
		void Deserialize( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string SerialString ) ;
		/// <summary>
		/// A DateTime return is marshalled as a COM DATE by default.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x0000002D ) ]
		DateTime GetUpdateTimeStamp() ;
		[ System.Runtime.InteropServices.DispId( 0x0000002E ) ]
		bool IsNew() ;
		[ System.Runtime.InteropServices.DispId( 0x0000002F ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )]
		string get_DeltaEx( [System.Runtime.InteropServices.In] int nDeltaFlags ) ;
		/// <summary>
		/// Decimal 48 is 0x30, which continues the hex sequence after 0x2F.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 48 ) ]
		void ApplyDeltaEx( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string storedDelta, [System.Runtime.InteropServices.In] int nDeltaFlags ) ;
		[ System.Runtime.InteropServices.DispId( 0x00000031 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )]
		string get_MLTitle( [System.Runtime.InteropServices.In] int lLocaleVal ) ;
		[ System.Runtime.InteropServices.DispId( 0x00000032 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )]
		string get_MLTitleEx( [System.Runtime.InteropServices.In] int lLocaleVal, [System.Runtime.InteropServices.In] bool bFallBack ) ;
		[ System.Runtime.InteropServices.DispId( 0x00000034 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )]
		string get_MLDescription( [System.Runtime.InteropServices.In] int lLocaleVal ) ;
		[ System.Runtime.InteropServices.DispId( 0x00000035 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )]
		string get_MLDescriptionEx( [System.Runtime.InteropServices.In] int lLocaleVal, [System.Runtime.InteropServices.In] bool bFallBack ) ;
		/// <summary>
		/// The locale crosses as a BSTR and the options enum crosses as its integer value.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 0x00000038 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )]
		AlraLios.Enterprise.Internal.Files get_FilesEx( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string bstrLocale, [System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions ) ;
		[ System.Runtime.InteropServices.DispId( 0x00000039 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )]
		AlraLios.Enterprise.Internal.Files get_SourceFiles( [System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions ) ;
		[ System.Runtime.InteropServices.DispId( 0x0000003B ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )]
		AlraLios.Enterprise.Internal.Files RemoveFiles( [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.BStr )] string Locale ) ;
		/// <summary>
		/// Decimal 60 is 0x3C, the next ID after 0x3B.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 60 ) ]
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )]
		AlraLios.Enterprise.Internal.Files RemoveSourceFiles() ;
	}

	/// <summary>
	/// A separate dual interface with its own GUID; ISShortcut inherits it to pick up Target and
	/// TargetID.
	/// </summary>
	[ ComImport , Guid( "4E11C105-6C60-11D3-A5FE-00A0C9A40F1D" ) , InterfaceType( ComInterfaceType.InterfaceIsDual ) , TypeLibType( (TypeLibTypeFlags) ( TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable ) ) ]
	public interface ISShortcutBase
	{
		/// <summary>
		/// Read-only; the dispatch ID is repeated on the accessor so the getter carries it as well
		/// as the property.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 101 ) ]
		AlraLios.Enterprise.Internal.InfoObject Target { 	[ System.Runtime.InteropServices.DispId( 101 ) ]
																	[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.Interface )]
																	get ; }
		/// <summary>
		/// The getter and setter share ID 102; COM tells them apart as propget and propput.
		/// </summary>
		[ System.Runtime.InteropServices.DispId( 102 ) ]
		int TargetID { [ System.Runtime.InteropServices.DispId( 102 ) ]
																get ; 
																[ System.Runtime.InteropServices.DispId( 102 ) ]
																[param: System.Runtime.InteropServices.In]
																set ; }
	}

} // end of namespace AlraLios.Enterprise.Desktop.Internal

namespace AlraLios.Enterprise.Desktop
{
	public partial class Shortcut : AlraLios.Enterprise.InfoObject , System.IDisposable , AlraLios.Enterprise.Desktop.ISShortcut
	{
		/// <summary>
		/// This wrapper's own COM reference; it is null after Dispose, and every forwarding member
		/// checks for that.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISShortcut m_Impl;
		/// <summary>
		/// Each read builds a new Shortcut around m_Impl, and that Shortcut takes a separate COM
		/// reference of its own through the internal constructor.
		/// </summary>
		internal AlraLios.Enterprise.Desktop.ISShortcut Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference, and the Release below balances it. For a
				// COM object the runtime is asked for a typed object of m_Impl's type; a managed
				// implementation is used as is.
				System.IntPtr pUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( m_Impl );
				object typedObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( pUnknown , m_Impl.GetType() ) : m_Impl);
				// Without this Release, each read of the property would leave one extra reference
				// on the COM object.
				System.Runtime.InteropServices.Marshal.Release( pUnknown );
				return (AlraLios.Enterprise.Desktop.ISShortcut) new AlraLios.Enterprise.Desktop.Shortcut( (AlraLios.Enterprise.Desktop.Internal.ISShortcut) typedObject );
			}
		}

		/// <summary>
		/// Both accessors expose m_Impl directly, with no disposal check, so after Dispose both
		/// return null.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.Shortcut COM_CLASS => (AlraLios.Enterprise.Desktop.Internal.Shortcut) m_Impl;
		public AlraLios.Enterprise.Desktop.Internal.ISShortcut COM_INTERFACE => m_Impl;

		/// <summary>
		/// Uses the same IUnknown round-trip as Interface and then casts to the internal
		/// ISShortcut. For a COM object that cast is a QueryInterface, and it throws
		/// InvalidCastException if the object does not support the interface.
		/// </summary>
		public Shortcut(AlraLios.Enterprise.PluginInterface existingObject) : base(existingObject)
		{
			System.IntPtr pUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( existingObject.COM_INTERFACE );
			object typedObject = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( pUnknown , existingObject.COM_INTERFACE.GetType() ) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release( pUnknown );
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISShortcut) typedObject;
		}

		/// <summary>
		/// Only forwards to the constructor, so an explicit cast does the same interface query and
		/// can throw in the same way.
		/// </summary>
		public static explicit operator Shortcut( AlraLios.Enterprise.PluginInterface existingObject )
		{
			return new Shortcut( existingObject );
		} // end of operator explicit(Shortcut)

		internal Shortcut(AlraLios.Enterprise.Desktop.Internal.ISShortcut impl) : base(impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISShortcut)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}

		/// <summary>
		/// Runs Dispose when the object is collected without an explicit Dispose call.
		/// </summary>
		~Shortcut()
		{
			this.Dispose();
		}

		/// <summary>
		/// Releases this wrapper's reference on the COM object, clears m_Impl, then lets the base
		/// clean up. A second call finds m_Impl null and skips the release.
		/// </summary>
		public override void Dispose()
		{
			if( null != m_Impl )
			{
				// ReleaseComObject lowers the runtime callable wrapper's count, and a managed
				// implementation needs no release.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl )) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_Impl );
				m_Impl = null;
			}
			base.Dispose();
			// Stops the finalizer from running Dispose again for an object that has already been
			// disposed.
			System.GC.SuppressFinalize( this );
		}

		public int TargetID
		{
			get
			{
				// Every forwarding member starts with this check, so any use after Dispose fails
				// with ObjectDisposedException and never reaches a null COM reference.
				if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
				int __retval = m_Impl.TargetID;
				// Keeps the wrapper in m_Impl reachable until the COM call has returned.
				System.GC.KeepAlive( m_Impl );
				return __retval;
			}
			set
			{
				if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
				// Writes through the propput accessor with dispatch ID 102.
				m_Impl.TargetID = value;
				System.GC.KeepAlive( m_Impl );
			}
		}

		/// <summary>
		/// Passes the flags through unchanged; the BSTR result arrives as a managed string.
		/// </summary>
		public string GetDeltaEx(int nDeltaFlags)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			string __retval = m_Impl.get_DeltaEx(nDeltaFlags);
			System.GC.KeepAlive( m_Impl );
			return __retval;
		}

		public string GetMLTitle(int lLocaleVal)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			string __retval = m_Impl.get_MLTitle(lLocaleVal);
			System.GC.KeepAlive( m_Impl );
			return __retval;
		}

		/// <summary>
		/// bFallBack is passed straight to the COM method, which decides what to return when the
		/// locale has no title.
		/// </summary>
		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			string __retval = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive( m_Impl );
			return __retval;
		}

		public string GetMLDescription(int lLocaleVal)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			string __retval = m_Impl.get_MLDescription(lLocaleVal);
			System.GC.KeepAlive( m_Impl );
			return __retval;
		}

		/// <summary>
		/// Same pattern as GetMLTitleEx, but for the description.
		/// </summary>
		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			string __retval = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive( m_Impl );
			return __retval;
		}

		/// <summary>
		/// The public options enum is cast to the internal enum by its underlying value, so the two
		/// enums must keep identical numeric values. A null result stays null; otherwise each call
		/// returns a new Files wrapper.
		/// </summary>
		public AlraLios.Enterprise.Files GetFilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			AlraLios.Enterprise.Internal.ISFiles __retval = m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions) locOptions);
			System.GC.KeepAlive( m_Impl );
			return __retval == null ? null : new AlraLios.Enterprise.Files( __retval );
		}

		/// <summary>
		/// Converts the options the same way as GetFilesEx and wraps a non-null result in a new
		/// Files.
		/// </summary>
		public AlraLios.Enterprise.Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions)
		{
			if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
			AlraLios.Enterprise.Internal.ISFiles __retval = m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions) locOptions);
			System.GC.KeepAlive( m_Impl );
			return __retval == null ? null : new AlraLios.Enterprise.Files( __retval );
		}

		/// <summary>
		/// Each read returns a new InfoObject wrapper, so two reads give two distinct managed
		/// objects even when they refer to the same target.
		/// </summary>
		public AlraLios.Enterprise.InfoObject Target
		{
			get
			{
				if( null == m_Impl ) throw new System.ObjectDisposedException( this.GetType().ToString() );
				AlraLios.Enterprise.Internal.ISInfoObject __retval = m_Impl.Target;
				System.GC.KeepAlive( m_Impl );
				return __retval == null ? null : new AlraLios.Enterprise.InfoObject( __retval );
			}
		}

	} // end of Shortcut

	/// <summary>
	/// The public surface of Shortcut; callers can program against it instead of the class or the
	/// internal COM interface.
	/// </summary>
	public interface ISShortcut
	{
		int TargetID { get ; set ; }
		string GetDeltaEx(int nDeltaFlags) ;
		string GetMLTitle(int lLocaleVal) ;
		string GetMLTitleEx(int lLocaleVal, bool bFallBack) ;
		string GetMLDescription(int lLocaleVal) ;
		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack) ;
		AlraLios.Enterprise.Files GetFilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions) ;
		AlraLios.Enterprise.Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions) ;
		AlraLios.Enterprise.InfoObject Target { get ; }
	}

} // end of namespace AlraLios.Enterprise.Desktop
