/*
 * Wraps a COM package object as ObjectPackage, an InfoObject subclass that also implements the
 * public ISObjectPackage interface. Each constructor stores a reference of its own to the COM
 * object in m_Impl. Dispose, called directly or by the finalizer, releases that reference, clears
 * the field and then disposes the base. Each typed member throws ObjectDisposedException once
 * m_Impl is null, forwards to the matching COM member, and wraps interface results in Files,
 * PackageComponents or ObjectRelativeIDs, or returns null.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// Interface that provides strongly typed access to AlraLios.Enterprise.Desktop.Internal.ObjectPackage 
	/// </summary>
	public interface ISObjectPackage	
	{
		string GetDeltaEx(int nDeltaFlags);
		string GetMLTitle(int lLocaleVal);
		string GetMLTitleEx(int lLocaleVal, bool bFallBack);
		string GetMLDescription(int lLocaleVal);
		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
		Files GetSourceFiles(CeLocaleOptions locOptions);
		PackageComponents PackageComponents{get;}
		ObjectRelativeIDs CorporateCategories{get;}
		ObjectRelativeIDs PersonalCategories{get;}
	}

	/// <summary>
	/// An ObjectPackage is an InfoObject that contains files.
	/// </summary>
	public partial class ObjectPackage : InfoObject, IDisposable, ISObjectPackage
	{
		/// <summary>
		/// Set by both constructors and cleared by Dispose. GetDeltaEx through PersonalCategories
		/// test it to detect a disposed wrapper.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISObjectPackage m_Impl;
		#region Object interface
		/// <summary>
		/// Each read builds a new ObjectPackage over the same COM object. GetIUnknownForObject adds
		/// a reference that Release drops at once, so only the new wrapper's own reference remains.
		/// A non-COM m_Impl is passed through as is.
		/// </summary>
		internal ISObjectPackage Interface 
		{
			get 
			{				
				IntPtr pIUnk = Marshal.GetIUnknownForObject( m_Impl );
				Object o = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pIUnk, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pIUnk);
				return new ObjectPackage((AlraLios.Enterprise.Desktop.Internal.ISObjectPackage) o);
			}
		}
		#endregion

		#region Typed Classes
		/// <summary>
		/// Cast to the COM class type. After Dispose, both this and COM_INTERFACE yield null.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ObjectPackage COM_CLASS 
		{
			get {return (Internal.ObjectPackage) m_Impl;}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISObjectPackage COM_INTERFACE
		{
			get {return m_Impl;}
		}
		#endregion
		#region Constructors
		public ObjectPackage(PluginInterface existingObject) : base(existingObject)
		{
			// Casting existingObject's COM interface to the package interface asks a COM object
			// for ISObjectPackage, and throws InvalidCastException if the object does not support
			// it.
			IntPtr pIUnk = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			Object o = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(pIUnk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			Marshal.Release(pIUnk);
			m_Impl = (Desktop.Internal.ISObjectPackage)o;
		}
		/// <summary>
		/// An explicit conversion, so (ObjectPackage)plugin builds a new wrapper on every use.
		/// </summary>
		public static explicit operator ObjectPackage(PluginInterface existingObject)
		{
			return new ObjectPackage(existingObject);
		}

		internal ObjectPackage(Desktop.Internal.ISObjectPackage impl) : base((AlraLios.Enterprise.Internal.ISInfoObject) impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (Desktop.Internal.ISObjectPackage)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			// keep the Implementation object
			m_Impl = impl;
		}
		#endregion

		/// <summary>
		/// Reached only if Dispose was never called, since Dispose suppresses finalization.
		/// </summary>
		~ObjectPackage()
		{
			Dispose();
		}

		#region Methods / Properties
		/// <summary>
		/// Releases this wrapper's COM reference first and clears m_Impl, so later calls throw
		/// ObjectDisposedException. Only then does the base dispose its own state.
		/// </summary>
		public override void Dispose()
		{
			// release implementation object
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
			System.GC.SuppressFinalize(this);
		}

		public string GetDeltaEx(int nDeltaFlags)
		{
			if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
			// KeepAlive keeps the runtime callable wrapper reachable until the COM call returns.
			// The same step recurs in each member below.
			string retVal = (string) m_Impl.get_DeltaEx(nDeltaFlags);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string retVal = (string) m_Impl.get_MLTitle(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string retVal = (string) m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string retVal = (string) m_Impl.get_MLDescription(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
			string retVal = (string) m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}

		public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles retVal;
			// The public and internal CeLocaleOptions enums are converted by numeric value, so
			// each option must have the same value in both.
			retVal = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_FilesEx(bstrLocale, (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
			System.GC.KeepAlive(m_Impl);
			// A null result from COM becomes null, not an empty Files wrapper.
			if (retVal == null)
				return null;
			return new Files(retVal);
		}

		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles retVal;
			retVal = (AlraLios.Enterprise.Internal.ISFiles) m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
			System.GC.KeepAlive(m_Impl);
			if (retVal == null)
				return null;
			return new Files(retVal);
		}

		public PackageComponents PackageComponents
		{
			get 
			{
				if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// The object-typed member is cast to ISPackageComponents. It goes to the
				// PackageComponents constructor that stores it without taking a further reference,
				// so that wrapper's Dispose releases this object directly.
				AlraLios.Enterprise.Desktop.Internal.ISPackageComponents retVal = (Desktop.Internal.ISPackageComponents) m_Impl.PackageComponents;
				System.GC.KeepAlive(m_Impl);
				// Casting to object makes this a plain reference test that no == overload can
				// affect.
				if(((object)retVal)==null) return null;
				return new Desktop.PackageComponents(retVal);
			}
		}
		public ObjectRelativeIDs CorporateCategories
		{
			get 
			{
				if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal = (AlraLios.Enterprise.Internal.ISObjectRelativeIDs) m_Impl.CorporateCategories;
				System.GC.KeepAlive(m_Impl);
				if(((object)retVal)==null) return null;
				return new ObjectRelativeIDs(retVal);
			}
		}
		public ObjectRelativeIDs PersonalCategories
		{
			get 
			{
				if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal = (AlraLios.Enterprise.Internal.ISObjectRelativeIDs) m_Impl.PersonalCategories;
				System.GC.KeepAlive(m_Impl);
				if(((object)retVal)==null) return null;
				return new ObjectRelativeIDs(retVal);
			}
		}
		#endregion Methods / Properties
	}
}
