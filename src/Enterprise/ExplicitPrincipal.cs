/*
 * Wraps a single COM explicit-principal object that has two read-write inheritance flags, a
 * read-only ID and Name, and three child collections for rights, limits and roles. Each data
 * property first checks that the object has not been disposed, then forwards to m_Impl and keeps
 * the runtime wrapper alive until the call returns. Every read of Rights, Limits or Roles builds a
 * new collection wrapper around what the COM side returns, so the caller owns each one and should
 * dispose it.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class ExplicitPrincipal : MarshalByRefObject, IDisposable, ISExplicitPrincipal
	{
		/// <summary>
		/// The interface that all properties read and write through; it is null after Dispose,
		/// which makes them throw ObjectDisposedException.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitPrincipal m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISExplicitPrincipal Interface
		{
			get 
			{
				// The IUnknown count taken here only serves the wrapper lookup, and the Release
				// two lines down balances it.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				// The new ExplicitPrincipal shares the COM object with this one.
				return new ExplicitPrincipal((Internal.ISExplicitPrincipal) comInt);
			}
		}

		#endregion

		#region C++ style methods

		public Internal.ExplicitPrincipal COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.ExplicitPrincipal
				// class, and yields null after Dispose.
				return (Internal.ExplicitPrincipal)m_Impl;
			}
		}
		public Internal.ISExplicitPrincipal COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal ExplicitPrincipal(Internal.ISExplicitPrincipal impl)
		{
			m_Impl = impl;
		}

		public ExplicitPrincipal(ISExplicitPrincipal impl)
		{
			// impl must be an ExplicitPrincipal instance, or this cast throws
			// InvalidCastException.
			AlraLios.Enterprise.Internal.ISExplicitPrincipal source = ((ExplicitPrincipal)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitPrincipal)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// Finalizer that calls Dispose so an undisposed wrapper still gives back its COM count.
		/// </summary>
		~ExplicitPrincipal()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Drops one runtime-wrapper count for a COM object, then nulls the field so any
                // later call to Dispose does nothing more.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Property Get and Set Methods

		 
		public bool InheritGroups 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.InheritGroups;
				System.GC.KeepAlive(m_Impl);
				return ret;
			} 
			set 
			{ 
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				// The value is written straight to the COM object and nothing is cached here, so
				// the getter always reads the COM value again.
				m_Impl.InheritGroups = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		public bool InheritFolders 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.InheritFolders;
				System.GC.KeepAlive(m_Impl);
				return ret;
			} 
			set 
			{ 
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				m_Impl.InheritFolders = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		public int ID 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				int ret = m_Impl.ID;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}
		public string Name 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				string ret = m_Impl.Name;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}
		public ExplicitRights Rights 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				// The @ prefix only names the COM property. A null collection is passed on as
				// null.
				Internal.ISExplicitRights retVal_expanded = m_Impl.@Rights;
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				// Each read yields an independent wrapper over the COM collection, and each one
				// needs its own Dispose.
				return new ExplicitRights((Internal.ISExplicitRights)retVal_expanded);
			}
		}
		public ExplicitLimits Limits 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				Internal.ISExplicitLimits retVal_expanded = m_Impl.@Limits;
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				return new ExplicitLimits((Internal.ISExplicitLimits)retVal_expanded);
			}
		}
		public ExplicitRoles Roles 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				Internal.ISExplicitRoles retVal_expanded = m_Impl.@Roles;
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				return new ExplicitRoles((Internal.ISExplicitRoles)retVal_expanded);
			}
		}
		#endregion

	}
}
