/*
 * Wraps a native extended-error object and exposes its interface GUID, source and message strings,
 * a discriminant, a supplemental value and an error-strings collection, all read-only. Each getter
 * refuses to run after Dispose, reads one value from m_Impl under GC.KeepAlive, and wraps any
 * returned collection in its own public wrapper. ExtendedErrorHelper.GetEnterpriseError builds
 * instances of this class, and the caller owns the result and should dispose it.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4A381B15-BA6C-4dc6-A6DE-FFE26022EABE")]
	public partial class ExtendedErrorInfo: MarshalByRefObject, IDisposable, ISExtendedErrorInfo
	{
		/// <summary>
		/// Cleared by Dispose; each getter throws ObjectDisposedException once it is null.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISExtendedErrorInfo m_Impl;
		/// <summary>
		/// Each call makes a new wrapper that the caller must dispose.
		/// </summary>
		internal ISExtendedErrorInfo Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				// Balances the AddRef from GetIUnknownForObject.
				Marshal.Release(iUnknown);

				ISExtendedErrorInfo o = new ExtendedErrorInfo((AlraLios.Enterprise.Internal.ISExtendedErrorInfo)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.ExtendedErrorInfo COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.ExtendedErrorInfo)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISExtendedErrorInfo COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		/// <summary>
		/// ExtendedErrorHelper.GetEnterpriseError uses this overload, so the wrapper takes
		/// ownership of the returned reference without adding another.
		/// </summary>
		internal ExtendedErrorInfo(AlraLios.Enterprise.Internal.ISExtendedErrorInfo impl)
		{
			this.m_Impl = impl;
		}
		
		/// <summary>
		/// impl must be an ExtendedErrorInfo wrapper, otherwise the cast throws; the new wrapper
		/// holds its own proxy reference.
		/// </summary>
		public ExtendedErrorInfo(ISExtendedErrorInfo impl)
		{
			AlraLios.Enterprise.Internal.ISExtendedErrorInfo source = ((ExtendedErrorInfo)impl).COM_INTERFACE;
			IntPtr iUnknown = Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISExtendedErrorInfo)(Marshal.IsComObject(source) ? Marshal.GetTypedObjectForIUnknown(iUnknown, source.GetType()) : source);
			Marshal.Release(iUnknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~ExtendedErrorInfo()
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
				// Only runtime callable wrappers are released; a managed implementation is just
				// dereferenced.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}				
		
		public string InterfaceGUID
		{

			get
			{
				string pbstrInterfaceGUID;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pbstrInterfaceGUID = m_Impl.InterfaceGUID;
				}
				finally
				{
					// Runs even if the native getter throws, so the exception propagates with the
					// inner object still reachable.
					GC.KeepAlive(m_Impl);
				}

				return pbstrInterfaceGUID;
			}
		}
		public string Source
		{

			get
			{
				string pbstrSource;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pbstrSource = m_Impl.Source;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pbstrSource;
			}
		}
		public AlraLios.Enterprise.ErrorStrings ErrorStringsEnum
		{

			get
			{
				AlraLios.Enterprise.Internal.ISErrorStringsEnum pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pVal = m_Impl.ErrorStringsEnum;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				// A null collection stays null rather than becoming an empty wrapper.
				if (pVal == null) return null;
				// The new ErrorStrings wrapper owns the returned reference, so each read yields a
				// separate object to dispose.
				return new ErrorStrings(pVal);
			}
		}
		public string MsgString
		{

			get
			{
				string pbstrMsgStr;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pbstrMsgStr = m_Impl.MsgString;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pbstrMsgStr;
			}
		}
		public AlraLios.Enterprise.CeSupplErrDiscr Discriminant
		{

			get
			{
				AlraLios.Enterprise.CeSupplErrDiscr pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					// Enum-to-enum cast with no range check: a value with no named CeSupplErrDiscr
					// member passes through as its number.
					pVal = (AlraLios.Enterprise.CeSupplErrDiscr)m_Impl.Discriminant;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pVal;
			}
		}

		/// <summary>
		/// Passed through unconverted; no wrapping is applied even if it holds a native object.
		/// </summary>
		public object SupplErrInfo
		{

			get
			{
				object pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pVal = m_Impl.SupplErrInfo;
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
