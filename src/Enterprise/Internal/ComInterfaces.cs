/*
 * Declares the managed shapes of the session layer's native objects: a session manager that logs
 * on and returns sessions, per-user settings, logon details, language lists and error details.
 * Nothing here has a body. The wrappers hold references typed as these interfaces and call only
 * the members listed, and the coclass interfaces derive from them.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.InteropServices;

	// Native interfaces of the session layer that the wrappers call; members as the wrappers use them.
	public interface ISSessionMgr
	{
		/// <summary>
		/// Each Logon variant returns a session object; the Ex forms take the same inputs plus a
		/// logon-information object of the type CreateLogonInfo returns.
		/// </summary>
		ISEnterpriseSession Logon(string UserName, string Password, string CMSName, string Authentication);
		ISEnterpriseSession LogonWithToken(string token);
		/// <summary>
		/// Write-only: there is no getter, so a value set here cannot be read back through this
		/// interface.
		/// </summary>
		string SOCKSURI { set; }
		ISStringEnum InstalledAuthProgIds { get; }
		string NameFromProgId(string progid);
		ISEnterpriseSession GetSession(string serializedEnterpriseSession);
		ISTrustedPrincipal CreateTrustedPrincipal(string Name, string CMSName);
		ISEnterpriseSession LogonTrustedPrincipal(ISTrustedPrincipal TrustedPrincipal);
		ISEnterpriseSession LogonEx(string UserName, string Password, string CMSName, string Authentication, ISEnterpriseLogonInformation logonInfo);
		ISEnterpriseSession LogonWithTokenEx(string token, ISEnterpriseLogonInformation logonInfo);
		ISEnterpriseLogonInformation CreateLogonInfo();
		ISLanguageMgr LanguageMgr { get; }
		ISEnterpriseSession LogonToCMSWithToken(string aPSName, string token);
		ISEnterpriseSession LogonToCMSWithTokenEx(string aPSName, string token, ISEnterpriseLogonInformation logonInfo);
		string UnpackString(string bstrInputStr);
	}

	public interface ISUserInfo
	{
		/// <summary>
		/// Profile values can be reached through this string indexer and also through the
		/// get_/set_ProfileString method pair.
		/// </summary>
		string this[string name] { get; set; }
		string get_ProfileString(string propertyName);
		void set_ProfileString(string propertyName, string theValue);
		AlraLios.Enterprise.CeLocale Locale { get; set; }
		AlraLios.Enterprise.CeTimeZone TimeZone { get; set; }
		AlraLios.Enterprise.CeLocale PreferredViewingLocale { get; set; }
		void RemovePreferredViewingLocale();
		string UserName { get; }
		string UserDesc { get; }
		int UserId { get; }
		string AuthenMethod { get; }
		int PasswordExpiry { get; }
		/// <summary>
		/// Takes the old password along with the new one, and there is no matching getter.
		/// </summary>
		void set_Password(string oldPassword, string theValue);
		int get_PersonalObjectId(string kind);
		string UserCUID { get; }
	}

	public interface ISTrustedPrincipal
	{
		string Name { get; }
		string CMSName { get; }
	}

	public interface ISSystemInfoProperty
	{
		object Value { get; }
		string Name { get; }
	}

	public interface ISLanguageMgr
	{
		ISLsids InstalledLanguages { get; }
		ISLsids SupportedLanguages { get; }
	}

	public interface ISEnterpriseLogonInformation
	{
		string ReportedIP { get; set; }
		string ReportedHostname { get; set; }
		string ResolvedIP { get; set; }
		string ResolvedHostname { get; set; }
		string ClientType { get; set; }
	}

	public interface ISExtendedErrorInfo
	{
		string InterfaceGUID { get; }
		string Source { get; }
		ISErrorStringsEnum ErrorStringsEnum { get; }
		string MsgString { get; }
		CeSupplErrDiscr Discriminant { get; }
		/// <summary>
		/// This is typed as object, as are the batch lists below, so callers have to cast the value
		/// to whatever the native side returns.
		/// </summary>
		object SupplErrInfo { get; }
	}

	public interface ISExtBatchErrInfo
	{
		object FailedItems { get; }
		object FailureCodes { get; }
		object UntriedItems { get; }
	}

	/// <summary>
	/// These four declare no members, so a reference of one of these types exposes nothing without
	/// a cast.
	/// </summary>
	public interface ISFileEntry {}
	public interface ISFileRepository {}
	public interface ISRoleInfo {}
	public interface ISSecurityItem {}
}
