namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Internal;

	public partial class DesktopPluginSecurity: MarshalByRefObject, IDisposable, ISDesktopPluginSecurity
	{
		private AlraLios.Enterprise.Internal.ISDesktopPluginSecurity m_Impl;

		/// <summary>
		/// Separate wrapper so the copy can be disposed without affecting this instance.
		/// </summary>
		internal ISDesktopPluginSecurity Interface
		{
			get
			{
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, this.m_Impl.GetType()) : this.m_Impl);
				// Drops the reference added by GetIUnknownForObject.
				System.Runtime.InteropServices.Marshal.Release(p);
				return new DesktopPluginSecurity((AlraLios.Enterprise.Internal.ISDesktopPluginSecurity)obj);
			}
		}

		internal DesktopPluginSecurity (AlraLios.Enterprise.Internal.ISDesktopPluginSecurity impl)
		{
			m_Impl = impl;
		}

		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.DesktopPluginSecurity COM_CLASS
		{
			get	
			{
				return((AlraLios.Enterprise.Internal.DesktopPluginSecurity)m_Impl);
			}
		}
		// This member doesn't have a namespace scoped public wrapper but we need it public

		public AlraLios.Enterprise.Internal.ISDesktopPluginSecurity COM_INTERFACE
		{
			get	
			{
				return(m_Impl);
			}
		}
		/// <summary>
		/// Accepts only another DesktopPluginSecurity and takes its own reference to its COM object.
		/// </summary>
		public DesktopPluginSecurity (ISDesktopPluginSecurity impl)
		{
			AlraLios.Enterprise.Internal.ISDesktopPluginSecurity source = ((AlraLios.Enterprise.DesktopPluginSecurity)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISDesktopPluginSecurity)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		~DesktopPluginSecurity(){Dispose();}
		public virtual void Dispose()
		{
			// Guard keeps the reference from being released twice.
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Add a right to the list of rights in the security
		/// </summary>
		/// <param name="role">Role this right is mapped to</param>
		/// <param name="iD">(in) Short ID for the right.</param>
		/// <param name="description">(in) String description of the right.</param>
		/// <param name="owner">((in) Default = <b>false</b>) Indicates if the right implies ownership of an object.</param>
		public void AddRight ( CeRole role,  short iD,  string description,  bool owner)
		{
			// Throws ObjectDisposedException rather than calling into a released COM object.
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.AddRight( (AlraLios.Enterprise.Internal.CeRole)role,
				 iD,
				 description,
				 owner);
			GC.KeepAlive(m_Impl);
		}
		/// <summary>
		/// Add a right to the list of rights in the security
		/// </summary>
		/// <param name="role">Role this right is mapped to</param>
		/// <param name="iD">Short ID for the right.</param>
		/// <param name="description">String description of the right.</param>
		public void AddRight ( CeRole role,  short iD,  string description)
		{
			// Same as the four-argument overload with owner passed as false.
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.AddRight( (AlraLios.Enterprise.Internal.CeRole)role,
				 iD,
				 description,
				 false);
			GC.KeepAlive(m_Impl);
		}
		/// <summary>
		/// The AddLimit method enables an application to register a new limit with the application’s security plugin.
		/// </summary>
		/// <param name="iD">Short ID for the limit.</param>
		/// <param name="description">String description of the limit.</param>
		/// <param name="useMaxValue">((in) Default = <b>false</b>) If <b>true</b>, this limit is defined as the least restrictive limit instead of the most restrictive limit.</param>
		public void AddLimit ( short iD,  string description,  bool useMaxValue)
		{
			// Every registration goes through the live COM object; a disposed wrapper throws
			// first.
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.AddLimit( iD,
				 description,
				 useMaxValue);
			GC.KeepAlive(m_Impl);
		}
		/// <summary>
		/// The AddLimit method enables an application to register a new limit with the application’s security plugin.
		/// </summary>
		/// <param name="iD">Short ID for the limit.</param>
		/// <param name="description">String description of the limit.</param>
		public void AddLimit ( short iD,  string description)
		{
			// Same as the three-argument overload with useMaxValue passed as false.
			if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
			m_Impl.AddLimit( iD,
				 description,
				 false);
			GC.KeepAlive(m_Impl);
		}
	}
}
