/*
 * Wraps one security-item COM object in a disposable managed class that exposes ObjectID, RightID
 * and Kind as read-only values. Each wrapper holds its object in m_Impl. The internal constructor
 * adopts an object as it is, while Interface and the public constructor take a further reference
 * for the new wrapper. Each read checks for disposal, forwards to m_Impl and keeps it reachable
 * until the call returns.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class BatchSecurityItem: MarshalByRefObject, IDisposable, ISBatchSecurityItem
	{
		/// <summary>
		/// Null once Dispose has run; every property read tests this first and throws
		/// ObjectDisposedException.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISBatchSecurityItem m_Impl;

		internal ISBatchSecurityItem Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference to p and the Release below removes it, so
				// the returned wrapper keeps only the reference held through obj; a managed
				// implementation is shared directly.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new BatchSecurityItem((AlraLios.Enterprise.Internal.ISBatchSecurityItem)obj);
			}
		}

		/// <summary>
		/// Takes over impl without adding a reference, so this wrapper's Dispose is what releases
		/// it.
		/// </summary>
		internal BatchSecurityItem (AlraLios.Enterprise.Internal.ISBatchSecurityItem impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.BatchSecurityItem COM_CLASS
		{
			get	
			{
				// The cast throws InvalidCastException if m_Impl is some other implementation, and
				// yields null after Dispose.
				return((AlraLios.Enterprise.Internal.BatchSecurityItem)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISBatchSecurityItem COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		/// <summary>
		/// Takes its own COM reference to the object of another BatchSecurityItem; each wrapper is
		/// disposed separately.
		/// </summary>
		public BatchSecurityItem (ISBatchSecurityItem impl)
		{
			// A null impl passes the cast and then throws NullReferenceException when
			// COM_INTERFACE is read.
			AlraLios.Enterprise.Internal.ISBatchSecurityItem src = ((AlraLios.Enterprise.BatchSecurityItem) impl).COM_INTERFACE;
			IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
			m_Impl = (AlraLios.Enterprise.Internal.ISBatchSecurityItem)(System.Runtime.InteropServices.Marshal.IsComObject(src) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p,
				src.GetType()) : src);
			System.Runtime.InteropServices.Marshal.Release(p);
		}

		~BatchSecurityItem(){Dispose();}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// ReleaseComObject runs only for COM objects; nulling m_Impl makes a second call,
				// for example from the finalizer, do nothing.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		public  int ObjectID
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int rvalue = m_Impl.ObjectID;
				// Reading the field here keeps this wrapper reachable past the COM call, so its
				// finalizer cannot release the object while the call is still running.
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  int RightID
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int rvalue = m_Impl.RightID;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  string  Kind
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string rvalue = m_Impl.Kind;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
	}
}
