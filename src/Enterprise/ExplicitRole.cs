namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class ExplicitRole: MarshalByRefObject, IDisposable, ISExplicitRole
	{
		private AlraLios.Enterprise.Internal.ISExplicitRole m_Impl;

		/// <summary>
		/// Produces an independent wrapper so the caller's Dispose does not affect this instance.
		/// </summary>
		internal ISExplicitRole Interface
		{
			get
			{
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				// Drops the extra reference added when the IUnknown pointer was obtained.
				System.Runtime.InteropServices.Marshal.Release(p);
				return new ExplicitRole((AlraLios.Enterprise.Internal.ISExplicitRole)obj);
			}
		}

		internal ExplicitRole (AlraLios.Enterprise.Internal.ISExplicitRole impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ExplicitRole COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.ExplicitRole)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISExplicitRole COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		/// <summary>
		/// Takes its own COM reference to the object of another ExplicitRole; each is disposed separately.
		/// </summary>
		public ExplicitRole (ISExplicitRole impl)
		{
			AlraLios.Enterprise.Internal.ISExplicitRole source = ((AlraLios.Enterprise.ExplicitRole)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISExplicitRole)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~ExplicitRole(){Dispose();}
		public virtual void Dispose()
		{
			// Guard lets Dispose run from both the caller and the finalizer without releasing
			// twice.
			if (m_Impl != null)
			{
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
				int rvalue = m_Impl.ID;
				GC.KeepAlive(m_Impl);
				return rvalue;
			}
		}
	}
}
