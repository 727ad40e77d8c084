using System;
using System.Resources;

namespace AlraLios.Enterprise
{
	public interface ISSessionMgr
	{
		/// <summary>
		/// The authentication argument names the sign-on method to use, and cMSName picks the
		/// server that takes the logon.
		/// </summary>
		AlraLios.Enterprise.EnterpriseSession Logon(	string userName, 
																string password, 
																string cMSName, 
																string authentication);

		/// <summary>
		/// The token comes from a logon token manager; a token capped on logons counts each call
		/// here as one use.
		/// </summary>
		AlraLios.Enterprise.EnterpriseSession LogonWithToken(	string token);

		string NameFromProgId(	string progid);
		
		/// <summary>
		/// Rebuilds a session from the string that EnterpriseSession.SerializedSession returns, so
		/// the two must stay in step.
		/// </summary>
		AlraLios.Enterprise.EnterpriseSession GetSession(string serializedEnterpriseSession);

		/// <summary>
		/// Write-only: there is no getter, so callers cannot read back the address they set.
		/// </summary>
		string SOCKSURI
		{
			set;
		}

		AlraLios.Enterprise.Strings InstalledAuthProgIds
		{
			get;
		}

		AlraLios.Enterprise.LanguageMgr LanguageMgr
		{
			get;
		}
		
		/// <summary>
		/// A trusted principal carries only a name and a server name, no password; the logon that
		/// takes it relies on the server trusting the caller.
		/// </summary>
		TrustedPrincipal CreateTrustedPrincipal(	string name, string cMSName);
		
		EnterpriseSession LogonTrustedPrincipal(	TrustedPrincipal trustedPrincipal);



       /// <summary>
       /// Same as Logon, but also passes the client details from CreateLogonInfo for the framework
       /// to record.
       /// </summary>
       AlraLios.Enterprise.EnterpriseSession LogonEx(	string userName, 
													            string password, 
													            string cMSName, 
													            string authentication,
                               AlraLios.Enterprise.EnterpriseLogonInformation logonInfo);

       /// <summary>
       /// Logon with a token previously obtained via LogonTokenMgr.CreateLogonTokenEx() or via SessionMgr.LogonWithToken()
       /// </summary>
       /// <param name="token">String token</param>
       /// <param name="logonInfo">Extended Information to be logged by the framework</param>
       /// <returns>An EnterpriseSession for the user corresponding to the given token</returns>
       AlraLios.Enterprise.EnterpriseSession LogonWithTokenEx(string token, EnterpriseLogonInformation logonInfo);


       /// <summary>
       /// Create an LogonInfo object to be used with Logon calls to track the users
       /// IP and Hostname.
       /// </summary>
       /// <returns>LogonInfo Object</returns>
       EnterpriseLogonInformation CreateLogonInfo();
       /// <summary>
       /// Logs on to the server named by aPSName, rather than the one the token itself names.
       /// </summary>
       EnterpriseSession LogonToCMSWithToken( string aPSName,  string token);
       EnterpriseSession LogonToCMSWithTokenEx( string aPSName,  string token, EnterpriseLogonInformation logonInfo);

		 string UnpackString(string bstrInputStr);

    }
}
