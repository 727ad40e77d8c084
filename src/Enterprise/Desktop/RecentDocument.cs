/*
 * Wraps an inner recent-document object from the Internal namespace and forwards reads of its ID,
 * last-access time and kind to it. Each forwarded call throws ObjectDisposedException once Dispose
 * has cleared m_Impl. Otherwise it calls the inner object and holds it with GC.KeepAlive until the
 * call returns. Dispose, called directly or from the finalizer, releases the COM reference when
 * the inner object is a COM object, so each wrapper gives up exactly the reference it holds.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	public partial class RecentDocument:
		System.MarshalByRefObject,
		System.IDisposable,
		ISRecentDocument
	{	
		private AlraLios.Enterprise.Desktop.Internal.ISRecentDocument m_Impl;
		internal ISRecentDocument Interface
		{			
			get
			{
				// GetIUnknownForObject adds a reference to the object, and the Release two lines
				// down removes it again. That leaves only the typed RCW from
				// GetTypedObjectForIUnknown for the new wrapper to own.
				IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object oIf = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new RecentDocument((AlraLios.Enterprise.Desktop.Internal.ISRecentDocument)oIf);			
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.RecentDocument COM_CLASS
		{
			get
			{															
				return (AlraLios.Enterprise.Desktop.Internal.RecentDocument)m_Impl;				
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISRecentDocument COM_INTERFACE
		{
			get
			{												
				return m_Impl;												
			}
		}

		/// <summary>
		/// Stores impl without adding a reference, so this wrapper's Dispose releases the reference
		/// the caller handed in.
		/// </summary>
		internal RecentDocument(AlraLios.Enterprise.Desktop.Internal.ISRecentDocument impl)
		{
			m_Impl = impl;
		}

		public RecentDocument(ISRecentDocument impl)
		{
			// The cast throws InvalidCastException if impl is an ISRecentDocument implementation
			// other than this class; a null impl throws NullReferenceException at the property
			// access.
			AlraLios.Enterprise.Desktop.Internal.ISRecentDocument src = ((AlraLios.Enterprise.Desktop.RecentDocument)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISRecentDocument)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
		
		~RecentDocument()
		{
			Dispose();
		}
		public virtual void Dispose()
		{
			if ( m_Impl != null )
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}
		

		public int GetID()
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			int oRet = m_Impl.GetID();
			System.GC.KeepAlive(m_Impl);			
			return  oRet;
		}

		
		public System.DateTime GetLastAccessed()
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			System.DateTime oRet = m_Impl.GetLastAccessed();
			System.GC.KeepAlive(m_Impl);			
			return  oRet;
		}

		
		public string GetKind()
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			string oRet = m_Impl.GetKind();
			System.GC.KeepAlive(m_Impl);			
			return  oRet;
		}

		
	}
}
