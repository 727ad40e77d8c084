/*
 * Wraps one explicit-limit COM object and exposes its ID, RightScope and ObjectType as read-only
 * values, plus a Value that can be read and written. Writes to Value go straight to the COM
 * object, with no caching in the wrapper. Each access checks for disposal and keeps m_Impl
 * reachable until the COM call returns. Dispose, which the finalizer also runs, releases the
 * object at most once.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class ExplicitLimit: MarshalByRefObject, IDisposable, ISExplicitLimit
	{
		/// <summary>
		/// Null after Dispose; every member that reaches the COM object checks it first.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitLimit m_Impl;

		internal ISExplicitLimit Interface
		{
			get
			{
				// The AddRef from GetIUnknownForObject is undone by Release, so the returned
				// ExplicitLimit keeps only the reference held through obj.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new ExplicitLimit((AlraLios.Enterprise.Internal.ISExplicitLimit)obj);
			}
		}

		/// <summary>
		/// Ownership of impl moves to this wrapper without adding a reference.
		/// </summary>
		internal ExplicitLimit (AlraLios.Enterprise.Internal.ISExplicitLimit impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ExplicitLimit COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.ExplicitLimit)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISExplicitLimit COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		/// <summary>
		/// Casts to the concrete wrapper and takes its own COM reference; a foreign implementation
		/// throws InvalidCastException.
		/// </summary>
		public ExplicitLimit (ISExplicitLimit impl)
		{
			AlraLios.Enterprise.Internal.ISExplicitLimit other = ((AlraLios.Enterprise.ExplicitLimit) impl).COM_INTERFACE;
			IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(other);
			object obj = (System.Runtime.InteropServices.Marshal.IsComObject(other) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p,
				other.GetType()) : other);
			// The temporary IUnknown is released before m_Impl is assigned; obj already holds the
			// lasting reference, so the order does not matter.
			System.Runtime.InteropServices.Marshal.Release(p);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitLimit)obj;
		}

		~ExplicitLimit(){Dispose();}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// A second Dispose finds m_Impl null and skips the release.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		public  int Value
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int rvalue = m_Impl.Value;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
			set
			{
				// The setter checks for disposal too, so writing to a disposed limit throws
				// ObjectDisposedException.
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.Value = value;
				GC.KeepAlive(m_Impl);
			}
		}
		public  int ID
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int rvalue = m_Impl.ID;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  string  RightScope
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string rvalue = m_Impl.RightScope;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  string  ObjectType
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string rvalue = m_Impl.ObjectType;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
	}
}
