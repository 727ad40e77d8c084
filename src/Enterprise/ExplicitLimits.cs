/*
 * Exposes a COM collection of explicit limits as a disposable, enumerable .NET class whose items
 * are ExplicitLimit wrappers. Lookup, Add and Delete all key an item by the same three values: an
 * integer ID, a scope string and an applicable-type string. Each call is forwarded to the single
 * m_Impl reference, and the runtime wrapper is kept alive until the call returns. Dispose releases
 * that reference and nulls it, after which the indexer, Add, Delete and Count throw
 * ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class ExplicitLimits : MarshalByRefObject, IDisposable, IEnumerable, ISExplicitLimits
	{
		/// <summary>
		/// The interface that every member forwards to; it is null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitLimits m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISExplicitLimits Interface
		{
			get 
			{
				// Looks up the runtime wrapper of the COM object behind m_Impl so a second
				// ExplicitLimits can share it. The temporary IUnknown count is returned straight
				// after.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				return new ExplicitLimits((Internal.ISExplicitLimits) comInt);
			}
		}

		/// <summary>
		/// Adapter that gives out each element of the COM enumerator as a new ExplicitLimit.
		/// </summary>
		private class ExplicitLimitsEnum : IEnumerator
		{
			private IEnumerator m_Impl;
			internal ExplicitLimitsEnum(IEnumerator e)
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
					// A new wrapper is made on every read of Current, and the caller owns each
					// one.
					object current = new ExplicitLimit((Internal.ISExplicitLimit)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return current;
				}
			}
		}

		#endregion

		#region C++ style methods

		public Internal.ExplicitLimits COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.ExplicitLimits class,
				// and yields null after Dispose.
				return (Internal.ExplicitLimits)m_Impl;
			}
		}
		public Internal.ISExplicitLimits COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal ExplicitLimits(Internal.ISExplicitLimits impl)
		{
			m_Impl = impl;
		}

		public ExplicitLimits(ISExplicitLimits impl)
		{
			// impl must be an ExplicitLimits instance, or this cast throws InvalidCastException.
			AlraLios.Enterprise.Internal.ISExplicitLimits source = ((ExplicitLimits)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitLimits)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// Finalizer that routes to Dispose so the COM count is released even without an explicit
		/// call.
		/// </summary>
		~ExplicitLimits()
		{
			Dispose();
		}

		 
		public IEnumerator GetEnumerator()
		{
			IEnumerator enumerator = new ExplicitLimits.ExplicitLimitsEnum (m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Drops one count on the runtime wrapper and nulls the field, so repeated Dispose
                // calls are harmless.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Method Implementations

		 
		/// <summary>
		/// The ID, scope and applicable type together pick one limit, which is the same triple that
		/// Add creates and Delete removes.
		/// </summary>
		public ExplicitLimit this[int iD,  string scope,  string applicableType] 
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				Internal.ISExplicitLimit retVal_expanded = m_Impl[iD, scope, applicableType];
				System.GC.KeepAlive(m_Impl);
				if (retVal_expanded == null) return null;
		
				return new ExplicitLimit((Internal.ISExplicitLimit)retVal_expanded);
			}
		}
		public ExplicitLimit Add( int iD,  string scope,  string applicableType)
		{
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// The new item from the COM side is wrapped in a fresh ExplicitLimit, or null is
			// returned if the COM call gave back null.
			Internal.ISExplicitLimit retVal_expanded = m_Impl.Add(iD, scope, applicableType);
			System.GC.KeepAlive(m_Impl);
			if (retVal_expanded == null) return null;
	
			return new ExplicitLimit((Internal.ISExplicitLimit)retVal_expanded);
		}
		public void Delete(int limitToDelete,  string scope,  string applicableType)
		{
			 
			if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
			// limitToDelete is the limit's integer ID, passed alongside the same scope and type
			// keys that the indexer uses.
			m_Impl.Delete(limitToDelete, scope, applicableType);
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
