/*
 * Exposes a COM collection of explicit principals as a disposable, enumerable .NET class whose
 * items come out as ExplicitPrincipal wrappers. Items are looked up by an object key, added by
 * principal ID, and deleted either by wrapper or by a raw value. The collection also carries a
 * read-write GlobalInheritFolders flag. All members share the single m_Impl reference, which
 * Dispose releases and nulls, so later indexer, Add, Delete, flag and Count calls throw
 * ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class ExplicitPrincipals : MarshalByRefObject, IDisposable, IEnumerable, ISExplicitPrincipals
	{
		/// <summary>
		/// The interface that every member forwards to; it is null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitPrincipals m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISExplicitPrincipals Interface
		{
			get 
			{
				// Takes a temporary IUnknown count to find the object's runtime wrapper, then
				// returns that count right away. The new ExplicitPrincipals built from the result
				// shares the COM object with this one.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				return new ExplicitPrincipals((Internal.ISExplicitPrincipals) comInt);
			}
		}

		/// <summary>
		/// Adapter that wraps each element of the COM enumerator in a new ExplicitPrincipal.
		/// </summary>
		private class ExplicitPrincipalsEnum : IEnumerator
		{
			private IEnumerator m_Impl;
			internal ExplicitPrincipalsEnum(IEnumerator e)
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
					// Every read of Current builds a separate wrapper, and the caller owns each of
					// them.
					object current = new ExplicitPrincipal((Internal.ISExplicitPrincipal)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return current;
				}
			}
		}

		#endregion

		#region C++ style methods

		public Internal.ExplicitPrincipals COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.ExplicitPrincipals
				// class, and gives null after Dispose.
				return (Internal.ExplicitPrincipals)m_Impl;
			}
		}
		public Internal.ISExplicitPrincipals COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal ExplicitPrincipals(Internal.ISExplicitPrincipals impl)
		{
			m_Impl = impl;
		}

		public ExplicitPrincipals(ISExplicitPrincipals impl)
		{
			// impl must be an ExplicitPrincipals instance, or this cast throws
			// InvalidCastException.
			AlraLios.Enterprise.Internal.ISExplicitPrincipals source = ((ExplicitPrincipals)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitPrincipals)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// Finalizer that falls back to Dispose for callers that never dispose.
		/// </summary>
		~ExplicitPrincipals()
		{
			Dispose();
		}

		 
		public IEnumerator GetEnumerator()
		{
			IEnumerator enumerator = new ExplicitPrincipals.ExplicitPrincipalsEnum (m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Drops one count on the runtime wrapper. Setting the field to null keeps a second
                // call from releasing again.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Method Implementations

		 
		public ExplicitPrincipal this[object index] 
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				// The index goes to the COM side unchanged, and that side decides which kinds of
				// key it accepts. A null result is returned as null.
				Internal.ISExplicitPrincipal retVal_expanded = m_Impl[index];
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				return new ExplicitPrincipal((Internal.ISExplicitPrincipal)retVal_expanded);
			}
		}
		public ExplicitPrincipal Add( int principalID)
		{
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// Add takes only a principal ID, and the returned COM item is wrapped fresh for the
			// caller.
			Internal.ISExplicitPrincipal retVal_expanded = m_Impl.Add(principalID);
			System.GC.KeepAlive(m_Impl);
			if (retVal_expanded == null) return null;
	
			return new ExplicitPrincipal((Internal.ISExplicitPrincipal)retVal_expanded);
		}

		public void Delete(object objectPrincipalToDelete)
		{
			 
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// An ExplicitPrincipal wrapper is unwrapped so the COM side receives its own interface
			// rather than the .NET object. Any other value is passed through as given.
			if (objectPrincipalToDelete is ExplicitPrincipal)
			{
				 m_Impl.Delete( ((ExplicitPrincipal)objectPrincipalToDelete).COM_INTERFACE  );
			}
			else  
			{
				m_Impl.Delete( objectPrincipalToDelete  );
			}
			System.GC.KeepAlive(m_Impl);
		}
		#endregion

		#region Property Get and Set Methods

		 
		public bool GlobalInheritFolders 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.GlobalInheritFolders;
				System.GC.KeepAlive(m_Impl);
				return ret;
			} 
			set 
			{ 
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				// Written straight through to the COM collection with no local copy.
				m_Impl.GlobalInheritFolders = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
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
