/*
 * Wraps an inner recent-search-string object and exposes its query term and last-search time.
 * Every member follows one pattern: throw ObjectDisposedException when m_Impl is null, call the
 * inner object, then GC.KeepAlive it. The Interface getter and the public constructor each produce
 * a second wrapper with its own COM reference. Dispose or the finalizer releases this wrapper's
 * reference once and nulls the field, so later Dispose calls do nothing.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	public partial class RecentSearchString:
		System.MarshalByRefObject,
		System.IDisposable,
		ISRecentSearchString
	{	
		private AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString m_Impl;
		internal ISRecentSearchString Interface
		{			
			get
			{
				IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				// For a plain managed object no new reference is made, so both wrappers share the
				// same instance, and Dispose only clears the field.
				object oIf = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new RecentSearchString((AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString)oIf);			
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.RecentSearchString COM_CLASS
		{
			get
			{															
				// Throws InvalidCastException if the inner object is not the
				// Internal.RecentSearchString class, and returns null after Dispose.
				return (AlraLios.Enterprise.Desktop.Internal.RecentSearchString)m_Impl;				
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString COM_INTERFACE
		{
			get
			{												
				return m_Impl;												
			}
		}

		internal RecentSearchString(AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString impl)
		{
			m_Impl = impl;
		}

		public RecentSearchString(ISRecentSearchString impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString src = ((AlraLios.Enterprise.Desktop.RecentSearchString)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
		
		~RecentSearchString()
		{
			Dispose();
		}
		public virtual void Dispose()
		{
			if ( m_Impl != null )
			{ 
				// ReleaseComObject lowers the RCW's reference count. Setting m_Impl to null
				// afterwards makes a second Dispose call, such as the finalizer's, skip the
				// release.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}
		

		public string GetQueryTerm()
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			string oRet = m_Impl.GetQueryTerm();
			System.GC.KeepAlive(m_Impl);			
			return  oRet;
		}

		
		public System.DateTime GetLastSearched()
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			System.DateTime oRet = m_Impl.GetLastSearched();
			System.GC.KeepAlive(m_Impl);			
			return  oRet;
		}

		
	}
}
