/*
 * Gives each native class a managed interface that inherits exactly one native interface and adds
 * nothing, so the wrappers' COM_CLASS getters can return a type named after the class. A cast from
 * the native interface to one of these succeeds only when the runtime object also implements it. A
 * second namespace adds empty markers for a few native classes.
 */
namespace AlraLios.Enterprise.Internal
{
	// Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
	public interface BatchErrorInfo : ISExtBatchErrInfo {}
	public interface EnterpriseLogonInformation : ISEnterpriseLogonInformation {}
	public interface EnterpriseSession : ISEnterpriseSession {}
	public interface ErrorStrings : ISErrorStringsEnum {}
	public interface ExtendedErrorHelper : ISExtendedErrorHelper {}
	public interface ExtendedErrorInfo : ISExtendedErrorInfo {}
	public interface FileEntries : ISFileEntries {}
	public interface FileEntry : ISFileEntry {}
	public interface FileRepository : ISFileRepository {}
	public interface FileRepositoryObject : ISFileRepositoryObject {}
	public interface LanguageMgr : ISLanguageMgr {}
	public interface LogonTokenMgr : ISLogonTokenMgr {}
	public interface Lsids : ISLsids {}
	public interface Principal : ISPrincipal {}
	public interface Principal2 : ISPrincipal2 {}
	public interface Principals : ISPrincipals {}
	public interface Principals2 : ISPrincipals2 {}
	/// <summary>
	/// Names need not match the base interface: Rights2 derives from ISRightsAdmin2, and Strings,
	/// below, derives from ISStringEnum.
	/// </summary>
	public interface Rights2 : ISRightsAdmin2 {}
	public interface RoleInfo : ISRoleInfo {}
	public interface RoleInfos : ISRoleInfos {}
	public interface ScriptingHelper : ISScriptingHelper {}
	public interface SecurityItem : ISSecurityItem {}
	public interface SecurityItems : ISSecurityItems {}
	public interface ServiceAdmin : ISServiceAdmin {}
	public interface SessionMgr : ISSessionMgr {}
	public interface StreamingUploadSupport : ISStreamingUploadSupport {}
	public interface Strings : ISStringEnum {}
	public interface SystemInfoProperties : ISSystemInfoProperties {}
	public interface SystemInfoProperty : ISSystemInfoProperty {}
	public interface TrustedPrincipal : ISTrustedPrincipal {}
	public interface UserInfo : ISUserInfo {}
}

namespace AlraLios.Enterprise
{
	// Markers of the native classes that the ComImport declarations stand for.
	public interface BatchErrorInfoCoclass {}
	/// <summary>
	/// These markers, like the one above, declare no members, so they serve only as type names.
	/// </summary>
	public interface ExtendedErrorHelperCoclass {}
	public interface ExtendedErrorInfoCoclass {}
	public interface SessionMgrCoclass {}
}
