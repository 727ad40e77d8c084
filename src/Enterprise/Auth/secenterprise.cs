/*
 * Wraps the native enterprise authentication COM object in a disposable managed class and a
 * matching public interface. Construction takes the COM object from an existing PluginInterface or
 * from a raw internal interface and stores it in m_Impl. Every property and method then checks
 * m_Impl for null, forwards the call to the COM object, and holds it alive with GC.KeepAlive until
 * the call returns. Returned file collections are wrapped in new Files objects. Dispose, run
 * explicitly or by the finalizer, releases the COM reference, clears m_Impl so later calls throw
 * ObjectDisposedException, and then disposes the base.
 */
namespace AlraLios.Enterprise.Auth
{
	using System;
	using Auth = AlraLios.Enterprise.Auth;

	public partial class secEnterprise : AlraLios.Enterprise.InfoObject, System.IDisposable, ISsecEnterprise
	{
		/// <summary>
		/// The COM object all members forward to. Null means this wrapper is disposed, and every
		/// forwarding member tests for that first.
		/// </summary>
		private Auth.Internal.ISsecEnterprise m_Impl;
		/// <summary>
		/// Each read builds a new secEnterprise over the same COM object, so callers own the
		/// returned wrapper and should dispose it. GetIUnknownForObject adds a reference that
		/// Release then balances, so the temporary pointer leaves no count behind. A non-COM
		/// implementation is passed through unchanged.
		/// </summary>
		internal Auth.ISsecEnterprise Interface
		{
			get
			{
				IntPtr COMPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(COMPtr, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(COMPtr);
				// The new wrapper goes through the internal constructor, which repeats the
				// IUnknown round trip before storing impl.
				return (Auth.ISsecEnterprise)new secEnterprise((Auth.Internal.ISsecEnterprise)impl);
			}
		}

		
		/// <summary>
		/// Takes the COM interface from an existing plugin object. The cast to the internal
		/// interface queries the COM object for it and throws InvalidCastException if the object
		/// does not support this interface.
		/// </summary>
		public secEnterprise(AlraLios.Enterprise.PluginInterface existingObject)
			: base(existingObject)
		{
			IntPtr COMPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			// Objects that are not COM objects, such as managed implementations of the interface,
			// are used as they are without a pointer round trip.
			object impl = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(COMPtr, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release(COMPtr);
			m_Impl = (Auth.Internal.ISsecEnterprise)impl;
		}
		/// <summary>
		/// The explicit conversion always allocates a new wrapper rather than reinterpreting the
		/// object, so the result needs its own Dispose.
		/// </summary>
		public static explicit operator secEnterprise(AlraLios.Enterprise.PluginInterface existingObject)
		{
			return new secEnterprise(existingObject);
		}

		
		/// <summary>
		/// The base takes ownership of impl as it is, and this class takes a reference of its own:
		/// Dispose calls ReleaseComObject for both, so callers must not keep using impl afterward.
		/// </summary>
		internal secEnterprise(AlraLios.Enterprise.Auth.Internal.ISsecEnterprise impl)
			: base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				// GetTypedObjectForIUnknown is asked for the same runtime type as impl, so the
				// stored object supports the same interfaces.
				impl = (AlraLios.Enterprise.Auth.Internal.ISsecEnterprise)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}

		/// <summary>
		/// Casts m_Impl without the disposal check used elsewhere, so after Dispose this returns
		/// null instead of throwing.
		/// </summary>
		public Auth.Internal.secEnterprise COM_CLASS
		{
			get{return (Auth.Internal.secEnterprise)m_Impl;}
		}

		/// <summary>
		/// Exposes the raw interface without adding a reference. It is null after Dispose, and this
		/// wrapper still releases it in Dispose.
		/// </summary>
		public Auth.Internal.ISsecEnterprise COM_INTERFACE
		{
			get{return m_Impl;}
		}


		#region Distributed Object Methods And Properties

		/// <summary>
		/// Every member below follows one pattern: throw ObjectDisposedException when m_Impl is
		/// null, forward to the COM object, then call GC.KeepAlive. Reading m_Impl for KeepAlive
		/// keeps this wrapper reachable until the COM call returns, so the finalizer cannot run
		/// Dispose and release the object mid-call.
		/// </summary>
		public 
			int
			MaxPasswordAge
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				// Nothing is cached in this wrapper; each read goes to the COM object.
				int ret_val = m_Impl.MaxPasswordAge;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				// The value is forwarded without range checks; any int, including zero or a
				// negative number, reaches the COM side.
				m_Impl.MaxPasswordAge = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			EnforceMaxPasswordAge
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.EnforceMaxPasswordAge;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.EnforceMaxPasswordAge = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			MinPasswordLength
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.MinPasswordLength;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.MinPasswordLength = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			EnforceMinPasswordLength
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.EnforceMinPasswordLength;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.EnforceMinPasswordLength = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			UnableToRepeatNPasswords
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.UnableToRepeatNPasswords;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.UnableToRepeatNPasswords = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			EnforceUnableToRepeatNPasswords
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.EnforceUnableToRepeatNPasswords;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.EnforceUnableToRepeatNPasswords = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			ReenableAccountTime
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.ReenableAccountTime;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.ReenableAccountTime = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			EnforceReenableAccountTime
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.EnforceReenableAccountTime;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.EnforceReenableAccountTime = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			MinTimeBetweenPasswordChanges
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.MinTimeBetweenPasswordChanges;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.MinTimeBetweenPasswordChanges = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			DisableAccountAfterNFailedLogins
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.DisableAccountAfterNFailedLogins;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.DisableAccountAfterNFailedLogins = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			MaxNumberOfAttempts
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.MaxNumberOfAttempts;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.MaxNumberOfAttempts = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			ResetLogonAttemptCount
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.ResetLogonAttemptCount;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.ResetLogonAttemptCount = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			EnforceMixedCase
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.EnforceMixedCase;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.EnforceMixedCase = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			bool
			EnableTrustedAuthentication
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.EnableTrustedAuthentication;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.EnableTrustedAuthentication = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			TrustedPrincipalValidTime
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.TrustedPrincipalValidTime;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.TrustedPrincipalValidTime = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public 
			int
			MaxSharedSecretAge
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				int ret_val = m_Impl.MaxSharedSecretAge;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.MaxSharedSecretAge = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		/// <summary>
		/// Maps the COM property accessor get_DeltaEx to an ordinary method. The flags go through
		/// unchanged, and the BSTR result comes back as a string.
		/// </summary>
		public 
			string
			GetDeltaEx(int nDeltaFlags)
		{
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			string ret_val = m_Impl.get_DeltaEx(nDeltaFlags);
			System.GC.KeepAlive(m_Impl);
			 return ret_val;
		}
		
		public 
			string
			GetMLTitle(int lLocaleVal)
		{
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			string ret_val = m_Impl.get_MLTitle(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			 return ret_val;
		}
		
		/// <summary>
		/// bFallBack is passed straight to get_MLTitleEx; this wrapper does no locale fallback of
		/// its own.
		/// </summary>
		public 
			string
			GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			string ret_val = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive(m_Impl);
			 return ret_val;
		}
		
		public 
			string
			GetMLDescription(int lLocaleVal)
		{
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			string ret_val = m_Impl.get_MLDescription(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			 return ret_val;
		}
		
		public 
			string
			GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			string ret_val = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive(m_Impl);
			 return ret_val;
		}
		
		/// <summary>
		/// Returns null when the COM call yields no collection; otherwise each call wraps the
		/// result in a new Files object.
		/// </summary>
		public 
			AlraLios.Enterprise.Files 
			GetFilesEx(string bstrLocale, AlraLios.Enterprise.Internal.CeLocaleOptions locOptions)
		{
			AlraLios.Enterprise.Internal.ISFiles ISRet_val;
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			ISRet_val = m_Impl.get_FilesEx(bstrLocale, locOptions);
			System.GC.KeepAlive(m_Impl);
			if (null == ISRet_val)
			{
				return null;
			}
			return new AlraLios.Enterprise.Files(ISRet_val);
		}		

		
		/// <summary>
		/// Follows the same null-to-null and wrapping rules as GetFilesEx, but takes no locale
		/// string argument.
		/// </summary>
		public 
			AlraLios.Enterprise.Files 
			GetSourceFiles(AlraLios.Enterprise.Internal.CeLocaleOptions locOptions)
		{
			AlraLios.Enterprise.Internal.ISFiles ISRet_val;
			
			if (m_Impl == null)
			{
				throw new ObjectDisposedException(this.GetType().ToString());
			}
			ISRet_val = m_Impl.get_SourceFiles(locOptions);
			System.GC.KeepAlive(m_Impl);
			if (null == ISRet_val)
			{
				return null;
			}
			return new AlraLios.Enterprise.Files(ISRet_val);
		}		

		
		/// <summary>
		/// Write-only: there is no getter here or in the interface, so the secret cannot be read
		/// back through this wrapper.
		/// </summary>
		public 
			string
			SharedSecret
		{
			set
			{
			
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				
				m_Impl.SharedSecret = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		
		public 
			bool
			SharedSecretNotEmpty
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				bool ret_val = m_Impl.SharedSecretNotEmpty;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
		}
		
		/// <summary>
		/// Read-only; the COM DATE result arrives as a DateTime.
		/// </summary>
		public 
			DateTime
			LastSharedSecretChangeTime
		{
			get
			{
				
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}
				DateTime ret_val = m_Impl.LastSharedSecretChangeTime;
				System.GC.KeepAlive(m_Impl);
				 return ret_val;
			}
		}

		/// <summary>
		/// Runs only if Dispose was never called, because Dispose suppresses finalization. It then
		/// releases the COM reference from the finalizer thread.
		/// </summary>
		~secEnterprise()
		{
			Dispose();
		}
		/// <summary>
		/// Can run more than once: the null check releases the COM reference only the first time,
		/// but base.Dispose runs on every call.
		/// </summary>
		public override void Dispose()
		{
			if(m_Impl != null)
			{
				// ReleaseComObject decrements the runtime callable wrapper's count. Clearing
				// m_Impl afterwards makes every later member throw ObjectDisposedException instead
				// of using a released object.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// This wrapper's own reference is released first, then the base's, and then
			// finalization is suppressed so the finalizer does not dispose again.
			base.Dispose();
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	
	/// <summary>
	/// Public contract implemented by secEnterprise and returned by its Interface property. COM
	/// accessors named get_X appear here as GetX methods. Members of the internal COM interface
	/// without a wrapper, such as Save or Serialize, are not part of it.
	/// </summary>
	public interface ISsecEnterprise
	{
		#region Distributed Object Methods And Properties

		/// <summary>
		/// The int settings carry no unit or range in this contract, and secEnterprise passes them
		/// to the COM object as given.
		/// </summary>
		int
			MaxPasswordAge
		{
			get;
			
			set;
			
		}
		
		bool
			EnforceMaxPasswordAge
		{
			get;
			
			set;
			
		}
		
		int
			MinPasswordLength
		{
			get;
			
			set;
			
		}
		
		bool
			EnforceMinPasswordLength
		{
			get;
			
			set;
			
		}
		
		int
			UnableToRepeatNPasswords
		{
			get;
			
			set;
			
		}
		
		bool
			EnforceUnableToRepeatNPasswords
		{
			get;
			
			set;
			
		}
		
		int
			ReenableAccountTime
		{
			get;
			
			set;
			
		}
		
		bool
			EnforceReenableAccountTime
		{
			get;
			
			set;
			
		}
		
		int
			MinTimeBetweenPasswordChanges
		{
			get;
			
			set;
			
		}
		
		bool
			DisableAccountAfterNFailedLogins
		{
			get;
			
			set;
			
		}
		
		int
			MaxNumberOfAttempts
		{
			get;
			
			set;
			
		}
		
		int
			ResetLogonAttemptCount
		{
			get;
			
			set;
			
		}
		
		bool
			EnforceMixedCase
		{
			get;
			
			set;
			
		}
		
		bool
			EnableTrustedAuthentication
		{
			get;
			
			set;
			
		}
		
		int
			TrustedPrincipalValidTime
		{
			get;
			
			set;
			
		}
		
		int
			MaxSharedSecretAge
		{
			get;
			
			set;
			
		}
		
		/// <summary>
		/// These are methods rather than properties because the underlying get_ accessors take
		/// arguments, which ordinary C# properties cannot.
		/// </summary>
		string
			GetDeltaEx(int nDeltaFlags);
		
		string
			GetMLTitle(int lLocaleVal);
		
		string
			GetMLTitleEx(int lLocaleVal, bool bFallBack);
		
		string
			GetMLDescription(int lLocaleVal);
		
		string
			GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		
		/// <summary>
		/// In secEnterprise, both file-returning members return null when the COM object yields no
		/// collection.
		/// </summary>
		AlraLios.Enterprise.Files 
			GetFilesEx(string bstrLocale, AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
		
		AlraLios.Enterprise.Files 
			GetSourceFiles(AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
		
		/// <summary>
		/// Setter only, mirroring the COM interface, so no member here returns the secret itself.
		/// </summary>
		string
			SharedSecret
		{
			
			set;
			
		}
		
		bool
			SharedSecretNotEmpty
		{
			get;
			
		}
		
		DateTime
			LastSharedSecretChangeTime
		{
			get;
			
		}
		#endregion
	}
}
