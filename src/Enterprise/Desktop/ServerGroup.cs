/*
 * Wraps a COM server group in a .NET object built on InfoObject, holding its own interface
 * reference beside the one the base class keeps. Each method and collection property checks that
 * reference, forwards to the matching COM property getter, keeps the wrapper alive through the
 * call and returns the result, wrapping file and collection results in new .NET wrappers or
 * returning null. Dispose releases this class's reference before the base's, and afterwards those
 * members throw ObjectDisposedException.
 */
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop {
	public partial class ServerGroup : InfoObject, System.IDisposable, ISServerGroup
	{
		private AlraLios.Enterprise.Desktop.Internal.ISServerGroup m_Impl;
		/// <summary>
		/// Returns a new ServerGroup over the same COM object; the temporary IUnknown is released
		/// to balance the AddRef made by GetIUnknownForObject.
		/// </summary>
		public ISServerGroup Interface
			{
				get
				{
					System.IntPtr ip = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
					object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ip, m_Impl.GetType()) : m_Impl);
					System.Runtime.InteropServices.Marshal.Release(ip);
					return new ServerGroup((AlraLios.Enterprise.Desktop.Internal.ISServerGroup)obj);
				}
			}
		public AlraLios.Enterprise.Desktop.Internal.ServerGroup COM_CLASS
			{
				get
				{
					return (AlraLios.Enterprise.Desktop.Internal.ServerGroup)m_Impl;
				}
			}
		public AlraLios.Enterprise.Desktop.Internal.ISServerGroup COM_INTERFACE
			{
				get
				{
					return (AlraLios.Enterprise.Desktop.Internal.ISServerGroup)m_Impl;
				}
			}
		/// <summary>
		/// Adopts an existing plugin object as a server group; for a COM object the cast to
		/// ISServerGroup asks that object for the interface and throws InvalidCastException if it
		/// is not supported.
		/// </summary>
		public ServerGroup( PluginInterface existingObject ) : base(existingObject)
			{
				System.IntPtr ip = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
				m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISServerGroup)(System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ip, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
				System.Runtime.InteropServices.Marshal.Release(ip);
			}
		/// <summary>
		/// Explicit cast form of the constructor above, so each cast creates a new wrapper holding
		/// its own reference.
		/// </summary>
		public static explicit operator AlraLios.Enterprise.Desktop.ServerGroup (PluginInterface existingObject) 
			{
				return new ServerGroup(existingObject);
			}
		/// <summary>
		/// A null impl leaves m_Impl null, so the methods and collection properties throw
		/// ObjectDisposedException at once.
		/// </summary>
		public ServerGroup( AlraLios.Enterprise.Desktop.Internal.ISServerGroup impl ) : base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
			{
				// The base keeps impl itself; a COM object gets a reference of its own here, so each
				// Dispose releases only its own.
				if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
				{
					System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
					impl = (AlraLios.Enterprise.Desktop.Internal.ISServerGroup)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
					System.Runtime.InteropServices.Marshal.Release(unk);
				}
				m_Impl = impl;
			}
		/// <summary>
		/// impl must be a ServerGroup; any other ISServerGroup fails the cast to ServerGroup with
		/// InvalidCastException.
		/// </summary>
		public ServerGroup ( AlraLios.Enterprise.Desktop.ISServerGroup impl ) : base((ISInfoObject)impl)
			{ 
				AlraLios.Enterprise.Desktop.Internal.ISServerGroup src = ((AlraLios.Enterprise.Desktop.ServerGroup)impl).COM_INTERFACE;
				// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
				if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
				{
					System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
					src = (AlraLios.Enterprise.Desktop.Internal.ISServerGroup)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
					System.Runtime.InteropServices.Marshal.Release(unk);
				}
				m_Impl = src;
			}
		/// <summary>
		/// Runs Dispose if the caller never did; the SuppressFinalize call in Dispose keeps this
		/// from running after an explicit Dispose.
		/// </summary>
		~ServerGroup()
			{
				Dispose();
			}
		public override void Dispose()
			{
				if (m_Impl != null)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
					m_Impl = null;
				}
				// Runs after this class has released its own reference, so the base's reference is
				// released last.
				base.Dispose();
				System.GC.SuppressFinalize (this);
			}
		/// <summary>
		/// Like every member below: reject a disposed wrapper, call the COM getter with the
		/// arguments unchanged, then GC.KeepAlive so the finalizer cannot release m_Impl while the
		/// call is running.
		/// </summary>
		public string GetDeltaEx( int nDeltaFlags )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				string obj;
				obj = m_Impl.get_DeltaEx(nDeltaFlags);
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		public string GetMLTitle( int lLocaleVal )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				string obj;
				obj = m_Impl.get_MLTitle(lLocaleVal);
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		/// <summary>
		/// bFallBack is passed through unchanged; what it changes is decided by the COM object.
		/// </summary>
		public string GetMLTitleEx( int lLocaleVal, bool bFallBack )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				string obj;
				obj = m_Impl.get_MLTitleEx(lLocaleVal,bFallBack);
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		public string GetMLDescription( int lLocaleVal )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				string obj;
				obj = m_Impl.get_MLDescription(lLocaleVal);
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		public string GetMLDescriptionEx( int lLocaleVal, bool bFallBack )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				string obj;
				obj = m_Impl.get_MLDescriptionEx(lLocaleVal,bFallBack);
				System.GC.KeepAlive( m_Impl ) ;
				return(obj);
			}
		/// <summary>
		/// A null ISFiles from COM comes back as null, not as an empty Files, so callers must test
		/// the result.
		/// </summary>
		public Files GetFilesEx( string bstrLocale, CeLocaleOptions locOptions )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				AlraLios.Enterprise.Internal.ISFiles obj;
				obj = m_Impl.get_FilesEx(bstrLocale,locOptions);
				System.GC.KeepAlive( m_Impl ) ;
				if ( obj == null ) return null; else return new Files( obj );
			}
		public Files GetSourceFiles( CeLocaleOptions locOptions )
			{
				if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
				AlraLios.Enterprise.Internal.ISFiles obj;
				obj = m_Impl.get_SourceFiles(locOptions);
				System.GC.KeepAlive( m_Impl ) ;
				if ( obj == null ) return null; else return new Files( obj );
			}
		/// <summary>
		/// Each read wraps the returned interface in a new GroupServers through its internal
		/// constructor, which adopts that reference; disposing the result releases it without
		/// touching this group.
		/// </summary>
		public AlraLios.Enterprise.Desktop.GroupServers Servers
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					AlraLios.Enterprise.Desktop.Internal.ISGroupServers obj;
					obj = m_Impl.Servers;
					System.GC.KeepAlive( m_Impl ) ;
					if ( obj == null ) return null; else return new AlraLios.Enterprise.Desktop.GroupServers( obj );
				}
			}
		/// <summary>
		/// SubGroups and ServerIDs return the same wrapper type; its Type property returns the
		/// CeGroupAssociateType the COM object reports.
		/// </summary>
		public AlraLios.Enterprise.Desktop.ServerGroupAssociates SubGroups
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates obj;
					obj = m_Impl.SubGroups;
					System.GC.KeepAlive( m_Impl ) ;
					if ( obj == null ) return null; else return new AlraLios.Enterprise.Desktop.ServerGroupAssociates( obj );
				}
			}
		public AlraLios.Enterprise.Desktop.ServerGroupAssociates ServerIDs
			{
				get
				{
					if (m_Impl == null) throw new System.ObjectDisposedException (GetType().ToString());
					AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates obj;
					obj = m_Impl.ServerIDs;
					System.GC.KeepAlive( m_Impl ) ;
					if ( obj == null ) return null; else return new AlraLios.Enterprise.Desktop.ServerGroupAssociates( obj );
				}
			}
	}
}
