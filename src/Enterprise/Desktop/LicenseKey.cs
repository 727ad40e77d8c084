/*
 * Wraps an internal license-key object, which may be a COM object, behind the public ISLicenseKey
 * interface. Each ISLicenseKey member throws ObjectDisposedException once Dispose has cleared
 * m_Impl; otherwise it forwards to the matching internal member, calls GC.KeepAlive and returns
 * the value, wrapping ISFiles results in Files. A wrapper is built from a PluginInterface, from an
 * internal interface or from another LicenseKey. Dispose, or the finalizer, releases the COM
 * object and then runs InfoObject's Dispose.
 */
namespace AlraLios.Enterprise.Desktop {
using System;
using PluginInterface = AlraLios.Enterprise.PluginInterface;
using ComMarshalObject = AlraLios.Enterprise.ComMarshalObject;
using InfoObject = AlraLios.Enterprise.InfoObject;

public partial class LicenseKey : InfoObject, System.IDisposable, ISLicenseKey {
	/// <summary>
	/// The internal object every member forwards to; each constructor sets it and Dispose sets it
	/// to null, which is the state the members test for.
	/// </summary>
	private Internal.ISLicenseKey m_Impl;
	/// <summary>
	/// Each read builds a new wrapper: a COM object gets a new typed object from its IUnknown,
	/// anything else is reused as is, and the result is wrapped in a new LicenseKey whose
	/// ComMarshalObject proxy for ISLicenseKey is returned.
	/// </summary>
	public ISLicenseKey Interface { get { System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
							object ifc = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
							// GetIUnknownForObject added a reference to the pointer, so it is
							// released once the typed object exists.
							System.Runtime.InteropServices.Marshal.Release(pUnk);
							object newObj = new LicenseKey((AlraLios.Enterprise.Desktop.Internal.ISLicenseKey)ifc);
							return (ISLicenseKey) ComMarshalObject.GetComMarshalObject(newObj, typeof(ISLicenseKey)); } }
	/// <summary>
	/// The cast throws InvalidCastException when m_Impl implements the internal interface but is
	/// not an Internal.LicenseKey.
	/// </summary>
	public Internal.LicenseKey COM_CLASS { get { return (Internal.LicenseKey) m_Impl; } }
	public Internal.ISLicenseKey COM_INTERFACE { get { return m_Impl; } }

	public LicenseKey(PluginInterface existingObject) : base(existingObject) {
		// Same IUnknown round trip as Interface; the cast to Internal.ISLicenseKey at the end
		// throws InvalidCastException if the object lacks that interface.
		System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
		object ifc = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(
				pUnk, existingObject.COM_INTERFACE.GetType() ) : existingObject.COM_INTERFACE);
		System.Runtime.InteropServices.Marshal.Release(pUnk);
		m_Impl = (Internal.ISLicenseKey) ifc;
	}
	/// <summary>
	/// Lets callers write (LicenseKey)plugin; each conversion builds a new wrapper.
	/// </summary>
	public static explicit operator LicenseKey(PluginInterface existingObject) {
		return new LicenseKey(existingObject);
	}
	public LicenseKey(Internal.ISLicenseKey impl) : base((AlraLios.Enterprise.Internal.ISInfoObject) impl) { 
		m_Impl = impl;
	}
	public LicenseKey(ISLicenseKey impl) : base((ISInfoObject) impl) {
		// Takes the internal object of the LicenseKey behind impl, so both wrappers share it and
		// Dispose on either one calls ReleaseComObject on it.
		m_Impl = ((LicenseKey)impl).COM_INTERFACE;
	}
	/// <summary>
	/// Runs only when Dispose was never called, because Dispose suppresses finalization.
	/// </summary>
	~LicenseKey() { Dispose(); }
	public override void Dispose() {
		// The null check means repeated calls release the COM object only once, while base.Dispose
		// still runs on every call.
		if ( m_Impl != null ) {
			if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
			m_Impl = null; 
		}
		base.Dispose();
		System.GC.SuppressFinalize(this);
	}
	public System.String Name {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString()); 
			// The public Name maps onto the internal LicenseKey property.
			System.String retVal = m_Impl.LicenseKey; 
			// Reading m_Impl here keeps this wrapper reachable until the call has returned, so the
			// finalizer cannot release the object in the middle of the call; every forwarded call
			// below repeats this step.
			System.GC.KeepAlive(m_Impl);
			return retVal; }
		set {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			m_Impl.LicenseKey = value; 
			System.GC.KeepAlive(m_Impl);
		}
	}
	public System.String GetDeltaEx(System.Int32 nDeltaFlags) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString()); 
		System.String retVal = m_Impl.get_DeltaEx(nDeltaFlags); 
		System.GC.KeepAlive(m_Impl);
		return retVal;
	}
	public System.String GetMLTitle(System.Int32 lLocaleVal) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString()); 
		System.String retVal = m_Impl.get_MLTitle(lLocaleVal); 
		System.GC.KeepAlive(m_Impl);
		return retVal;
	}
	public System.String GetMLTitleEx(System.Int32 lLocaleVal, System.Boolean bFallBack) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString()); 
		System.String retVal = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack); 
		System.GC.KeepAlive(m_Impl);
		return retVal;
	}
	public System.String GetMLDescription(System.Int32 lLocaleVal) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString()); 
		System.String retVal = m_Impl.get_MLDescription(lLocaleVal); 
		System.GC.KeepAlive(m_Impl);
		return retVal;
	}
	public System.String GetMLDescriptionEx(System.Int32 lLocaleVal, System.Boolean bFallBack) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString()); 
		System.String retVal = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack); 
		System.GC.KeepAlive(m_Impl);
		return retVal;
	}
	public Files GetFilesEx(System.String bstrLocale, CeLocaleOptions locOptions) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString());
		// The locale options are converted to the internal enum by numeric value, and a null
		// result is passed on as null instead of being wrapped.
		AlraLios.Enterprise.Internal.ISFiles retVal = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
		System.GC.KeepAlive(m_Impl);
		if ( retVal == null )
			return null; 
		return new Files(retVal);
	}
	public Files GetSourceFiles(CeLocaleOptions locOptions) {
		if ( m_Impl == null )
			throw new System.ObjectDisposedException(GetType().ToString());
		// Uses the same enum conversion and null handling as GetFilesEx.
		AlraLios.Enterprise.Internal.ISFiles retVal = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
		System.GC.KeepAlive(m_Impl);
		if ( retVal == null )
			return null; 
		return new Files(retVal);
	}
	public kcProductName ProductName {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			// Unlike the locale options, these values need no conversion, because the internal
			// object already returns the Desktop enum types.
			kcProductName retVal = m_Impl.ProductName;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
	public kcProductLevel ProductLevel {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			kcProductLevel retVal = m_Impl.ProductLevel;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
	public int ProductVersion {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			int retVal = m_Impl.ProductVersion;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
	public kcUserLicenseType LicenseType {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			kcUserLicenseType retVal = m_Impl.LicenseType;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
	public int LicenseCount {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			int retVal = m_Impl.LicenseCount;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
	public System.DateTime ExpiryDate {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			System.DateTime retVal = m_Impl.ExpiryDate;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
	public kcLanguage Language {
		get {
			if ( m_Impl == null )
				throw new System.ObjectDisposedException(GetType().ToString());
			kcLanguage retVal = m_Impl.Language;
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
	}
}
}
