using System;
using System.Runtime.InteropServices;

using AlraLios;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Desktop
{
	//------------------------------------------------------------------------	
	public interface ISFavoritesFolder
	{
		string GetDeltaEx(int nDeltaFlags);
		string GetMLTitle(int lLocaleVal);
		string GetMLTitleEx(int lLocaleVal,bool bFallBack);
		string GetMLDescription(int lLocaleVal);
		string GetMLDescriptionEx(int lLocaleVal,bool bFallBack);
		Files GetFilesEx(string bstrLocale,CeLocaleOptions locOptions);
		Files GetSourceFiles(CeLocaleOptions locOptions);
	}
	
	//------------------------------------------------------------------------	
	public partial class FavoritesFolder : InfoObject, IDisposable, ISFavoritesFolder
	{
		private AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder m_Impl;
		//------------------------------------------------------------------------	

		// Expose a wrapper around a fresh RCW through a public accessor
		public AlraLios.Enterprise.Desktop.ISFavoritesFolder Interface
		{
			get
			{			
				// Takes a COM reference that must be released once the typed object has been
				// obtained. Each access returns a new FavoritesFolder, and every returned wrapper
				// is a separate object that can be disposed on its own.
				IntPtr ip = Marshal.GetIUnknownForObject(m_Impl);
				object obj = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ip,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ip);
				return new AlraLios.Enterprise.Desktop.FavoritesFolder((AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder)obj);
			}
		}
		
		//------------------------------------------------------------------------	

		public AlraLios.Enterprise.Desktop.Internal.FavoritesFolder COM_CLASS
		{
			get 
			{ 
				return (AlraLios.Enterprise.Desktop.Internal.FavoritesFolder)m_Impl; 
			}
		}	
		
		//------------------------------------------------------------------------------
		
		public AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder COM_INTERFACE
		{
			get 
			{ 
				return m_Impl; 
			}
		}	

		//------------------------------------------------------------------------------		
		// This class exists to allow the RCW to be instantiated from an external class
		public FavoritesFolder(PluginInterface existingObject):base(existingObject)
		{
			// GetIUnknownForObject adds a COM reference and the Release below balances it.
			// GetTypedObjectForIUnknown then yields the runtime callable wrapper typed like the
			// source's, so the cast to ISFavoritesFolder fails if the source object does not
			// support that interface.
			IntPtr ip = Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object obj = (Marshal.IsComObject(existingObject.COM_INTERFACE) ? Marshal.GetTypedObjectForIUnknown(ip,existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			Marshal.Release(ip);
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder)obj;
		}

		//------------------------------------------------------------------------------
		/// <summary>
		/// This public operator is provided to allow the wrapper class to
		/// be directly constructed from an internal RCW object type.  It is intended to provide
		/// optimal performance by avoiding the addition of repeated interface
		/// wrap-unwrap overhead.  It is not intended to be explicitly called.
		/// @exclude
		/// </summary>
	
		
		public static explicit operator AlraLios.Enterprise.Desktop.FavoritesFolder(PluginInterface existingObject)
		{
			// Builds a new wrapper through the PluginInterface constructor, so every conversion
			// produces its own runtime callable wrapper that must be disposed on its own.
			return new AlraLios.Enterprise.Desktop.FavoritesFolder(existingObject);
		}
		
				
		//------------------------------------------------------------------------	
		// This class exists to allow the RCW to be instantiated from an external class
		public FavoritesFolder(AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder impl):base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}

		//------------------------------------------------------------------------------

		public FavoritesFolder(AlraLios.Enterprise.Desktop.ISFavoritesFolder impl):base((AlraLios.Enterprise.ISInfoObject)impl)
		{			
			// Takes its own reference to another wrapper's COM interface, so disposing either
			// one leaves the other usable.
			AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder src = ((AlraLios.Enterprise.Desktop.FavoritesFolder)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISFavoritesFolder)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl = src;
		}		

		//------------------------------------------------------------------------------  
		//! Finalize
		//------------------------------------------------------------------------------  
		~FavoritesFolder()
		{
			// Dispose will clean up managed and unmanaged resources.
            Dispose();
		}

		//--------------------------------------------------------------------  
		//! Dispose
		/*! Releases the object (Free or dispose of pooled resources) */ 
		//--------------------------------------------------------------------  
		public override void Dispose()
		{
			// The null check makes repeated Dispose calls, and the call from the finalizer,
			// release the COM object only once. Setting m_Impl to null is also what the accessors
			// test to raise ObjectDisposedException.
			if (m_Impl != null) 
			{
				// ReleaseComObject decrements the runtime callable wrapper's count by this
				// wrapper's reference; those from the ISFavoritesFolder constructor hold their own.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// The base class is disposed after the COM object is released, and SuppressFinalize
			// runs only once cleanup has finished.
			base.Dispose();
			
			//
			// Now that we've cleaned up our resources, tell the GC that we do not need to be cleaned up when the garbage collector is invoked.
			//
			System.GC.SuppressFinalize(this);
		}
		
		//------------------------------------------------------------------------	
		public string GetDeltaEx(int nDeltaFlags)
		{
			// A disposed wrapper has a null m_Impl, so calls fail here with
			// ObjectDisposedException and never reach a NullReferenceException.
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			string ret = m_Impl.get_DeltaEx(nDeltaFlags);
			// Keeps the wrapper reachable until the COM call has returned, so the finalizer cannot
			// release it mid-call.
			System.GC.KeepAlive(m_Impl);
			return ret;
		}
		
		//------------------------------------------------------------------------	
		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			string ret = m_Impl.get_MLTitle(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			return ret;
		}
		
		//------------------------------------------------------------------------	
		public string GetMLTitleEx(int lLocaleVal,bool bFallBack)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			string ret = m_Impl.get_MLTitleEx(lLocaleVal,bFallBack);
			System.GC.KeepAlive(m_Impl);
			return ret;
		}
		
		//------------------------------------------------------------------------	
		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			string ret = m_Impl.get_MLDescription(lLocaleVal);
			System.GC.KeepAlive(m_Impl);
			return ret;
		}
		
		//------------------------------------------------------------------------	
		public string GetMLDescriptionEx(int lLocaleVal,bool bFallBack)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			string ret = m_Impl.get_MLDescriptionEx(lLocaleVal,bFallBack);
			System.GC.KeepAlive(m_Impl);
			return ret;
		}
		
		//------------------------------------------------------------------------	
		public Files GetFilesEx(string bstrLocale,CeLocaleOptions locOptions)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			AlraLios.Enterprise.Internal.ISFiles objVal;
			// A null result from the COM object is passed through as null and is never wrapped in
			// an empty Files collection.
			objVal = m_Impl.get_FilesEx(bstrLocale,locOptions);
			System.GC.KeepAlive(m_Impl);
			if (objVal == null)
				return null;
			return new Files(objVal);
		}
		
		//------------------------------------------------------------------------	
		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());

			// Preserve referenced RCW's
			AlraLios.Enterprise.Internal.ISFiles objVal;
			// As in GetFilesEx, a null from the COM object is returned as null, and only a
			// non-null result is wrapped in a new Files.
			objVal = m_Impl.get_SourceFiles(locOptions);
			System.GC.KeepAlive(m_Impl);
			if (objVal == null)
				return null;
			return new Files(objVal);
		}

		//------------------------------------------------------------------------	
	}	
}
