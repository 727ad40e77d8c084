// Stand-in for the enterprise platform's OCCA manager (the managed service-factory layer that
// 001 EnterpriseSession.GetService falls back to): a security session built from a session's
// server, URI and token, and factories that make a service object for it from the stand-in server.
namespace BusinessObjects.Enterprise.Security.Internal
{
	public interface ISecuritySession
	{
		string Token { get; }
	}

	public class SecuritySession : ISecuritySession
	{
		readonly string m_token;
		public SecuritySession(string apsName, string sessionUri, string token, string clusterName)
		{
			AlraLios.Stubs.Enterprise.EnterpriseServer.Instance.CheckServer(apsName);
			m_token = token;
		}
		public string Token { get { return m_token; } }
	}
}

namespace BusinessObjects.Enterprise.OccaManager.Internal
{
	using BusinessObjects.Enterprise.Security.Internal;

	public interface IOccaFactory
	{
		object MakeOcca(string uri, ISecuritySession session);
	}

	public interface IOCCAMgr
	{
		IOccaFactory getOCCAFactory(string serviceName);
	}

	public class OCCAMgrFactory : IOCCAMgr, IOccaFactory
	{
		string m_service;
		public static IOCCAMgr OCCAMgr { get { return new OCCAMgrFactory(); } }

		public IOccaFactory getOCCAFactory(string serviceName)
		{
			return new OCCAMgrFactory { m_service = serviceName };
		}

		/// <summary>Logs on with the session's token and hands back the named service of that session.</summary>
		public object MakeOcca(string uri, ISecuritySession session)
		{
			AlraLios.Stubs.Enterprise.SessionStandIn s = new AlraLios.Stubs.Enterprise.SessionStandIn(AlraLios.Stubs.Enterprise.EnterpriseServer.Instance.LogonWithToken(session.Token));
			return s[null, m_service];
		}
	}
}
