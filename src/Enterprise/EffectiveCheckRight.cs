/*
 * Wraps one effective-right COM object and exposes its description, ID and the Owner, Granted and
 * Inherited flags as read-only values. EffectiveRights builds these wrappers from its indexer and
 * its enumerator, handing each one ownership of the object it wraps. The public constructor copies
 * another wrapper by taking a separate reference. Each getter checks for disposal, forwards the
 * read to m_Impl and keeps it reachable until the call returns. Dispose, which the finalizer also
 * runs, releases the COM object at most once.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class EffectiveCheckRight: MarshalByRefObject, IDisposable, ISEffectiveRight
	{
		/// <summary>
		/// Set to null by Dispose; every getter tests it before touching the object.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEffectiveRight m_Impl;

		internal ISEffectiveRight Interface
		{
			get
			{
				// Release undoes the AddRef from GetIUnknownForObject, leaving the new wrapper the
				// reference obtained through GetTypedObjectForIUnknown; non-COM implementations
				// pass through unchanged and are shared.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new EffectiveCheckRight((AlraLios.Enterprise.Internal.ISEffectiveRight)obj);
			}
		}

		/// <summary>
		/// Adopts impl without an extra reference, so the caller hands ownership to this wrapper's
		/// Dispose.
		/// </summary>
		internal EffectiveCheckRight (AlraLios.Enterprise.Internal.ISEffectiveRight impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.EffectiveCheckRight COM_CLASS
		{
			get	
			{
				// Throws InvalidCastException when m_Impl is not the concrete COM class, and
				// returns null after disposal.
				return((AlraLios.Enterprise.Internal.EffectiveCheckRight)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISEffectiveRight COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		/// <summary>
		/// Accepts only the concrete EffectiveCheckRight and takes its own reference to its COM object.
		/// </summary>
		public EffectiveCheckRight (ISEffectiveRight impl)
		{
			// A null impl survives the cast but throws NullReferenceException on the COM_INTERFACE
			// access.
			AlraLios.Enterprise.Internal.ISEffectiveRight source = ((AlraLios.Enterprise.EffectiveCheckRight)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEffectiveRight)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~EffectiveCheckRight(){Dispose();}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// The null check makes repeated Dispose calls harmless, and managed
				// implementations are simply dropped.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		public  string  Description
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string rvalue = m_Impl.Description;
				GC.KeepAlive(m_Impl);
				return rvalue;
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
		public  bool Granted
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// The disposal check must come before the read; after Dispose, m_Impl is null and
				// the read would throw NullReferenceException instead.
				bool rvalue = m_Impl.Granted;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  bool Inherited
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool rvalue = m_Impl.Inherited;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
	}
}
