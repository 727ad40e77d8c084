/*
 * Exposes a COM collection of explicit roles as a disposable, enumerable .NET class whose items
 * are ExplicitRole wrappers. Roles are looked up, added and deleted by a single integer ID, and
 * each call is forwarded to the one m_Impl reference. Dispose releases and nulls that reference,
 * after which the indexer, Add, Delete and Count throw ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class ExplicitRoles : MarshalByRefObject, IDisposable, IEnumerable, ISExplicitRoles
	{
		/// <summary>
		/// The interface that all members forward to; it is null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitRoles m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISExplicitRoles Interface
		{
			get 
			{
				// A temporary IUnknown count is taken to look up the object's runtime wrapper and
				// is returned on the next line. The new ExplicitRoles shares that COM object with
				// this one.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				return new ExplicitRoles((Internal.ISExplicitRoles) comInt);
			}
		}

		/// <summary>
		/// Adapter that wraps each element of the COM enumerator in a new ExplicitRole.
		/// </summary>
		private class ExplicitRolesEnum : IEnumerator
		{
			private IEnumerator m_Impl;
			internal ExplicitRolesEnum(IEnumerator e)
			{
				m_Impl = e;
			}

			public bool MoveNext()
			{
				bool ret = m_Impl.MoveNext();
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
			public void Reset()
			{
				m_Impl.Reset();
				System.GC.KeepAlive(m_Impl);
			}
			public Object Current
			{
				get
				{
					// Each read of Current builds a separate wrapper that the caller owns.
					object current = new ExplicitRole((Internal.ISExplicitRole)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return current;
				}
			}
		}

		#endregion

		#region C++ style methods

		public Internal.ExplicitRoles COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.ExplicitRoles class,
				// and yields null after Dispose.
				return (Internal.ExplicitRoles)m_Impl;
			}
		}
		public Internal.ISExplicitRoles COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal ExplicitRoles(Internal.ISExplicitRoles impl)
		{
			m_Impl = impl;
		}

		public ExplicitRoles(ISExplicitRoles impl)
		{
			// impl must be an ExplicitRoles instance, or this cast throws InvalidCastException.
			AlraLios.Enterprise.Internal.ISExplicitRoles source = ((ExplicitRoles)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitRoles)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// Finalizer that falls back to Dispose when the caller never disposes.
		/// </summary>
		~ExplicitRoles()
		{
			Dispose();
		}

		 
		public IEnumerator GetEnumerator()
		{
			IEnumerator enumerator = new ExplicitRoles.ExplicitRolesEnum (m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Drops one runtime-wrapper count, and nulling the field keeps a repeat call from
                // releasing again.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Method Implementations

		 
		/// <summary>
		/// The role ID is the only key, and a null result from the COM side comes back as null.
		/// </summary>
		public ExplicitRole this[int iD] 
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				Internal.ISExplicitRole retVal_expanded = m_Impl[iD];
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				return new ExplicitRole((Internal.ISExplicitRole)retVal_expanded);
			}
		}
		public ExplicitRole Add( int iD)
		{
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// Adds by role ID and wraps the returned COM item fresh for the caller.
			Internal.ISExplicitRole retVal_expanded = m_Impl.Add(iD);
			System.GC.KeepAlive(m_Impl);
			if (retVal_expanded == null) return null;
	
			return new ExplicitRole((Internal.ISExplicitRole)retVal_expanded);
		}
		public void Delete(int roleToDelete)
		{
			 
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// roleToDelete is the role's integer ID, the same key that the indexer and Add use.
			m_Impl.Delete(roleToDelete);
			System.GC.KeepAlive(m_Impl);
		}
		#endregion

		#region Property Get and Set Methods

		 
		public int Count 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				int ret = m_Impl.Count;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}
		#endregion

	}
}
