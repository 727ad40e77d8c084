namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("A290FF43-6AAE-4c52-8EEB-629FBAD6F90E")]
	public partial class TrustedPrincipal: MarshalByRefObject, IDisposable, ISTrustedPrincipal
	{
		private AlraLios.Enterprise.Internal.ISTrustedPrincipal m_Impl;
		/// <summary>
		/// Same proxy-wrapping pattern as the other wrappers: the result owns its own proxy
		/// reference.
		/// </summary>
		internal ISTrustedPrincipal Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(iUnknown);

				ISTrustedPrincipal o = new TrustedPrincipal((AlraLios.Enterprise.Internal.ISTrustedPrincipal)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.TrustedPrincipal COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.TrustedPrincipal)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISTrustedPrincipal COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		internal TrustedPrincipal(AlraLios.Enterprise.Internal.ISTrustedPrincipal impl)
		{
			this.m_Impl = impl;
		}
		
		/// <summary>
		/// impl must be a TrustedPrincipal wrapper, otherwise the cast throws; the new wrapper
		/// holds its own reference to the same native object.
		/// </summary>
		public TrustedPrincipal(ISTrustedPrincipal impl)
		{
			AlraLios.Enterprise.Internal.ISTrustedPrincipal source = ((TrustedPrincipal)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISTrustedPrincipal)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~TrustedPrincipal()
		{
			Dispose();
		}
		
		///<summary>
		///		Toprovide explicit deterministic finalization mechanism to estabilish tight control
		///		over resource acquisition and release. See .Net framework as reference.		
		///</summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}				
		
		/// <summary>
		/// Both getters throw ObjectDisposedException after Dispose, even though the values are
		/// plain strings.
		/// </summary>
		public string Name
		{

			get
			{
				string pName;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pName = m_Impl.Name;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pName;
			}
		}
		public string CMSName
		{

			get
			{
				string pName;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pName = m_Impl.CMSName;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pName;
			}
		}
	}
}
