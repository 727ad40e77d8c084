/*
 * Wraps one explicit-right COM object and exposes its ID, Owner, RightScope and ObjectType as
 * read-only values, plus a Granted flag that can be read and written. Setting Granted writes
 * straight through to the COM object. Each access checks for disposal and keeps m_Impl reachable
 * until the call returns. Copies made through Interface or the public constructor hold their own
 * reference, and Dispose, also run by the finalizer, releases the object once.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class ExplicitRight: MarshalByRefObject, IDisposable, ISExplicitRight
	{
		/// <summary>
		/// Cleared by Dispose; each getter and the Granted setter test it and throw
		/// ObjectDisposedException.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExplicitRight m_Impl;

		internal ISExplicitRight Interface
		{
			get
			{
				// The temporary IUnknown reference is released right away, leaving the new
				// ExplicitRight only the reference held through obj.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new ExplicitRight((AlraLios.Enterprise.Internal.ISExplicitRight)obj);
			}
		}

		/// <summary>
		/// Takes over impl without adding a reference; this wrapper's Dispose releases it.
		/// </summary>
		internal ExplicitRight (AlraLios.Enterprise.Internal.ISExplicitRight impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ExplicitRight COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.ExplicitRight)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISExplicitRight COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		/// <summary>
		/// Only accepts another ExplicitRight; any other implementation of the interface fails the
		/// cast, and the new wrapper takes its own COM reference, so disposing either leaves the
		/// other usable.
		/// </summary>
		public ExplicitRight (ISExplicitRight impl)
		{
			// A null impl passes the cast and then throws NullReferenceException on COM_INTERFACE.
			AlraLios.Enterprise.Internal.ISExplicitRight source = ((AlraLios.Enterprise.ExplicitRight)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitRight)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~ExplicitRight(){Dispose();}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Managed implementations are not released, only dropped; setting m_Impl to null
				// makes Dispose idempotent.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		public  bool Granted
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool rvalue = m_Impl.Granted;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
			set
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// The new value goes directly to the COM object, so other wrappers over the same
				// object see it.
				m_Impl.Granted = value;
				GC.KeepAlive(m_Impl);
			}
		}
		public  int ID
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// KeepAlive after the read stops the finalizer from releasing the object while the
				// COM call is running.
				int rvalue = m_Impl.ID;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  bool Owner
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool rvalue = m_Impl.Owner;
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
