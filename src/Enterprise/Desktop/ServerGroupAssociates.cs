/*
 * Wraps a COM collection of integer ids in a disposable .NET object, in the same shape as the
 * server-name collection wrapper. The indexer, Add, Delete, Clear, Count and Type forward to one
 * held interface reference and throw ObjectDisposedException once Dispose has cleared it.
 * ServerGroup hands out instances of this class for both its sub-groups and its server ids.
 */
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop {
	public partial class ServerGroupAssociates : System.MarshalByRefObject,System.IDisposable, System.Collections.IEnumerable, ISGroupAssociates
	{
		private AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates m_Impl;
		/// <summary>
		/// Builds a second wrapper over the same COM object; the temporary IUnknown is released to
		/// balance the AddRef made by GetIUnknownForObject.
		/// </summary>
		internal ISGroupAssociates Interface
			{
				get
				{
					System.IntPtr ip = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
					object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ip, m_Impl.GetType()) : m_Impl);
					System.Runtime.InteropServices.Marshal.Release(ip);
					return new ServerGroupAssociates((AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates)obj);
				}
			}
		public AlraLios.Enterprise.Desktop.Internal.ServerGroupAssociates COM_CLASS
			{
				get
				{
					return (AlraLios.Enterprise.Desktop.Internal.ServerGroupAssociates)m_Impl;
				}
			}
		public AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates COM_INTERFACE
			{
				get
				{
					return (AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates)m_Impl;
				}
			}
		/// <summary>
		/// Adopts impl without a new reference; ServerGroup's SubGroups and ServerIDs use this
		/// constructor, so each result owns what the COM getter returned.
		/// </summary>
		internal ServerGroupAssociates( AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates impl )
			{
				m_Impl = impl;
			}
		/// <summary>
		/// impl must be a ServerGroupAssociates; any other ISGroupAssociates fails the cast with
		/// InvalidCastException.
		/// </summary>
		public ServerGroupAssociates ( AlraLios.Enterprise.Desktop.ISGroupAssociates impl ) 
			{ 
				AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates src = ((AlraLios.Enterprise.Desktop.ServerGroupAssociates)impl).COM_INTERFACE;
				// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
				if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
				{
					System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
					src = (AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
					System.Runtime.InteropServices.Marshal.Release(unk);
				}
				m_Impl = src;
			}
		~ServerGroupAssociates()
			{
				Dispose();
			}
		public System.Collections.IEnumerator GetEnumerator() 
			{
				System.Collections.IEnumerator obj;
				obj = m_Impl.GetEnumerator();
				// Reading m_Impl keeps this wrapper reachable until the COM call returns, so the
				// finalizer cannot release the object mid-call.
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		/// <summary>
		/// Nulling m_Impl makes repeated calls skip ReleaseComObject, and SuppressFinalize stops
		/// the finalizer from calling it again.
		/// </summary>
		public virtual void Dispose()
			{
				if (m_Impl != null)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
					m_Impl = null;
				}
				System.GC.SuppressFinalize (this);
			}
		public int this[object index] 
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					return(m_Impl[index]);
				}
			}
		/// <summary>
		/// Ids are plain ints passed straight to COM; duplicates and unknown ids are left to the
		/// COM object.
		/// </summary>
		public void Add (int newId)
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				m_Impl.Add(newId);
				System.GC.KeepAlive( m_Impl ) ;
			}
		public void Delete (object index)
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				m_Impl.Delete(index);
				System.GC.KeepAlive( m_Impl ) ;
			}
		public void Clear ()
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				m_Impl.Clear();
				System.GC.KeepAlive( m_Impl ) ;
			}
		public int Count
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					int obj;
					obj = m_Impl.Count;
					System.GC.KeepAlive( m_Impl ) ;
					return(obj);
				}
			}
		public AlraLios.Enterprise.Desktop.CeGroupAssociateType Type
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					AlraLios.Enterprise.Desktop.CeGroupAssociateType obj;
					obj = m_Impl.Type;
					System.GC.KeepAlive( m_Impl ) ;
					return(obj);
				}
			}
	}
}
