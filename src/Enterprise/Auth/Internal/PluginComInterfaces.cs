/*
 * Declares ISsecLDAP, the interface that the secLDAP coclass extends. It is a long run of settings
 * typed as strings, ints, bools and Ce enums, followed by parameterized getters that take locale
 * integers, a locale string or CeLocaleOptions. Most settings have both a getter and a setter.
 */
namespace AlraLios.Enterprise.Auth.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISsecLDAP
	{
		// Members the wrappers call that the type library import left out.
		bool AliasAutoAdd { get; set; }
		bool AttributeBindingEnabled { get; set; }
		int AttributeBindingPriority { get; set; }
		AlraLios.Enterprise.Auth.Internal.CeAuthType AuthType { get; set; }
		int Availability { get; set; }
		string BaseDN { get; set; }
		string CertificateDBPath { get; set; }
		string ClientCertificateNickName { get; set; }
		bool CreateNamedUsers { get; set; }
		string DefaultGroupSearchAttribute { get; set; }
		string DefaultUserSearchAttribute { get; set; }
		string DynamicGroupObjectClass { get; set; }
		string GroupDescriptionAttribute { get; set; }
		string GroupMemberAttribute { get; set; }
		string GroupMemberUrlAttribute { get; set; }
		string HostAndPort { get; set; }
		bool ImportUsers { get; set; }
		string KeyDBPath { get; set; }
		string KeyDBPwd { get; set; }
		string MappedGroups { get; set; }
		int MaxEntriesPerOrQuery { get; set; }
		int MaxReferralHops { get; set; }
		string ObjectClassAttribute { get; set; }
		string ReferralDN { get; set; }
		/// <summary>
		/// ReferralPwd, ServerAdminPwd and SSOSharedSecret have only a setter, so a wrapper can
		/// write these strings but cannot read them back through this interface.
		/// </summary>
		string ReferralPwd { set; }
		string ServerAdminDN { get; set; }
		string ServerAdminPwd { set; }
		AlraLios.Enterprise.Auth.Internal.CeAuthStrength ServerAuthStrength { get; set; }
		AlraLios.Enterprise.Auth.Internal.CeSSOAccessMode SSOAccessMode { get; set; }
		string SSOAgent { get; set; }
		bool SSOEnabled { get; set; }
		string SSOServersPorts { get; set; }
		string SSOSharedSecret { set; }
		AlraLios.Enterprise.Auth.Internal.CeSSOVendor SSOVendor { get; set; }
		string StaticGroupObjectClass { get; set; }
		string UserDescriptionAttribute { get; set; }
		string UserEmailAttribute { get; set; }
		string UserFullNameAttribute { get; set; }
		string UserNameAttribute { get; set; }
		string UserObjectClass { get; set; }
		// Members the wrappers call that the type library import left out.
		string get_DeltaEx(int nDeltaFlags);
		AlraLios.Enterprise.Internal.ISFiles get_FilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions);
		string get_MLDescription(int lLocaleVal);
		/// <summary>
		/// Each Ex form adds a bFallBack flag to the same locale integer as its plain counterpart;
		/// this declaration does not fix what the flag changes.
		/// </summary>
		string get_MLDescriptionEx(int lLocaleVal, bool bFallBack);
		string get_MLTitle(int lLocaleVal);
		string get_MLTitleEx(int lLocaleVal, bool bFallBack);
		AlraLios.Enterprise.Internal.ISFiles get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions);
	}
}
