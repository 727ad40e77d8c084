/*
 * Wraps a native name/value pair as a disposable object with two read-only properties, Name and
 * Value. Both getters throw ObjectDisposedException once Dispose has cleared m_Impl, forward one
 * read, and keep the inner object reachable with GC.KeepAlive until it returns. Dispose releases
 * the inner runtime callable wrapper when it is a COM object, and the finalizer repeats that as a
 * fallback.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("96F8F1E8-C3AA-43aa-B3AB-66F107947504")]
	public partial class SystemInfoProperty: MarshalByRefObject, IDisposable, ISSystemInfoProperty
	{
		/// <summary>
		/// Null after Dispose; the getters test this before every read.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISSystemInfoProperty m_Impl;
		/// <summary>
		/// Returns a separate wrapper over the same native object, which the caller disposes on its
		/// own.
		/// </summary>
		internal ISSystemInfoProperty Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(iUnknown);

				ISSystemInfoProperty o = new SystemInfoProperty((AlraLios.Enterprise.Internal.ISSystemInfoProperty)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.SystemInfoProperty COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.SystemInfoProperty)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISSystemInfoProperty COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		internal SystemInfoProperty(AlraLios.Enterprise.Internal.ISSystemInfoProperty impl)
		{
			this.m_Impl = impl;
		}
		
		public SystemInfoProperty(ISSystemInfoProperty impl)
		{
			// Throws InvalidCastException unless impl is a SystemInfoProperty wrapper, since only
			// that class exposes COM_INTERFACE here.
			AlraLios.Enterprise.Internal.ISSystemInfoProperty source = ((SystemInfoProperty)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISSystemInfoProperty)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			// Balances the AddRef from GetIUnknownForObject.
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~SystemInfoProperty()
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
				// ReleaseComObject is applied only to runtime callable wrappers; managed objects
				// are just dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			GC.SuppressFinalize(this);
		}				
		
		public object Value
		{

			get
			{
				object pValue;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					// Returned as an untyped object with no conversion, so its runtime type
					// depends entirely on the inner implementation.
					pValue = m_Impl.Value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return pValue;
			}
		}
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
	}
}
