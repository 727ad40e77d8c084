namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using AlraLios.Enterprise.Desktop.Internal;
	using AlraLios.Enterprise.Framework;
	using AlraLios.Enterprise.Internal;
		
	/// <summary>
	/// Hyperlink
	/// </summary>
	public partial class Hyperlink : AlraLios.Enterprise.InfoObject,IDisposable,ISHyperlink

	{
		private AlraLios.Enterprise.Desktop.Internal.ISHyperlink m_Impl;
		internal ISHyperlink Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference to the native object. The Release below
				// balances it, so the count is unchanged once the typed wrapper exists.
				IntPtr unknown=Marshal.GetIUnknownForObject(m_Impl);
				object typedObject=(Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(unknown,m_Impl.GetType()) : m_Impl);
				Marshal.Release(unknown);
				// The result is a new Hyperlink around the typed wrapper. It is a separate managed
				// object from this one, and disposing it releases that wrapper, not this
				// instance's m_Impl.
				return new Hyperlink((AlraLios.Enterprise.Desktop.Internal.ISHyperlink)typedObject);
			}
		}
		public AlraLios.Enterprise.Desktop.Internal.Hyperlink COM_CLASS{ get { return (AlraLios.Enterprise.Desktop.Internal.Hyperlink)m_Impl; } }
		public AlraLios.Enterprise.Desktop.Internal.ISHyperlink COM_INTERFACE { get { return m_Impl; } }

	
		public Hyperlink(PluginInterface existingObject) : base(existingObject)
		{
			// This follows the same acquire, wrap and release sequence as Interface. The result is
			// a wrapper typed to the runtime type of existingObject.COM_INTERFACE, cast to
			// ISHyperlink. The cast throws InvalidCastException if that object does not expose
			// ISHyperlink.
			IntPtr unknown=Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object typedObject=(Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(unknown,existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			Marshal.Release(unknown);
			m_Impl=(AlraLios.Enterprise.Desktop.Internal.ISHyperlink)typedObject;
		}
		
		
		/// <summary>
		/// Casting from combase or corbase to Hyperlink
		/// </summary>
		/// <param name="existingObject"></param>
		static public	explicit operator Hyperlink (PluginInterface existingObject)
		{
			return new Hyperlink(existingObject);
		}
	
	
		/// <summary>
		/// The same impl is handed to the base as ISInfoObject and kept here as ISHyperlink. Both
		/// Dispose methods therefore act on wrappers over one native object.
		/// </summary>
		internal Hyperlink(AlraLios.Enterprise.Desktop.Internal.ISHyperlink impl) : base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISHyperlink)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl=impl;
		}

		/// <summary>
		/// The finalizer runs only if Dispose was never called, because Dispose suppresses
		/// finalization.
		/// </summary>
		~Hyperlink()
		{
			this.Dispose();
		}
	
		/// <summary>
		/// Implements the Dispose pattern
		/// </summary>
		public override void Dispose()
		{
			// The null check makes a second Dispose a no-op for this class. Setting m_Impl to null
			// afterwards is what makes every later member throw ObjectDisposedException.
			if(m_Impl!=null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl=null;
			}
			// The base is disposed after this class releases its own reference, so the base sees
			// this part already torn down.
			base.Dispose();
			// This is called after the release so the finalizer cannot run Dispose again on an
			// already released wrapper.
			System.GC.SuppressFinalize(this); 
		}
		/// <summary>
		/// Returns the URL of the Hyperlink.
		/// </summary>
		public string Name
		{
			get
			{		
				// Each member checks m_Impl first, so any use after Dispose fails with
				// ObjectDisposedException instead of calling into a released wrapper.
				if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
				string __retval=m_Impl.Hyperlink;
				// KeepAlive keeps m_Impl reachable until the native call has returned. Without it,
				// the finalizer could run Dispose and release the wrapper while the call is still
				// in progress.
				System.GC.KeepAlive(m_Impl);
				return __retval;
			}
			set
			{		
				if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
				// The value is passed through unchanged, and null is not rejected here.
				m_Impl.Hyperlink=(value);
				System.GC.KeepAlive(m_Impl);
			}
		}

		/// <summary>
		/// Call to get delta information.
		/// </summary>
		/// <param name="nDeltaFlags">
		/// Indicates which delta properties to return
		/// </param>
		public string GetDeltaEx(int nDeltaFlags)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			string __retval=m_Impl.get_DeltaEx(nDeltaFlags);
			System.GC.KeepAlive(m_Impl);
			return __retval;
		}

		/// <summary>
		/// Returns the Title of the object for the specified language. If it is not localized in they specified Language an CeException will be thrown with  eResultCode==FailedInvalidLocaleConversion .
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		public string GetMLTitle(int lLocaleVal)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			string __retval=m_Impl.get_MLTitle(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			return __retval;
		}

		/// <summary>
		/// Returns the Title of the object for the specified language. if it is not localized in they specified Language, the localized Title value or the default value is based on fallback status(bFallBack) will be returned.
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		/// <param name="bFallBack">
		/// Indicates whether or not you want to get instance localized value if the corresponding property value does not exist.
		/// </param>
		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			string __retval=m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive(m_Impl);
			return __retval;
		}

		/// <summary>
		/// Returns the Description of the object for the specified language. If it is not localized in they specified Language an CeException will be thrown with  eResultCode==FailedInvalidLocaleConversion .
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		public string GetMLDescription(int lLocaleVal)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			string __retval=m_Impl.get_MLDescription(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			return __retval;
		}

		/// <summary>
		/// Returns the Description of the object for the specified language. if it is not localized in they specified Language, the localized Description value or the default value is based on fallback status(bFallBack) will be returned.
		/// </summary>
		/// <param name="lLocaleVal">
		/// id of a supported language
		/// </param>
		/// <param name="bFallBack">
		/// Indicates whether or not you want to get instance localized value if the corresponding property value does not exist.
		/// </param>
		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			string __retval=m_Impl.get_MLDescriptionEx(lLocaleVal,  bFallBack);
			System.GC.KeepAlive(m_Impl);
			return __retval;
		}

		/// <summary>
		/// Accesses all the "File" objects pertaining to the Source Document .
		/// </summary>
		/// <param name="bstrLocale">
		/// language
		/// </param>
		public AlraLios.Enterprise.Files GetFilesEx(string  bstrLocale, CeLocaleOptions  locOptions)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			// bstrLocale and locOptions are forwarded as given, and no locale validation happens
			// on the managed side.
			AlraLios.Enterprise.Internal.ISFiles __retval = m_Impl.get_FilesEx(bstrLocale, locOptions);
			System.GC.KeepAlive(m_Impl);
			// A null native collection is returned as null rather than as an empty Files. Callers
			// must check for it.
			if(__retval == null) return null;
			return new AlraLios.Enterprise.Files(__retval);
		}

		/// <summary>
		/// Accesses all the "File" objects pertaining to the Source Document .
		/// </summary>
		public AlraLios.Enterprise.Files GetSourceFiles(CeLocaleOptions  locOptions)
		{
			if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles __retval = m_Impl.get_SourceFiles(locOptions);
			System.GC.KeepAlive(m_Impl);
			if(__retval == null) return null;
			return new AlraLios.Enterprise.Files(__retval);
		}

		/// <summary>
		/// Returns the list of corporate category ids for an object.
		/// </summary>
		public AlraLios.Enterprise.ObjectRelativeIDs CorporateCategories
		{
			get
			{		
				if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs __retval=m_Impl.CorporateCategories;
				System.GC.KeepAlive(m_Impl);
				// A null native list is returned as null, not wrapped. Otherwise each call builds
				// a fresh ObjectRelativeIDs around the returned interface.
				if(__retval == null) return null;
				return new AlraLios.Enterprise.ObjectRelativeIDs(__retval);
			}
		}
		
		/// <summary>
		/// Returns the list of Personal category ids for an object.
		/// </summary>
		public AlraLios.Enterprise.ObjectRelativeIDs PersonalCategories
		{
			get
			{		
				if(m_Impl==null) throw new ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs __retval=m_Impl.PersonalCategories;
				System.GC.KeepAlive(m_Impl);
				if(__retval == null) return null;
				return new AlraLios.Enterprise.ObjectRelativeIDs(__retval);
			}
		}
	}
}
