/*
 * Wraps a COM collection of effective rights and adds lookup by a five-part key, a Count and
 * enumeration. Lookups and enumeration wrap each item in a new EffectiveCheckRight that owns it.
 * The nested enumerator adapts the collection's own enumerator so that Current yields those
 * wrappers. Disposal, the finalizer and the reference handling in Interface and the public
 * constructor follow the same pattern as the single-item wrappers.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class EffectiveRights: MarshalByRefObject, IDisposable, IEnumerable, ISEffectiveRights
	{
		/// <summary>
		/// Null after Dispose; the indexer and Count check it before use.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEffectiveRights m_Impl;

		internal ISEffectiveRights Interface
		{
			get
			{
				// The AddRef from GetIUnknownForObject is balanced by Release, so the returned
				// collection wrapper holds only its own reference.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new EffectiveRights((AlraLios.Enterprise.Internal.ISEffectiveRights)obj);
			}
		}

		/// <summary>
		/// Adopts impl without adding a reference; this wrapper's Dispose releases it.
		/// </summary>
		internal EffectiveRights (AlraLios.Enterprise.Internal.ISEffectiveRights impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.EffectiveRights COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.EffectiveRights)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISEffectiveRights COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		public EffectiveRights (ISEffectiveRights impl)
		{
			// The cast accepts only an EffectiveRights; other implementations throw
			// InvalidCastException.
			AlraLios.Enterprise.Internal.ISEffectiveRights source = ((AlraLios.Enterprise.EffectiveRights)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEffectiveRights)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~EffectiveRights(){Dispose();}

		public IEnumerator GetEnumerator()
		{
			// The collection's own enumerator is wrapped so that items come out as
			// EffectiveCheckRight rather than as the raw interface.
			IEnumerator rvalue= new EffectiveRights.EffectiveRightsEnum(m_Impl.GetEnumerator());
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
		public  EffectiveCheckRight this[int iD, string kind, bool owner, string scope, string applicableType]
		{
			get
			{
				AlraLios.Enterprise.Internal.ISEffectiveRight rvalue;
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// All five key parts are passed through unchanged, and a null result is returned
				// as null.
				rvalue = m_Impl[iD, kind, owner, scope, applicableType];
				GC.KeepAlive(m_Impl);
				if (rvalue == null) return null;return new EffectiveCheckRight((AlraLios.Enterprise.Internal.ISEffectiveRight) rvalue);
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
		/// Adapts the inner enumerator without owning it; MoveNext and Reset forward directly.
		/// </summary>
		private class EffectiveRightsEnum : IEnumerator
		{
			private IEnumerator m_Impl;	
			internal EffectiveRightsEnum(IEnumerator e)
			{
				m_Impl = e;
			}

			public bool MoveNext()
			{
				// The inner enumerator decides when the sequence ends; the adapter adds no bounds
				// of its own.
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
					// Builds a new wrapper on every read of Current; an item that is not an
					// ISEffectiveRight throws InvalidCastException.
					object rvalue = new EffectiveCheckRight((AlraLios.Enterprise.Internal.ISEffectiveRight)m_Impl.Current); 
					GC.KeepAlive(m_Impl); 
					return rvalue; 
				}
			}
		}

	}
}
