/*
 * Wraps a COM collection of server name strings in a disposable .NET object that forwards each
 * call to one held interface reference. The indexer, Add, Delete, Clear and Count throw
 * ObjectDisposedException once Dispose has cleared that reference. Dispose, called directly or
 * from the finalizer, releases the runtime-callable wrapper, after which the object cannot be used
 * again.
 */
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop {
	public partial class GroupServers : System.MarshalByRefObject,System.IDisposable, System.Collections.IEnumerable, ISGroupServers
	{
		/// <summary>
		/// The single COM reference this wrapper owns; null means the wrapper has been disposed.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISGroupServers m_Impl;
		/// <summary>
		/// Builds a second wrapper over the same COM object; the temporary IUnknown pointer is
		/// released straight away to balance the AddRef made by GetIUnknownForObject.
		/// </summary>
		internal ISGroupServers Interface
			{
				get
				{
					System.IntPtr ip = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
					object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ip, m_Impl.GetType()) : m_Impl);
					System.Runtime.InteropServices.Marshal.Release(ip);
					return new GroupServers((AlraLios.Enterprise.Desktop.Internal.ISGroupServers)obj);
				}
			}
		public AlraLios.Enterprise.Desktop.Internal.GroupServers COM_CLASS
			{
				get
				{
					return (AlraLios.Enterprise.Desktop.Internal.GroupServers)m_Impl;
				}
			}
		public AlraLios.Enterprise.Desktop.Internal.ISGroupServers COM_INTERFACE
			{
				get
				{
					return (AlraLios.Enterprise.Desktop.Internal.ISGroupServers)m_Impl;
				}
			}
		/// <summary>
		/// Takes impl as is, without a new reference, so this wrapper's Dispose releases the one
		/// the caller handed over.
		/// </summary>
		internal GroupServers( AlraLios.Enterprise.Desktop.Internal.ISGroupServers impl )
			{
				m_Impl = impl;
			}
		/// <summary>
		/// impl must be a GroupServers; any other ISGroupServers implementation fails the cast with
		/// InvalidCastException.
		/// </summary>
		public GroupServers ( AlraLios.Enterprise.Desktop.ISGroupServers impl ) 
			{ 
				AlraLios.Enterprise.Desktop.Internal.ISGroupServers src = ((AlraLios.Enterprise.Desktop.GroupServers) impl).COM_INTERFACE;
				// A COM object gets a runtime-callable wrapper of its own, so each wrapper's Dispose
				// releases only its own.
				if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
				{
					System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
					src = (AlraLios.Enterprise.Desktop.Internal.ISGroupServers)System.Runtime.InteropServices.Marshal.GetUniqueObjectForIUnknown(unk);
					System.Runtime.InteropServices.Marshal.Release(unk);
				}
				m_Impl = src;
			}
		~GroupServers()
			{
				Dispose();
			}
		public System.Collections.IEnumerator GetEnumerator() 
			{
				System.Collections.IEnumerator obj;
				obj = m_Impl.GetEnumerator();
				// Reading m_Impl here keeps this wrapper reachable until the COM call has
				// returned, so its finalizer cannot release the object mid-call.
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		/// <summary>
		/// Setting m_Impl to null makes a second call skip the release, and SuppressFinalize stops
		/// the finalizer from running it again.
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
		public string this[object index] 
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					return(m_Impl[index]);
				}
			}
		public void Add (string name)
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				m_Impl.Add(name);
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
	}
}
