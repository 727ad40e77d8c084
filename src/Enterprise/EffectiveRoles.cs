/*
 * Wraps a COM collection of effective roles, with lookup by ID, a Count and enumeration. The
 * indexer and the nested enumerator wrap each role in a new EffectiveRole that owns it. The
 * enumerator forwards MoveNext and Reset to the collection's own enumerator. Disposal and the
 * reference handling in Interface and the public constructor follow the same pattern as the other
 * wrappers.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class EffectiveRoles: MarshalByRefObject, IDisposable, IEnumerable, ISEffectiveRoles
	{
		/// <summary>
		/// Null once disposed; the indexer and Count check it first.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEffectiveRoles m_Impl;

		internal ISEffectiveRoles Interface
		{
			get
			{
				// Release balances the AddRef from GetIUnknownForObject, so the returned
				// EffectiveRoles holds only its own reference.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new EffectiveRoles((AlraLios.Enterprise.Internal.ISEffectiveRoles)obj);
			}
		}

		/// <summary>
		/// Adopts impl without adding a reference, so this wrapper's Dispose releases it.
		/// </summary>
		internal EffectiveRoles (AlraLios.Enterprise.Internal.ISEffectiveRoles impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.EffectiveRoles COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.EffectiveRoles)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISEffectiveRoles COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		public EffectiveRoles (ISEffectiveRoles impl)
		{
			// Only another EffectiveRoles passes the cast; other implementations throw
			// InvalidCastException.
			AlraLios.Enterprise.Internal.ISEffectiveRoles source = ((AlraLios.Enterprise.EffectiveRoles)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEffectiveRoles)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~EffectiveRoles(){Dispose();}

		public IEnumerator GetEnumerator()
		{
			// Wraps the collection's enumerator so that each item comes out as an EffectiveRole.
			IEnumerator rvalue= new EffectiveRoles.EffectiveRolesEnum(m_Impl.GetEnumerator());
			GC.KeepAlive(m_Impl);
			return rvalue;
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
		public  EffectiveRole this[int iD]
		{
			get
			{
				AlraLios.Enterprise.Internal.ISEffectiveRole rvalue;
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// The ID is passed to the COM indexer as given; a null result comes back as null
				// instead of a wrapper.
				rvalue = m_Impl[iD];
				GC.KeepAlive(m_Impl);
				if (rvalue == null) return null;return new EffectiveRole((AlraLios.Enterprise.Internal.ISEffectiveRole) rvalue);
			}
		}
		public int Count
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int rvalue = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}

		/// <summary>
		/// Adapter over the collection's enumerator; it holds no state beyond the inner enumerator.
		/// </summary>
		private class EffectiveRolesEnum : IEnumerator
		{
			private IEnumerator m_Impl;	
			internal EffectiveRolesEnum(IEnumerator e)
			{
				m_Impl = e;
			}

			public bool MoveNext()
			{
				// The end of the sequence is decided entirely by the inner enumerator.
				bool rvalue = m_Impl.MoveNext();
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
			public void Reset()
			{
				m_Impl.Reset();
				GC.KeepAlive(m_Impl);
			}

			public object Current
			{
				get 
				{ 
					// Each read of Current creates another EffectiveRole; an item that is not an
					// ISEffectiveRole throws InvalidCastException.
					object rvalue = new EffectiveRole((AlraLios.Enterprise.Internal.ISEffectiveRole)m_Impl.Current); 
					GC.KeepAlive(m_Impl); 
					return rvalue; 
				}
			}
		}

	}
}
