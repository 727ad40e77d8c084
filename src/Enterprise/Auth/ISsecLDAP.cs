/*
 * Declares the contract for a directory-service configuration object. Its read-write properties
 * cover connection, certificate, search-schema, group-mapping and single sign-on settings, its
 * methods return localized strings and file collections, and three secret values can only be set.
 * Implementations hold this state; the interface itself sets no call order or validation.
 */
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// ISsecLDAP
	/// </summary>
	public interface ISsecLDAP
	{
		  #region Properties
		  bool ImportUsers
		  {
				get;
				set;
		  }
		  bool CreateNamedUsers
		  {
				get;
				set;
		  }
		  /// <summary>
		  /// CeAuthType, CeAuthStrength, CeSSOVendor and CeSSOAccessMode resolve here to the enums
		  /// in AlraLios.Enterprise.Auth, not to the same-named ones in the Internal namespace.
		  /// They are separate types, so moving a value between them needs an explicit cast, which
		  /// maps members by their underlying number.
		  /// </summary>
		  CeAuthType AuthType
		  {
				get;
				set;
		  }
		  string CertificateDBPath
		  {
				get;
				set;
		  }
		  string KeyDBPath
		  {
				get;
				set;
		  }
		  string KeyDBPwd
		  {
				get;
				set;
		  }
		  string ClientCertificateNickName
		  {
				get;
				set;
		  }
		  CeAuthStrength ServerAuthStrength
		  {
				get;
				set;
		  }
		  int Availability
		  {
				get;
				set;
		  }
		  string HostAndPort
		  {
				get;
				set;
		  }
		  string BaseDN
		  {
				get;
				set;
		  }
		  string MappedGroups
		  {
				get;
				set;
		  }
		  string ReferralDN
		  {
				get;
				set;
		  }
		  string ServerAdminDN
		  {
				get;
				set;
		  }
		  int MaxReferralHops
		  {
				get;
				set;
		  }
		  string UserObjectClass
		  {
				get;
				set;
		  }
		  string StaticGroupObjectClass
		  {
				get;
				set;
		  }
		  string DynamicGroupObjectClass
		  {
				get;
				set;
		  }
		  string GroupMemberAttribute
		  {
				get;
				set;
		  }
		  string GroupMemberUrlAttribute
		  {
				get;
				set;
		  }
		  string DefaultUserSearchAttribute
		  {
				get;
				set;
		  }
		  string DefaultGroupSearchAttribute
		  {
				get;
				set;
		  }
		  string UserDescriptionAttribute
		  {
				get;
				set;
		  }
		  string GroupDescriptionAttribute
		  {
				get;
				set;
		  }
		  string ObjectClassAttribute
		  {
				get;
				set;
		  }
		  int MaxEntriesPerOrQuery
		  {
				get;
				set;
		  }
		  bool AliasAutoAdd
		  {
				get;
				set;
		  }
		  bool SSOEnabled
		  {
				get;
				set;
		  }
		  CeSSOVendor SSOVendor
		  {
				get;
				set;
		  }
		  string SSOServersPorts
		  {
				get;
				set;
		  }
		  string SSOAgent
		  {
				get;
				set;
		  }
		  CeSSOAccessMode SSOAccessMode
		  {
				get;
				set;
		  }
		  string UserNameAttribute
		  {
				get;
				set;
		  }
		  string UserFullNameAttribute
		  {
				get;
				set;
		  }
		  string UserEmailAttribute
		  {
				get;
				set;
		  }
		  bool AttributeBindingEnabled
		  {
				get;
				set;
		  }
		  int AttributeBindingPriority
		  {
				get;
				set;
		  }
		  #endregion

		  #region Methods
		  /// <summary>
		  /// nDeltaFlags is a plain int, so any bit combination compiles; nothing in the interface
		  /// limits which flags are accepted.
		  /// </summary>
		  string GetDeltaEx(int nDeltaFlags);
		  string GetMLTitle (int lLocaleVal);
		  string GetMLTitleEx (int lLocaleVal, bool bFallBack);
		  string GetMLDescription (int lLocaleVal);
		  string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		  Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
		  Files GetSourceFiles(CeLocaleOptions locOptions);
		  #endregion

		  #region Write Only Properties
		  /// <summary>
		  /// These three properties have setters only, so code holding an ISsecLDAP can assign the
		  /// secrets but never read them back through this interface.
		  /// </summary>
		  string ServerAdminPwd
		  {
				set;
		  }
		  string ReferralPwd
		  {
				set;
		  }
		  string SSOSharedSecret
		  {
				set;
		  }
		  #endregion
	 }
}
