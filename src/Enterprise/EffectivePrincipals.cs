/*
 * Wraps a COM collection of effective principals in a disposable .NET class that hands out each
 * element as a new EffectivePrincipal wrapper. Every member forwards to the single m_Impl
 * reference. Once Dispose has set that reference to null, the indexer and Count throw
 * ObjectDisposedException. Enumeration runs through a private adapter that wraps an item each time
 * Current is read.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class EffectivePrincipals : MarshalByRefObject, IDisposable, IEnumerable, ISEffectivePrincipals
	{
		/// <summary>
		/// The COM interface, or a managed implementation of it, that the members forward to; it is
		/// null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEffectivePrincipals m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISEffectivePrincipals Interface
		{
			get 
			{
				// Taking the IUnknown adds one COM reference, and the Release two lines down gives
				// it back once the matching runtime wrapper has been looked up.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				// For a COM object the lookup yields the runtime wrapper already tied to that
				// object, so the new instance and this one drive the same COM object and each
				// Dispose drops one count on that wrapper.
				return new EffectivePrincipals((Internal.ISEffectivePrincipals) comInt);
			}
		}

		/// <summary>
		/// Adapter over the COM enumerator that turns each raw element into an EffectivePrincipal.
		/// </summary>
		private class EffectivePrincipalsEnum : IEnumerator
		{
			private IEnumerator m_Impl;
			internal EffectivePrincipalsEnum(IEnumerator e)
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
					// A fresh wrapper is built on every read, so reading Current twice at the same
					// position gives two distinct objects.
					object current = new EffectivePrincipal((Internal.ISEffectivePrincipal)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return current;
				}
			}
		}

		#endregion

		#region C++ style methods

		public Internal.EffectivePrincipals COM_CLASS
		{
			get
			{
				return (Internal.EffectivePrincipals)m_Impl;
			}
		}
		public Internal.ISEffectivePrincipals COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal EffectivePrincipals(Internal.ISEffectivePrincipals impl)
		{
			m_Impl = impl;
		}

		public EffectivePrincipals(ISEffectivePrincipals impl)
		{
			// impl must be an EffectivePrincipals instance, because any other implementation of
			// the interface fails this cast with InvalidCastException.
			AlraLios.Enterprise.Internal.ISEffectivePrincipals source = ((EffectivePrincipals)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEffectivePrincipals)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// Finalizer that falls back to Dispose, so the COM reference is still released when the
		/// caller never disposes.
		/// </summary>
		~EffectivePrincipals()
		{
			Dispose();
		}

		 
		public IEnumerator GetEnumerator()
		{
			IEnumerator enumerator = new EffectivePrincipals.EffectivePrincipalsEnum (m_Impl.GetEnumerator());
			// Keeps the runtime wrapper reachable until the COM call has returned.
			System.GC.KeepAlive(m_Impl);
			return enumerator;
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // ReleaseComObject drops one count on the runtime wrapper, while a managed
                // implementation is simply let go. Nulling the field turns a second Dispose into a
                // no-op apart from SuppressFinalize.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Method Implementations

		 
		public EffectivePrincipal this[object index] 
		{
			get
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				Internal.ISEffectivePrincipal retVal_expanded = m_Impl[index];
				System.GC.KeepAlive(m_Impl);
				// A null element from the COM side comes back as null instead of being wrapped.
				if (retVal_expanded == null) return null;
		
				return new EffectivePrincipal((Internal.ISEffectivePrincipal)retVal_expanded);
			}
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
