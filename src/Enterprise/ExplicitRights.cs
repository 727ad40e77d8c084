/*
 * Exposes a COM collection of explicit rights as a disposable, enumerable .NET class whose items
 * are ExplicitRight wrappers. A right is keyed by five values: an integer ID, a kind string, an
 * owner flag, a scope string and an applicable-type string. The indexer, Add and Delete all take
 * that same five-value key and forward it to the single m_Impl reference. Dispose releases and
 * nulls the reference, after which those members and Count throw ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class ExplicitRights : MarshalByRefObject, IDisposable, IEnumerable, ISExplicitRights
	{
		/// <summary>
		/// The interface that every member forwards to; it is null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitRights m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISExplicitRights Interface
		{
			get 
			{
				// Finds the runtime wrapper for the COM object using a temporary IUnknown count,
				// which the next line returns. The resulting ExplicitRights shares the COM object
				// with this instance.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				return new ExplicitRights((Internal.ISExplicitRights) comInt);
			}
		}

		/// <summary>
		/// Adapter that hands out each element of the COM enumerator as a new ExplicitRight.
		/// </summary>
		private class ExplicitRightsEnum : IEnumerator
		{
			private IEnumerator m_Impl;
			internal ExplicitRightsEnum(IEnumerator e)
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
					// A new wrapper is made per read, so the caller should dispose each one it
					// keeps.
					object current = new ExplicitRight((Internal.ISExplicitRight)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return current;
				}
			}
		}

		#endregion

		#region C++ style methods

		public Internal.ExplicitRights COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.ExplicitRights class,
				// and returns null after Dispose.
				return (Internal.ExplicitRights)m_Impl;
			}
		}
		public Internal.ISExplicitRights COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal ExplicitRights(Internal.ISExplicitRights impl)
		{
			m_Impl = impl;
		}

		public ExplicitRights(ISExplicitRights impl)
		{
			// impl must be an ExplicitRights instance, or this cast throws InvalidCastException.
			AlraLios.Enterprise.Internal.ISExplicitRights source = ((ExplicitRights)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitRights)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// Finalizer that routes to Dispose so the COM count is freed even without an explicit
		/// call.
		/// </summary>
		~ExplicitRights()
		{
			Dispose();
		}

		 
		public IEnumerator GetEnumerator()
		{
			IEnumerator enumerator = new ExplicitRights.ExplicitRightsEnum (m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Drops one runtime-wrapper count and nulls the field, so repeating Dispose
                // releases nothing more.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Method Implementations

		 
		/// <summary>
		/// All five values together identify one right. For example, two rights with the same ID
		/// but different owner flags are separate entries here.
		/// </summary>
		public ExplicitRight this[int iD, string kind, bool owner, string scope, string applicableType] 
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				Internal.ISExplicitRight retVal_expanded = m_Impl[iD, kind, owner, scope, applicableType];
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				return new ExplicitRight((Internal.ISExplicitRight)retVal_expanded);
			}
		}
		public ExplicitRight Add( int iD,  string kind,  bool owner,  string scope,  string applicableType)
		{
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// The created COM item is returned in a fresh ExplicitRight, or as null if the COM
			// call returned null.
			Internal.ISExplicitRight retVal_expanded = m_Impl.Add(iD, kind, owner, scope, applicableType);
			System.GC.KeepAlive(m_Impl);
			if (retVal_expanded == null) return null;
	
			return new ExplicitRight((Internal.ISExplicitRight)retVal_expanded);
		}
		public void Delete(int iD,  string kind,  bool owner,  string scope,  string applicableType)
		{
			 
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// Removes the right matching the same five-value key that the indexer and Add use.
			m_Impl.Delete(iD, kind, owner, scope, applicableType);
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
