namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("840626E1-E595-4b91-A318-0543462189AD")]
	public partial class Lsids: MarshalByRefObject, IDisposable, System.Collections.IEnumerable, ISLsids
	{
		private AlraLios.Enterprise.Internal.ISLsids m_Impl;
		internal ISLsids Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(iUnknown);

				ISLsids o = new Lsids((AlraLios.Enterprise.Internal.ISLsids)transparentProxy);
				return o;
			}
		}
		public AlraLios.Enterprise.Internal.Lsids COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.Lsids)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISLsids COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		/// <summary>
		/// Takes ownership of impl; Dispose releases it with ReleaseComObject.
		/// </summary>
		internal Lsids(AlraLios.Enterprise.Internal.ISLsids impl)
		{
			this.m_Impl = impl;
		}
		
		public Lsids(ISLsids impl)
		{
			AlraLios.Enterprise.Internal.ISLsids source = ((Lsids)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISLsids)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~Lsids()
		{
			Dispose();
		}
		
		public System.Collections.IEnumerator GetEnumerator()
		{

			System.Collections.IEnumerator pRetVal;
			
			// This call is made without a disposal check, so after Dispose it throws
			// NullReferenceException. KeepAlive covers only the return, not the enumeration that
			// follows.
			pRetVal = m_Impl.GetEnumerator();
			try
			{

				return pRetVal;
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}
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
		/// The index is passed straight to the native collection; GetSupportedLanguages uses values
		/// from 1 through Count.
		/// </summary>
		public int this[object index]
		{

			get
			{
							
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				// Has no try/finally KeepAlive, unlike the other members.
				return m_Impl[index];
			}
		}
		public int Count
		{

			get
			{
				int pVal;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pVal = m_Impl.Count;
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
