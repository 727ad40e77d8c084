/*
 * Wraps three native plug-in objects (security info, an indexed list of ints, and a role) in
 * disposable managed classes, each owning one reference to its underlying object. The data
 * properties and the indexer first check for disposal. They then read through the stored reference
 * and put any object result in a new wrapper, so security info leads to role and rights lists and
 * a role leads to its rights list. Dispose and the finalizer release the reference once and clear
 * it, after which the checked members throw ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;

namespace AlraLios.Enterprise
{
	public partial class PluginSecurityInfo : System.MarshalByRefObject,IDisposable,ISPluginSecurityInfo
	{
		/// <summary>
		/// Null after Dispose, or when this wrapper was built from one whose reference was null;
		/// the members treat null as disposed.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISPluginSecurityInfo m_Impl;
		internal ISPluginSecurityInfo Interface
		{
			get
			{
				// GetIUnknownForObject adds a native reference and Marshal.Release drops it, so
				// the native count ends unchanged. For a COM object, the typed lookup gives the
				// new wrapper its own claim on the runtime wrapper. A managed implementation is
				// shared as is and is never released.
				IntPtr pUnk	= Marshal.GetIUnknownForObject( m_Impl );
				Object tmp	= (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pUnk);

				ISPluginSecurityInfo newObj	= new PluginSecurityInfo((Internal.ISPluginSecurityInfo)tmp);
				return newObj;
			}
		}

		public Internal.PluginSecurityInfo COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if the object does not implement the coclass
				// interface, and returns null after Dispose.
				return (Internal.PluginSecurityInfo)m_Impl;
			}
		}

		public Internal.ISPluginSecurityInfo COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Takes ownership of impl without adding a reference; Interface passes its freshly
		/// obtained object here.
		/// </summary>
		internal PluginSecurityInfo(Internal.ISPluginSecurityInfo impl)
		{
			m_Impl	= impl;
		}
			public PluginSecurityInfo(ISPluginSecurityInfo impl)
		{
			// Throws InvalidCastException unless impl is a PluginSecurityInfo. The new wrapper
			// takes its own reference to the COM object, so disposing either one leaves the other usable.
			AlraLios.Enterprise.Internal.ISPluginSecurityInfo src = ((PluginSecurityInfo)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Internal.ISPluginSecurityInfo)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl	= src;
		}

		~PluginSecurityInfo()
		{
			// Runs the same release as an explicit Dispose, and since Dispose suppresses
			// finalization the release happens only once.
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Clearing the field makes a second Dispose do nothing and makes the checked
				// members throw ObjectDisposedException.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public PluginRoles Roles
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				// Each read yields a fresh wrapper over the returned object; the caller owns it
				// and should dispose it separately from this one.
				Internal.ISPluginRoles tmpObj	= m_Impl.Roles;
				// Keeps the runtime wrapper referenced until after the native call above has
				// returned.
				GC.KeepAlive(m_Impl);

				// A null native result is passed on as null rather than wrapped.
				if (tmpObj == null) 
					return null; 
				else 
					return new PluginRoles(tmpObj);
			}
		}

		public PluginRights KnownRights
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				Internal.ISPluginRights tmpObj	= m_Impl.KnownRights;
				GC.KeepAlive(m_Impl);

				if (tmpObj == null) 
					return null; 
				else 
					return new PluginRights(tmpObj);
			}
		}

		/// <summary>
		/// Typed like KnownRights, so limits come back in the same rights-list wrapper.
		/// </summary>
		public PluginRights KnownLimits
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				Internal.ISPluginRights tmpObj	= m_Impl.KnownLimits;
				GC.KeepAlive(m_Impl);

				if (tmpObj == null) 
					return null; 
				else 
					return new PluginRights(tmpObj);
			}
		}
	}

	public partial class RootFolderIDs : System.MarshalByRefObject,IDisposable,IEnumerable,ISRootFolderIDs
	{
		private AlraLios.Enterprise.Internal.ISRootFolderIDs m_Impl;
		internal ISRootFolderIDs Interface
		{
			get
			{
				IntPtr pUnk	= Marshal.GetIUnknownForObject( m_Impl );
				Object tmp	= (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pUnk);

				ISRootFolderIDs newObj	= new RootFolderIDs((Internal.ISRootFolderIDs)tmp);
				return newObj;
			}
		}

		public Internal.RootFolderIDs COM_CLASS
		{
			get
			{
				return (Internal.RootFolderIDs)m_Impl;
			}
		}

		public Internal.ISRootFolderIDs COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal RootFolderIDs(Internal.ISRootFolderIDs impl)
		{
			m_Impl	= impl;
		}
			/// <summary>
			/// A null impl fails with NullReferenceException before any COM work. A wrapper whose
			/// own reference is null yields a new wrapper that behaves as disposed.
			/// </summary>
			public RootFolderIDs(ISRootFolderIDs impl)
		{
			// Throws InvalidCastException unless impl is a RootFolderIDs, and the new wrapper takes
			// its own reference to the COM object.
			AlraLios.Enterprise.Internal.ISRootFolderIDs src = ((RootFolderIDs)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Internal.ISRootFolderIDs)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl	= src;
		}

		~RootFolderIDs()
		{
			Dispose();
		}

		public IEnumerator GetEnumerator()
		{
			// Returns the native enumerator as is, and this wrapper's Dispose does not release it.
			IEnumerator tmpObj	= m_Impl.GetEnumerator();
			GC.KeepAlive(m_Impl);

			return tmpObj;
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public int this[object index]
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				// The index goes to the native collection unchanged as an object, so the native
				// side decides which keys it accepts; the int result needs no wrapping.
				return m_Impl[index];
			}
		}

		public int Count
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int tmpObj	= m_Impl.Count;
				GC.KeepAlive(m_Impl);

				return tmpObj;
			}
		}
	}

	public partial class PluginRole : System.MarshalByRefObject,IDisposable,ISPluginRole
	{
		private AlraLios.Enterprise.Internal.ISPluginRole m_Impl;
		internal ISPluginRole Interface
		{
			get
			{
				IntPtr pUnk	= Marshal.GetIUnknownForObject( m_Impl );
				Object tmp	= (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pUnk);

				ISPluginRole newObj	= new PluginRole((Internal.ISPluginRole)tmp);
				return newObj;
			}
		}

		public Internal.PluginRole COM_CLASS
		{
			get
			{
				return (Internal.PluginRole)m_Impl;
			}
		}

		public Internal.ISPluginRole COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		internal PluginRole(Internal.ISPluginRole impl)
		{
			m_Impl	= impl;
		}
			public PluginRole(ISPluginRole impl)
		{
			// Throws InvalidCastException unless impl is a PluginRole, and the new wrapper takes its
			// own reference to the COM object.
			AlraLios.Enterprise.Internal.ISPluginRole src = ((PluginRole)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Internal.ISPluginRole)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl	= src;
		}

		~PluginRole()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}

		public CeRole Role
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				// Value results such as this enum and the string below are returned as read, with
				// no wrapper to own them.
				CeRole tmpObj	= m_Impl.Role;
				GC.KeepAlive(m_Impl);

				return tmpObj;
			}
		}

		public string Description
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				string tmpObj	= m_Impl.Description;
				GC.KeepAlive(m_Impl);

				return tmpObj;
			}
		}

		public PluginRights Rights
		{
			get
			{
				if (m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				// A role's rights come back in the same rights-list wrapper as KnownRights, and a
				// new one is made on each read.
				Internal.ISPluginRights tmpObj	= m_Impl.Rights;
				GC.KeepAlive(m_Impl);

				if (tmpObj == null) 
					return null; 
				else 
					return new PluginRights(tmpObj);
			}
		}
	}

}
