/*
 * Wraps one effective-role COM object and exposes its ID, Title and IsInherited flag as read-only
 * values. EffectiveRoles builds these wrappers from its indexer and enumerator, giving each one
 * ownership of the object it wraps. The public constructor takes a separate reference from another
 * wrapper. Every read checks for disposal and keeps m_Impl reachable until the COM call returns.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class EffectiveRole: MarshalByRefObject, IDisposable, ISEffectiveRole
	{
		/// <summary>
		/// Cleared by Dispose; getters test it and throw ObjectDisposedException when it is null.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEffectiveRole m_Impl;

		internal ISEffectiveRole Interface
		{
			get
			{
				// The IUnknown taken here is released at once, leaving the new EffectiveRole only
				// the reference held through obj.
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				return new EffectiveRole((AlraLios.Enterprise.Internal.ISEffectiveRole)obj);
			}
		}

		/// <summary>
		/// Takes ownership of impl as it is, with no extra reference added.
		/// </summary>
		internal EffectiveRole (AlraLios.Enterprise.Internal.ISEffectiveRole impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.EffectiveRole COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.EffectiveRole)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISEffectiveRole COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		public EffectiveRole (ISEffectiveRole impl)
		{
			// Throws InvalidCastException for any ISEffectiveRole other than this wrapper class,
			// and NullReferenceException for null.
			AlraLios.Enterprise.Internal.ISEffectiveRole source = ((AlraLios.Enterprise.EffectiveRole)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISEffectiveRole)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~EffectiveRole(){Dispose();}
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// ReleaseComObject runs once per wrapper; a second Dispose sees null and does
				// nothing.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		public  int ID
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// KeepAlive below keeps this wrapper alive past the call, so the finalizer cannot
				// release the object mid-read.
				int rvalue = m_Impl.ID;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  bool IsInherited
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool rvalue = m_Impl.IsInherited;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
		public  string  Title
		{
			get
			{
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string rvalue = m_Impl.Title;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
	}
}
