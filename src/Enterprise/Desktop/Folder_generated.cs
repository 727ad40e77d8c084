/*
 * Wraps a folder object held through Internal.ISFolder in a managed Folder class that also
 * implements the public ISFolder interface. Each constructor stores the source in m_Impl, taking a
 * reference of its own when the source is a COM object. Dispose releases that reference and sets
 * m_Impl to null. Every ISFolder method first checks m_Impl for null, throwing
 * ObjectDisposedException after Dispose, then reads the matching property on m_Impl and wraps any
 * returned file set in a Files object.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using AlraLios.Enterprise.Desktop.Internal;
	#region Folder class
	[ComVisible(false)]
	public partial class Folder : InfoObject, IDisposable, AlraLios.Enterprise.Desktop.ISFolder
	{
		/// <summary>
		/// Null once Dispose has run; every method below tests this before calling through it.
		/// </summary>
		private Internal.ISFolder m_Impl;
	
		public new ISFolder Interface
		{
			get
			{
				// Each read builds a new Folder, and that constructor takes yet another reference
				// of its own, so disposing the returned object leaves m_Impl in this instance
				// untouched.
				IntPtr ppv = Marshal.GetIUnknownForObject(m_Impl);
				object oNew = (Internal.ISFolder)(Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ppv, m_Impl.GetType()) : m_Impl);
				// Balances the reference count added by GetIUnknownForObject; the typed object
				// obtained from ppv holds its own reference.
				Marshal.Release(ppv);
				return new Folder((Internal.ISFolder)oNew);
			}
		}
		public new Internal.Folder COM_CLASS
		{
			get
			{
				// Throws InvalidCastException when m_Impl is not an Internal.Folder; after Dispose
				// the cast of null yields null.
				return (Internal.Folder)m_Impl;
			}
		}
		public new Internal.ISFolder COM_INTERFACE
		{
			get
			{
				// Hands out m_Impl itself, the same reference Dispose later releases, so callers
				// should not keep it past this object's lifetime.
				return m_Impl;
			}
		}

		// Constructors

		public Folder(PluginInterface existingObject)
			: base(existingObject)
		{
			IntPtr ppv = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			// The cast throws InvalidCastException when the plugin object does not implement
			// Internal.ISFolder.
			object oNew = (Internal.ISFolder)(Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(ppv, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			Marshal.Release(ppv);
			m_Impl = (Internal.ISFolder)oNew;
		}
		public static explicit operator Folder(PluginInterface existingObject)
		{
			// Each conversion creates a separate Folder holding its own reference.
			return new Folder(existingObject);
		}

		public Folder(Internal.ISFolder impl)
			: base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (Internal.ISFolder)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}
		public Folder(ISFolder impl)
			: base((ISInfoObject)impl)
		{
			// Only works when impl is a Folder; any other ISFolder implementation throws
			// InvalidCastException. A fresh wrapper is made so that releasing it in Dispose does
			// not tear down the wrapper still held by impl.
			Internal.ISFolder src = ((Folder)impl).COM_INTERFACE;
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (Internal.ISFolder)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~Folder()
		{
			Dispose();
		}

		public override void Dispose()
		{
			if (m_Impl != null)
			{
				// Only COM objects are released; a managed implementation is just dropped. Because
				// m_Impl is nulled, a second call skips this release and only reaches base.Dispose
				// again.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		// ISFolder methods

		public string GetDeltaEx(int nDeltaFlags)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			string bstrAbsPath = m_Impl.get_DeltaEx(nDeltaFlags);
			// Reading m_Impl after the call keeps this instance reachable until the call returns,
			// so the finalizer's Dispose cannot release the object mid-call.
			GC.KeepAlive(m_Impl);
			return bstrAbsPath;
		}
		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			string bstrMLTitle = m_Impl.get_MLTitle(lLocaleVal);
			GC.KeepAlive(m_Impl);
			return bstrMLTitle;
		}
		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			string bstrMLTitle = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return bstrMLTitle;
		}
		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			string bstrMLDescription = m_Impl.get_MLDescription(lLocaleVal);
			GC.KeepAlive(m_Impl);
			return bstrMLDescription;
		}
		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			string bstrMLDescription = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
			GC.KeepAlive(m_Impl);
			return bstrMLDescription;
		}
		public Files GetFilesEx(String bstrLocale, CeLocaleOptions locOptions)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles oISFiles = m_Impl.get_FilesEx(bstrLocale, locOptions);
			GC.KeepAlive(m_Impl);
			// A null collection from the object is passed back as null, not as an empty Files.
			if (oISFiles == null) return null;

			return new Files(oISFiles);
		}
		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles oISFiles = m_Impl.get_SourceFiles(locOptions);
			GC.KeepAlive(m_Impl);
			if (oISFiles == null) return null;

			return new Files(oISFiles);
		}
	}
	#endregion

	#region ISFolder interface
	/// <summary>
	/// Folder is the shown implementation, and the Folder(ISFolder) constructor accepts nothing
	/// else.
	/// </summary>
	[ComVisible(false), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDual)]
	public interface ISFolder
	{
		string GetDeltaEx(int nDeltaFlags);
		string GetMLTitle(int lLocaleVal);
		string GetMLTitleEx(int lLocaleVal, bool bFallBack);
		string GetMLDescription(int lLocaleVal);
		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		Files GetFilesEx(String bstrLocale, CeLocaleOptions locOptions);
		Files GetSourceFiles(CeLocaleOptions locOptions);
	}
	#endregion
}
