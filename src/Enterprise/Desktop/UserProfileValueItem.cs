/*
 * Wraps a single inner profile value item so that its string value can be read and written. The
 * getter and setter both throw ObjectDisposedException after Dispose. Otherwise they forward to
 * the inner object and keep it alive until the call finishes. The collection's indexer, Add and
 * enumerator create these wrappers through the internal constructor, and the public constructor
 * takes a COM reference of its own.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	public partial class UserProfileValueItem:
		System.MarshalByRefObject,
		System.IDisposable,
		ISProfileValueItem
	{	
		internal ISProfileValueItem Interface
		{			
			get
			{
				// Holds a temporary IUnknown reference only long enough to get a typed RCW;
				// Release then drops it.
				IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object oIf = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				object oRet = new UserProfileValueItem((AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem)oIf);
				return (ISProfileValueItem)oRet;			
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.UserProfileValueItem COM_CLASS
		{
			get
			{															
				// The cast fails with InvalidCastException for any inner type other than
				// Internal.UserProfileValueItem.
				return (AlraLios.Enterprise.Desktop.Internal.UserProfileValueItem)m_Impl;				
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem COM_INTERFACE
		{
			get
			{												
				return m_Impl;												
			}
		}

		/// <summary>
		/// UserProfileValueItems uses this constructor for each item it returns, and this wrapper's
		/// Dispose releases the stored reference.
		/// </summary>
		internal UserProfileValueItem(AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem impl)
		{
			m_Impl = impl;
		}

		public UserProfileValueItem(ISProfileValueItem impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem src = ((AlraLios.Enterprise.Desktop.UserProfileValueItem)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
		
		~UserProfileValueItem()
		{
			Dispose();
		}
		public virtual void Dispose()
		{
			if ( m_Impl != null )
			{ 
				// Releasing only when IsComObject is true leaves plain managed implementations to
				// the garbage collector.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}
		
		public string ValueItemValue
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				string oRet = m_Impl.ValueItemValue;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
			set
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				m_Impl.ValueItemValue = value;
				System.GC.KeepAlive(m_Impl);				
			}
		}

		
	}
}
