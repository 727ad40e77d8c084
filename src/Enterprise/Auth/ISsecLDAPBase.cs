/*
 * Gives .NET code a typed view of an existing COM object's LDAP and single sign-on settings. The
 * runtime turns each property get or set into a call on that object, either through its vtable
 * slot or through IDispatch by dispatch ID. Strings cross as BSTRs. Several password and secret
 * values can only be written, never read back through this interface.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Auth
{
	/// <summary>
	/// The Guid must equal the COM interface's IID, or casting a COM object to this interface
	/// throws InvalidCastException. FDual with FDispatchable means the object accepts both vtable
	/// calls and IDispatch::Invoke. For vtable calls the declaration order below fixes the slot
	/// order, so reordering, inserting or removing members sends calls to the wrong native method.
	/// </summary>
	[ComImport, Guid("D77D60D8-3AB2-45B1-816E-32A55F5FD532"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISsecLDAPBase
	{
		/// <summary>
		/// This property has a setter only, so the value goes out as a BSTR but managed code cannot
		/// read it back. ReferralPwd and SSOSharedSecret work the same way.
		/// </summary>
		[DispId(100)] string ServerAdminPwd { [DispId(100)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(102)] string ReferralPwd { [DispId(102)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		/// <summary>
		/// In a COM interface, bool marshals as VARIANT_BOOL by default, so true crosses as -1 and
		/// false as 0.
		/// </summary>
		[DispId(103)] bool ImportUsers { [DispId(103)] get; [DispId(103)] [param: In] set; }
		[DispId(104)] bool CreateNamedUsers { [DispId(104)] get; [DispId(104)] [param: In] set; }
		/// <summary>
		/// Enum-typed properties cross as their underlying integer, so the managed enum values must
		/// match the numbers the COM object expects.
		/// </summary>
		[DispId(105)] CeAuthType AuthType { [DispId(105)] get; [DispId(105)] [param: In] set; }
		/// <summary>
		/// The getter and setter share one DispId. IDispatch tells property get from property put
		/// by the invoke flags, not by the ID.
		/// </summary>
		[DispId(106)] string CertificateDBPath { [DispId(106)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(106)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(107)] string KeyDBPath { [DispId(107)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(107)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		/// <summary>
		/// Unlike the admin and referral passwords, this one has a getter and can be read back as a
		/// BSTR.
		/// </summary>
		[DispId(108)] string KeyDBPwd { [DispId(108)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(108)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(109)] string ClientCertificateNickName { [DispId(109)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(109)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(110)] CeAuthStrength ServerAuthStrength { [DispId(110)] get; [DispId(110)] [param: In] set; }
		/// <summary>
		/// A plain int crosses as a 32-bit integer with no conversion. No range is checked on the
		/// managed side, so any out-of-range value reaches the COM object unchanged.
		/// </summary>
		[DispId(111)] int Availability { [DispId(111)] get; [DispId(111)] [param: In] set; }
		[DispId(112)] string HostAndPort { [DispId(112)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(112)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(113)] string BaseDN { [DispId(113)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(113)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(114)] string MappedGroups { [DispId(114)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(114)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(115)] string ReferralDN { [DispId(115)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(115)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(116)] string ServerAdminDN { [DispId(116)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(116)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(117)] int MaxReferralHops { [DispId(117)] get; [DispId(117)] [param: In] set; }
		[DispId(118)] string UserObjectClass { [DispId(118)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(118)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(119)] string StaticGroupObjectClass { [DispId(119)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(119)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(120)] string DynamicGroupObjectClass { [DispId(120)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(120)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(121)] string GroupMemberAttribute { [DispId(121)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(121)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(122)] string GroupMemberUrlAttribute { [DispId(122)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(122)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(123)] string DefaultUserSearchAttribute { [DispId(123)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(123)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(124)] string DefaultGroupSearchAttribute { [DispId(124)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(124)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(125)] string UserDescriptionAttribute { [DispId(125)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(125)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(126)] string GroupDescriptionAttribute { [DispId(126)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(126)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(127)] string ObjectClassAttribute { [DispId(127)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(127)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		/// <summary>
		/// This property passes the integer straight through like Availability, so a zero or
		/// negative value is not rejected before the call.
		/// </summary>
		[DispId(128)] int MaxEntriesPerOrQuery { [DispId(128)] get; [DispId(128)] [param: In] set; }
		[DispId(129)] bool AliasAutoAdd { [DispId(129)] get; [DispId(129)] [param: In] set; }
		[DispId(130)] bool SSOEnabled { [DispId(130)] get; [DispId(130)] [param: In] set; }
		[DispId(131)] CeSSOVendor SSOVendor { [DispId(131)] get; [DispId(131)] [param: In] set; }
		[DispId(132)] string SSOServersPorts { [DispId(132)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(132)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		/// <summary>
		/// This value is write-only like the other secrets, while SSOAgent, the next property, can
		/// be both read and set.
		/// </summary>
		[DispId(133)] string SSOSharedSecret { [DispId(133)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(134)] string SSOAgent { [DispId(134)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(134)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(135)] CeSSOAccessMode SSOAccessMode { [DispId(135)] get; [DispId(135)] [param: In] set; }
		[DispId(136)] string UserNameAttribute { [DispId(136)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(136)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(137)] string UserFullNameAttribute { [DispId(137)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(137)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(138)] string UserEmailAttribute { [DispId(138)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(138)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
		[DispId(139)] bool AttributeBindingEnabled { [DispId(139)] get; [DispId(139)] [param: In] set; }
		/// <summary>
		/// As the last member it holds the final vtable slot of this interface. Any member added to
		/// the COM interface must be appended after it to keep the earlier slots in place.
		/// </summary>
		[DispId(140)] int AttributeBindingPriority { [DispId(140)] get; [DispId(140)] [param: In] set; }
	}
}
