/*
 * Declares the contract of a session: Logoff, locale and time-zone settings, and read-only access
 * to cluster, server, user, plugin and token-manager objects. Services are fetched by server and
 * service name, and service names by server name plus a CeServiceType filter. The session can also
 * be read back as a serialized string and a URI.
 */
using System;
using System.Resources;

namespace AlraLios.Enterprise
{
	public interface ISEnterpriseSession
	{
		void Logoff();


		bool IsServerLogonSession();

		/// <summary>
		/// Locale and TimeZone are the only settable members; every other property is read-only.
		/// </summary>
		AlraLios.Enterprise.CeLocale Locale 
		{
			set; 
			get; 
		}
		
		AlraLios.Enterprise.CeTimeZone TimeZone 
		{
			set; 
			get; 
		}
		
		string APSName
		{
			get; 
		}
		
		string ClusterName
		{
			get; 
		}
		
		AlraLios.Enterprise.Strings ClusterMembers
		{
			get; 
		}

		AlraLios.Enterprise.LogonTokenMgr LogonTokenMgr
		{
			get;
		}

		AlraLios.Enterprise.UserInfo UserInfo
		{
			get; 
		}

		AlraLios.Enterprise.PluginManager PluginManager
		{
			get; 
		}

		AlraLios.Enterprise.EnterpriseService GetService(	string serverName, 
																	string serviceName);

		AlraLios.Enterprise.SystemInfoProperties SystemInfoProperties
		{
			get; 
		}

		AlraLios.Enterprise.Strings ServerNames
		{
			get; 
		}

		AlraLios.Enterprise.Strings GetServiceNames(	string serverName, 
															AlraLios.Enterprise.CeServiceType type);

		string SessionCUID
		{
			get; 
		}
		
		int TimeOffSet
		{
			get;
		}

		AlraLios.Enterprise.CeAPSVersion APSVersion
		{
			get; 
		}

		AlraLios.Enterprise.CeEnterpriseVersion EnterpriseVersion
		{
			get;
		}

		string CMSName
		{
			get;
		}

		string SerializedSession
		{
			get;
		}

		string SessionURI
		{
			get;
		}

		CeLocale EffectivePreferredViewingLocale
		{
			get;
		}

		string GetTrustedToken(object inputStrings, string timeStamp);
	}
}
