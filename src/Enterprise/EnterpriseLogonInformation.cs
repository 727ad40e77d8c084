/*
 * Wraps a native logon-information object behind the public ISEnterpriseLogonInformation interface
 * and forwards five read-write string properties: reported and resolved addresses, reported and
 * resolved host names, and a client type. Every property accessor first checks that the wrapped
 * reference is still set, throwing ObjectDisposedException after Dispose. It then forwards to
 * m_Impl and calls GC.KeepAlive in a finally block. Dispose releases the runtime callable wrapper
 * when the inner object is a COM object and clears the field, and the finalizer calls Dispose as a
 * fallback. SessionMgr creates these through CreateLogonInfo and passes their COM_CLASS to its Ex
 * logon calls.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("33F28D23-2018-405b-A283-773239435803")]
	public partial class EnterpriseLogonInformation: MarshalByRefObject, IDisposable, ISEnterpriseLogonInformation
	{
		/// <summary>
		/// The only state; it is null after Dispose, which is what the accessors' disposed checks
		/// test.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation m_Impl;
		/// <summary>
		/// Returns a fresh wrapper over the same native object; the caller owns it and disposes it
		/// separately from this one.
		/// </summary>
		internal ISEnterpriseLogonInformation Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				// Undoes the AddRef performed by GetIUnknownForObject; without it the native
				// object would never drop to zero references.
				Marshal.Release(iUnknown);

				ISEnterpriseLogonInformation o = new EnterpriseLogonInformation((AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation)transparentProxy);
				return o;
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException if m_Impl is some other implementation of the
		/// interface, and yields null after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Internal.EnterpriseLogonInformation COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.EnterpriseLogonInformation)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		/// <summary>
		/// Adopts impl directly without adding a reference, so this wrapper's Dispose releases the
		/// reference the caller handed over.
		/// </summary>
		internal EnterpriseLogonInformation(AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation impl)
		{
			this.m_Impl = impl;
		}
		
		/// <summary>
		/// impl must be this wrapper type; the new instance holds, and on Dispose releases, its own
		/// reference to the same native object.
		/// </summary>
		public EnterpriseLogonInformation(ISEnterpriseLogonInformation impl)
		{
			AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation source = ((EnterpriseLogonInformation)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~EnterpriseLogonInformation()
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
				// ReleaseComObject applies only to runtime callable wrappers; a managed
				// implementation is simply dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// Stops the finalizer from running Dispose again after an explicit call; a second
			// Dispose only reaches this line.
			GC.SuppressFinalize(this);
		}				
		
		public string ReportedIP
		{

			get
			{
				string strIpAddress;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					strIpAddress = m_Impl.ReportedIP;
				}
				finally
				{
					// Keeps the inner object reachable until the native call has returned, so the
					// finalizer cannot release it mid-call.
					GC.KeepAlive(m_Impl);
				}

				return strIpAddress;
			}
			set
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					// Null and empty strings are forwarded unchecked to the inner object.
					m_Impl.ReportedIP = value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

			}
		}
		public string ReportedHostname
		{

			get
			{
				string hostname;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					hostname = m_Impl.ReportedHostname;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return hostname;
			}
			set
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					m_Impl.ReportedHostname = value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

			}
		}
		public string ResolvedIP
		{

			get
			{
				string strIpAddress;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					strIpAddress = m_Impl.ResolvedIP;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return strIpAddress;
			}
			set
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					m_Impl.ResolvedIP = value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

			}
		}
		public string ResolvedHostname
		{

			get
			{
				string hostname;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					hostname = m_Impl.ResolvedHostname;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return hostname;
			}
			set
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					m_Impl.ResolvedHostname = value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

			}
		}
		public string ClientType
		{

			get
			{
				string strClientType;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					strClientType = m_Impl.ClientType;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				return strClientType;
			}
			set
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					m_Impl.ClientType = value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

			}
		}
	}
}
