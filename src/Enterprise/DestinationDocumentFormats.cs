/*
 * Wraps a COM collection of destination document formats and turns each
 * ISDestinationDocumentFormat it yields into a DestinationDocumentFormat wrapper. Lookup by index,
 * Add and enumeration each hand out a new wrapper that owns its own reference. Delete works the
 * other way and unwraps a wrapper back to its COM interface before forwarding the call. The
 * indexer, Add, Delete, Cleanup and Count throw ObjectDisposedException once Dispose has cleared
 * m_Impl.
 */
using System;

namespace AlraLios.Enterprise
{
	public partial class DestinationDocumentFormats : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable
	{
		private ISDestinationDocumentFormats m_Impl;
		internal ISDestinationDocumentFormats Interface
		{
			get
			{
				var unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object ret = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, typeof(ISDestinationDocumentFormats));
				System.Runtime.InteropServices.Marshal.Release(unknown);
				return (ISDestinationDocumentFormats)ret;
			}
		}
		internal DestinationDocumentFormats(ISDestinationDocumentFormats impl)
		{
			m_Impl = impl;
		}
		~DestinationDocumentFormats()
		{
			Dispose();
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Wraps the COM-marshaled enumerator so each item it yields comes out as a
			// DestinationDocumentFormat rather than as a raw interface.
			var ret = new DestinationDocumentFormatsEnum(m_Impl.GetEnumerator());
			System.GC.KeepAlive(m_Impl);
			return ret;
		}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public DestinationDocumentFormat this[object index]
		{
			get
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				ISDestinationDocumentFormat ret = m_Impl[index];
				System.GC.KeepAlive(m_Impl);
				// A null result from the COM side is returned as null rather than as a wrapper
				// around nothing, so callers must check for null before using it.
				if (ret == null)
					return null;
				return new DestinationDocumentFormat(ret);
			}
		}

		public DestinationDocumentFormat Add(System.String docCUID)
		{
			if (object.ReferenceEquals(m_Impl, null))
			{
				throw new System.ObjectDisposedException(this.GetType().ToString());
			}
			// docCUID crosses as a BSTR. Any interface that comes back is wrapped in a new
			// DestinationDocumentFormat, which releases it through Dispose.
			var ret = m_Impl.Add(docCUID);
			System.GC.KeepAlive(m_Impl);
			if (ret == null)
				return null;
			return new DestinationDocumentFormat(ret);
		}

		public void Delete(object itemToDelete)
		{
			if (object.ReferenceEquals(m_Impl, null))
			{
				throw new System.ObjectDisposedException(this.GetType().ToString());
			}
			// The COM side receives a VARIANT, so a wrapper is passed as its underlying interface
			// through Interface. Any other value is passed unchanged.
			if (itemToDelete is DestinationDocumentFormat)
				m_Impl.Delete(((DestinationDocumentFormat)itemToDelete).Interface);
			else
				m_Impl.Delete(itemToDelete);
			System.GC.KeepAlive(m_Impl);
		}

		public Boolean Cleanup
		{
			get
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				var ret = m_Impl.Cleanup;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
			set
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				m_Impl.Cleanup = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public Int32 Count
		{
			get
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				var ret = m_Impl.Count;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}


		/// <summary>
		/// Adapts the COM enumerator: MoveNext and Reset forward directly, and each read of Current
		/// builds a new DestinationDocumentFormat, so reading Current twice gives two separate
		/// wrappers over the same item.
		/// </summary>
		private class DestinationDocumentFormatsEnum : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator m_Impl;
			internal DestinationDocumentFormatsEnum(System.Collections.IEnumerator e)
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
			public object Current
			{
				get
				{
					// The cast throws InvalidCastException if the enumerator yields anything that
					// is not an ISDestinationDocumentFormat.
					Object ret = new DestinationDocumentFormat((ISDestinationDocumentFormat)m_Impl.Current);
					System.GC.KeepAlive(m_Impl);
					return ret;
				}
			}
		}

	}
}
