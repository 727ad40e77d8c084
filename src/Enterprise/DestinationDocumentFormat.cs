/*
 * Wraps a COM-backed ISDestinationDocumentFormat so managed callers can read and write its two
 * string properties, Format and DocumentKind, and can release the COM object when they choose. The
 * wrapper keeps the interface in m_Impl. Every property accessor first checks that m_Impl is still
 * set, throwing ObjectDisposedException if it is not, and then forwards the call. Dispose, called
 * directly or from the finalizer, releases the runtime-callable wrapper and clears the field, so
 * any later property access throws.
 */
using System;

namespace AlraLios.Enterprise
{
	public partial class DestinationDocumentFormat : System.MarshalByRefObject, System.IDisposable
	{
		private ISDestinationDocumentFormat m_Impl;
		/// <summary>
		/// Returns a new typed reference by passing m_Impl through its IUnknown pointer. The
		/// temporary IUnknown reference is released straight away so the reference count stays
		/// balanced. DestinationDocumentFormats.Delete uses this to pass the raw interface across.
		/// </summary>
		internal ISDestinationDocumentFormat Interface
		{
			get
			{
				var unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object ret = System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, typeof(ISDestinationDocumentFormat));
				System.Runtime.InteropServices.Marshal.Release(unknown);
				return (ISDestinationDocumentFormat)ret;
			}
		}
		internal DestinationDocumentFormat(ISDestinationDocumentFormat impl)
		{
			m_Impl = impl;
		}
		~DestinationDocumentFormat()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Only a real COM wrapper is released here; a managed implementation of the
				// interface is just dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		public System.String Format
		{
			get
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				var ret = m_Impl.Format;
				// Keeps the object in m_Impl reachable until the COM call above has returned.
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
			set
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				m_Impl.Format = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

		public System.String DocumentKind
		{
			get
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				var ret = m_Impl.DocumentKind;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
			set
			{
				if (object.ReferenceEquals(m_Impl, null))
				{
					throw new System.ObjectDisposedException(this.GetType().ToString());
				}
				m_Impl.DocumentKind = value;
				System.GC.KeepAlive(m_Impl);
			}
		}

	}
}
