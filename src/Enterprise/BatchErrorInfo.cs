namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("22FA079A-D1F2-42aa-9E13-557F245E9C3D")]
	public partial class BatchErrorInfo: MarshalByRefObject, IDisposable, ISExtBatchErrInfo
	{
		private AlraLios.Enterprise.Internal.ISExtBatchErrInfo m_Impl;
		/// <summary>
		/// Produces an independently releasable wrapper over the same native batch error object.
		/// </summary>
		internal ISExtBatchErrInfo Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(iUnknown);

				ISExtBatchErrInfo o = new BatchErrorInfo((AlraLios.Enterprise.Internal.ISExtBatchErrInfo)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.BatchErrorInfo COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.BatchErrorInfo)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISExtBatchErrInfo COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		internal BatchErrorInfo(AlraLios.Enterprise.Internal.ISExtBatchErrInfo impl)
		{
			this.m_Impl = impl;
		}
		
		/// <summary>
		/// impl must be a BatchErrorInfo wrapper; the new wrapper holds its own
		/// reference to the same native object.
		/// </summary>
		public BatchErrorInfo(ISExtBatchErrInfo impl)
		{
			AlraLios.Enterprise.Internal.ISExtBatchErrInfo source = ((BatchErrorInfo)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISExtBatchErrInfo)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~BatchErrorInfo()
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
		/// The three item properties return untyped native values unchanged; callers must cast
		/// them.
		/// </summary>
		public object FailedItems
		{

			get
			{
				object pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pVal = m_Impl.FailedItems;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pVal;
			}
		}
		public object FailureCodes
		{

			get
			{
				object pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pVal = m_Impl.FailureCodes;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pVal;
			}

		}
		public object UntriedItems
		{

			get
			{
				object pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pVal = m_Impl.UntriedItems;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pVal;
			}
		}
	}
}
