/*
 * Wraps an inner collection of profile value items, adding IEnumerable support and wrapping items
 * on the way out. The indexer, Add and the enumerator's Current each wrap what the inner
 * collection returns in a new UserProfileValueItem. Delete unwraps a passed-in wrapper back to its
 * inner interface. The collection members throw ObjectDisposedException after Dispose and keep the
 * inner object alive with GC.KeepAlive until each call returns.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	public partial class UserProfileValueItems:
		System.MarshalByRefObject,
		System.IDisposable,
		System.Collections.IEnumerable,
		ISProfileValueItems
	{	
		internal ISProfileValueItems Interface
		{			
			get
			{
				IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object oIf = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				object oRet = new UserProfileValueItems((AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems)oIf);
				return (ISProfileValueItems)oRet;			
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.UserProfileValueItems COM_CLASS
		{
			get
			{															
				return (AlraLios.Enterprise.Desktop.Internal.UserProfileValueItems)m_Impl;				
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems COM_INTERFACE
		{
			get
			{												
				return m_Impl;												
			}
		}

		internal UserProfileValueItems(AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems impl)
		{
			m_Impl = impl;
		}

		public UserProfileValueItems(ISProfileValueItems impl)
		{
			AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems src = ((AlraLios.Enterprise.Desktop.UserProfileValueItems)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
		
		~UserProfileValueItems()
		{
			Dispose();
		}

		
		public System.Collections.IEnumerator GetEnumerator()
		{
			// The inner enumerator is wrapped so that items come back as public
			// UserProfileValueItem objects instead of inner interfaces.
			System.Collections.IEnumerator oRet = new UserProfileValueItems.UserProfileValueItemsEnum(m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);						
			return  oRet;
		}
		
		
		/// <summary>
		/// Holds the inner enumerator in its own m_Impl field, separate from the collection's, and
		/// forwards MoveNext and Reset to it unchanged.
		/// </summary>
		private class UserProfileValueItemsEnum: System.Collections.IEnumerator
		{
			
			private System.Collections.IEnumerator m_Impl;
			internal UserProfileValueItemsEnum(System.Collections.IEnumerator e)
			{
				m_Impl = e;
			}
			public bool MoveNext()
			{
				bool oRet = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
			public void Reset()
			{
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);				
			}
			public object Current
			{
				get
				{
					// Every read of Current makes a fresh wrapper, so reading it twice at one
					// position yields two objects. An element that is not the inner item interface
					// throws InvalidCastException.
					object oRet = new UserProfileValueItem((AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);					
					return oRet;
				}
			}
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
		
		public UserProfileValueItem this[object index]
		{			
			get
			{
				AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem oRet;
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				// index is passed through as given; its meaning, and what happens when no item
				// matches, are left to the inner collection.
				oRet = m_Impl[index];
				System.GC.KeepAlive(m_Impl);				
				// A null from the inner collection is returned as null rather than wrapped.
				return (oRet == null)? null : new UserProfileValueItem(oRet);
			}
		}

		
		public UserProfileValueItem Add(string profileValueItemValue)
		{
			AlraLios.Enterprise.Desktop.Internal.ISProfileValueItem oRet;
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			// The new item comes back wrapped, and a null from the inner Add is returned as null.
			oRet = m_Impl.Add(profileValueItemValue);
			System.GC.KeepAlive(m_Impl);			
			return (oRet == null)? null : new UserProfileValueItem(oRet);			
		}

		
		public void Delete(object index)
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			// A wrapper is replaced by its inner interface so the inner collection receives its
			// own item type. Any other value is passed on unchanged as the index.
			if (index is UserProfileValueItem)
			{
				m_Impl.Delete(((AlraLios.Enterprise.Desktop.UserProfileValueItem)index).COM_INTERFACE);
			}
			else
			{
				m_Impl.Delete((object)index);
			}
			System.GC.KeepAlive(m_Impl);			
		}

		
		public void Clear()
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			m_Impl.Clear();
			System.GC.KeepAlive(m_Impl);			
		}

		
		public int Count
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				// Count is read from the inner collection on every access and is not cached.
				int oRet = m_Impl.Count;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
		}

		
	}
}
