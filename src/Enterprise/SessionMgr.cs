/*
 * Wraps the native session manager, the entry point that turns credentials, tokens, serialized
 * sessions or trusted principals into EnterpriseSession wrappers. Each forwarding method and
 * accessor checks that m_Impl is still set, throwing ObjectDisposedException after Dispose. It
 * then forwards the call and holds the inner object with GC.KeepAlive until the call returns.
 * Objects the native side returns are wrapped in new public wrappers, with null passed through as
 * null, and each wrapper owns its reference and needs its own Dispose. The Ex variants and
 * LogonTrustedPrincipal take wrappers produced by CreateLogonInfo and CreateTrustedPrincipal and
 * hand their COM_CLASS to the native call.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;

	using AlraLios.Enterprise.Internal;
	/// <summary>
	/// SessionMgr class
	/// 
	/// <p>
	/// SessionMgr is the main authentication interface.
	/// </p>
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("8B6985FE-C195-44a6-A337-C92A57B82F67")]
	public partial class SessionMgr: MarshalByRefObject, IDisposable, ISSessionMgr
	{
		/// <summary>
		/// Set by one of the three constructors and cleared by Dispose; null marks the wrapper as
		/// disposed.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISSessionMgr m_Impl;
		/// <summary>
		/// Builds a second wrapper over the same native object for internal callers; the returned
		/// wrapper is disposed independently.
		/// </summary>
		internal ISSessionMgr Interface
		{
			get
			{
				IntPtr iUnknown = Marshal.GetIUnknownForObject(this.m_Impl);
				object transparentProxy = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(iUnknown, this.m_Impl.GetType()) : this.m_Impl);
				// Balances the AddRef taken by GetIUnknownForObject.
				Marshal.Release(iUnknown);

				ISSessionMgr o = new SessionMgr((AlraLios.Enterprise.Internal.ISSessionMgr)transparentProxy);
				return o;
			}
		}
		/// <summary>
		/// Throws InvalidCastException when m_Impl is not the internal SessionMgr class, and
		/// returns null after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Internal.SessionMgr COM_CLASS
		{
			get
			{
				return ((AlraLios.Enterprise.Internal.SessionMgr)(this.m_Impl));
			}
		}

		public AlraLios.Enterprise.Internal.ISSessionMgr COM_INTERFACE
		{
			get
			{
				return (this.m_Impl);
			}
		}
			
		/// <summary>
		/// Creates the native session manager; on this machine that is the stand-in enterprise
		/// server's session manager (stubs/Enterprise).
		/// </summary>
		public SessionMgr()
		{
			// This wrapper owns the created object; Dispose releases it only if it is a COM
			// object.
			this.m_Impl = new AlraLios.Stubs.Enterprise.SessionMgrStandIn();
		}

		/// <summary>
		/// Adopts impl without adding a reference, so this wrapper's Dispose gives up the reference
		/// the caller handed over.
		/// </summary>
		internal SessionMgr(AlraLios.Enterprise.Internal.ISSessionMgr impl)
		{
			this.m_Impl = impl;
		}
		
		/// <summary>
		/// impl must be a SessionMgr wrapper; any other implementation of the interface throws
		/// InvalidCastException. The new wrapper holds its own reference to the same native object, so
		/// disposing either one leaves the other usable.
		/// </summary>
		public SessionMgr(ISSessionMgr impl)
		{
			AlraLios.Enterprise.Internal.ISSessionMgr source = ((SessionMgr)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISSessionMgr)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}

		/// <summary>
		/// In case Dispose() is not called or is not concluded before an instance
		/// is destructed. Generally neither necessary nor sufficient. Making sure
		/// so by *calling* a method upon m_Impl would only complicate things.
		/// </summary>
		~SessionMgr()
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
				// Only runtime callable wrappers need ReleaseComObject; a managed implementation
				// is just dropped.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// Skips the finalizer once disposed; repeated Dispose calls reach only this line.
			GC.SuppressFinalize(this);
		}				
		
		public EnterpriseSession Logon(string userName, string password, string cMSName, string authentication)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				// Credentials pass through unchanged; no null or empty check happens on this side.
				pSessionResult = m_Impl.Logon(userName, password, cMSName, authentication);
			}
			finally
			{
				// Runs even when the native logon throws, keeping the inner object reachable until
				// the call has finished.
				GC.KeepAlive(m_Impl);
			}

			// A null result from the native side is returned as null instead of an empty wrapper.
			if (pSessionResult == null) return null;
			// The caller owns the new session wrapper and should dispose it.
			return new EnterpriseSession(pSessionResult);
		}
		public EnterpriseSession LogonWithToken(string token)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.LogonWithToken(token);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}
		public string NameFromProgId(string progid)
		{

			string pName;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());

			try
			{
				pName = m_Impl.NameFromProgId(progid);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			return pName;
		}
		/// <summary>
		/// Passes the serialized string through unvalidated and wraps the session the native side
		/// returns, or returns null.
		/// </summary>
		public EnterpriseSession GetSession(string serializedEnterpriseSession)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.GetSession(serializedEnterpriseSession);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}
		/// <summary>
		/// Wraps the returned principal so it can later be passed to LogonTrustedPrincipal; the
		/// caller owns and should dispose it.
		/// </summary>
		public AlraLios.Enterprise.TrustedPrincipal CreateTrustedPrincipal(string name,
			string cMSName)
		{

			AlraLios.Enterprise.Internal.ISTrustedPrincipal pTrustedPrincipal;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pTrustedPrincipal = m_Impl.CreateTrustedPrincipal(name, cMSName);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pTrustedPrincipal == null) return null;
			return new TrustedPrincipal(pTrustedPrincipal);
		}

		/// <summary>
		/// trustedPrincipal must be non-null and wrap the internal TrustedPrincipal class.
		/// Otherwise its COM_CLASS cast throws InvalidCastException, and a null argument throws
		/// NullReferenceException before the native call.
		/// </summary>
		public EnterpriseSession LogonTrustedPrincipal(AlraLios.Enterprise.TrustedPrincipal trustedPrincipal)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.LogonTrustedPrincipal(trustedPrincipal.COM_CLASS);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}
		/// <summary>
		/// logonInfo must wrap the internal EnterpriseLogonInformation class, or COM_CLASS throws
		/// InvalidCastException; a null logonInfo throws NullReferenceException.
		/// </summary>
		public EnterpriseSession LogonEx(string userName,
			string password,
			string cMSName,
			string authentication,
			AlraLios.Enterprise.EnterpriseLogonInformation logonInfo)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.LogonEx(userName, password, cMSName, authentication, logonInfo.COM_CLASS);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}

		/// <summary>
		/// The same logonInfo requirements as LogonEx apply here.
		/// </summary>
		public EnterpriseSession LogonWithTokenEx(string token,
			AlraLios.Enterprise.EnterpriseLogonInformation logonInfo)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.LogonWithTokenEx(token, logonInfo.COM_CLASS);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}

		/// <summary>
		/// Returns a new logon-information wrapper to fill in and pass to LogonEx, LogonWithTokenEx
		/// or LogonToCMSWithTokenEx.
		/// </summary>
		public EnterpriseLogonInformation CreateLogonInfo()
		{

			AlraLios.Enterprise.Internal.ISEnterpriseLogonInformation pLogonInfo;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pLogonInfo = m_Impl.CreateLogonInfo();
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pLogonInfo == null) return null;
			return new EnterpriseLogonInformation(pLogonInfo);
		}
		public EnterpriseSession LogonToCMSWithToken(string aPSName, string token)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.LogonToCMSWithToken(aPSName, token);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}

		public EnterpriseSession LogonToCMSWithTokenEx(string aPSName, string token, 
			EnterpriseLogonInformation logonInfo)
		{

			AlraLios.Enterprise.Internal.ISEnterpriseSession pSessionResult;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pSessionResult = m_Impl.LogonToCMSWithTokenEx(aPSName, token, logonInfo.COM_CLASS);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			if (pSessionResult == null) return null;
			return new EnterpriseSession(pSessionResult);
		}
		/// <summary>
		/// Returns whatever string the native side produces from the input; this wrapper applies no
		/// transformation.
		/// </summary>
		public string UnpackString(string bstrInputStr)
		{

			string pbstrOutputStr;
			
			if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			try
			{

				pbstrOutputStr = m_Impl.UnpackString(bstrInputStr);
			}
			finally
			{
				GC.KeepAlive(m_Impl);
			}

			return pbstrOutputStr;
		}
		/// <summary>
		/// Write-only: there is no getter, so the current value cannot be read back through this
		/// wrapper.
		/// </summary>
		public string SOCKSURI
		{

			set
			{
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					m_Impl.SOCKSURI = value;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

			}
		}
		/// <summary>
		/// Each read creates a new Strings wrapper that the caller should dispose; null passes
		/// through as null.
		/// </summary>
		public AlraLios.Enterprise.Strings InstalledAuthProgIds
		{

			get
			{
				AlraLios.Enterprise.Internal.ISStringEnum pList;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pList = m_Impl.InstalledAuthProgIds;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				if (pList == null) return null;
				return new Strings(pList);
			}
		}
		public AlraLios.Enterprise.LanguageMgr LanguageMgr
		{

			get
			{
				AlraLios.Enterprise.Internal.ISLanguageMgr pLanguageMgr;
				
				if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				try
				{

					pLanguageMgr = m_Impl.LanguageMgr;
				}
				finally
				{
					GC.KeepAlive(m_Impl);
				}

				if (pLanguageMgr == null) return null;
				// The internal constructor is chosen because pLanguageMgr is typed as the internal
				// interface, so this wrapper adopts the reference without another IUnknown round
				// trip.
				return new LanguageMgr(pLanguageMgr);
			}
		}
	}
}
