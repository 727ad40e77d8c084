/*
 * Wraps an effective-principal COM object and exposes its ID, name, IsAdvanced flag and its
 * effective rights and roles. The Rights and Roles getters wrap each returned collection in a new
 * EffectiveRights or EffectiveRoles that owns it, so every read yields a separate object for the
 * caller to dispose. As in the other wrappers, reads check for disposal and keep m_Impl reachable
 * until the COM call returns, and Dispose releases the COM object at most once.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class EffectivePrincipal: MarshalByRefObject, IDisposable, ISEffectivePrincipal
	{
		/// <summary>
		/// Null after Dispose; each getter checks this and throws ObjectDisposedException.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEffectivePrincipal m_Impl;

		internal ISEffectivePrincipal Interface
		{
			get
			{
				// The temporary IUnknown reference is released right away, so the returned
				// EffectivePrincipal keeps just the reference held through obj.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new EffectivePrincipal((AlraLios.Enterprise.Internal.ISEffectivePrincipal)obj);
			}
		}

		/// <summary>
		/// Ownership of impl passes to this wrapper without adding a reference.
		/// </summary>
		internal EffectivePrincipal (AlraLios.Enterprise.Internal.ISEffectivePrincipal impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.EffectivePrincipal COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.EffectivePrincipal)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISEffectivePrincipal COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		public EffectivePrincipal (ISEffectivePrincipal impl)
		{
			// Only another EffectivePrincipal is accepted; any other ISEffectivePrincipal throws
			// InvalidCastException, and null throws NullReferenceException.
			AlraLios.Enterprise.Internal.ISEffectivePrincipal source = ((AlraLios.Enterprise.EffectivePrincipal)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEffectivePrincipal)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~EffectivePrincipal(){Dispose();}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Releases the COM object once; later calls find m_Impl null and skip the release.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		public  int ID
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int rvalue = m_Impl.ID;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  string  Name
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string rvalue = m_Impl.Name;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  EffectiveRights Rights
		{
			get
			{
				AlraLios.Enterprise.Internal.ISEffectiveRights rvalue;
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// Each read asks the COM object again, so two reads give two independent
				// EffectiveRights wrappers.
				rvalue = m_Impl.Rights;
				GC.KeepAlive(m_Impl);
				// A null collection from the COM side is returned as null rather than as an empty
				// wrapper.
				if (rvalue == null) return null;return new EffectiveRights((AlraLios.Enterprise.Internal.ISEffectiveRights) rvalue);
			}
		}
		public  EffectiveRoles Roles
		{
			get
			{
				AlraLios.Enterprise.Internal.ISEffectiveRoles rvalue;
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				rvalue = m_Impl.Roles;
				GC.KeepAlive(m_Impl);
				// Same as Rights: null passes through, and any other result gets a fresh
				// EffectiveRoles that owns it.
				if (rvalue == null) return null;return new EffectiveRoles((AlraLios.Enterprise.Internal.ISEffectiveRoles) rvalue);
			}
		}
		public  bool IsAdvanced
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool rvalue = m_Impl.IsAdvanced;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
	}
}
