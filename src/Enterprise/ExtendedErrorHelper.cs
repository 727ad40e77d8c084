namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1AC2F3BC-4528-49ab-B23A-5379CB0DC4A3")]
	public partial class ExtendedErrorHelper: MarshalByRefObject, IDisposable, ISExtendedErrorHelper
	{
		private AlraLios.Enterprise.Internal.ISExtendedErrorHelper m_Impl;
		/// <summary>
		/// Returns a wrapper owning its own proxy reference to the helper's native object.
		/// </summary>
		internal ISExtendedErrorHelper Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(iUnknown);

				ISExtendedErrorHelper o = new ExtendedErrorHelper((AlraLios.Enterprise.Internal.ISExtendedErrorHelper)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.ExtendedErrorHelper COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.ExtendedErrorHelper)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISExtendedErrorHelper COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		internal ExtendedErrorHelper(AlraLios.Enterprise.Internal.ISExtendedErrorHelper impl)
		{
			this.m_Impl = impl;
		}
		
		/// <summary>
		/// impl must be an ExtendedErrorHelper wrapper, otherwise the cast throws.
		/// </summary>
		public ExtendedErrorHelper(ISExtendedErrorHelper impl)
		{
			AlraLios.Enterprise.Internal.ISExtendedErrorHelper source = ((ExtendedErrorHelper)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISExtendedErrorHelper)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~ExtendedErrorHelper()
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
		/// Returns null when the native helper reports no error info; the caller owns the returned
		/// wrapper.
		/// </summary>
		public AlraLios.Enterprise.ExtendedErrorInfo GetEnterpriseError()
		{

			AlraLios.Enterprise.Internal.ISExtendedErrorInfo ppInfo;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				ppInfo = m_Impl.GetEnterpriseError();
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (ppInfo == null) return null;
			return new ExtendedErrorInfo(ppInfo);
		}
	}
}
