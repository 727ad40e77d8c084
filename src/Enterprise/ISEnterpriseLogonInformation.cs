/*
 * Declares five read-write string properties holding a client's reported and resolved IP, hostname
 * and client type.
 */
using System.Resources;

namespace AlraLios.Enterprise
{
	public interface ISEnterpriseLogonInformation
	{
        string ReportedIP{set;get;}
        string ReportedHostname{set;get;}
        string ResolvedIP{set;get;}
        string ResolvedHostname{set;get;}
        string ClientType{set;get;}
	}
}
