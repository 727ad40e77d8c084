/*
 * Declares the managed shape of a COM interface made up only of properties, so managed code can
 * get and set configuration values held by an unmanaged object that implements it. Nothing here
 * stores data: each accessor call is routed by the runtime to the COM object. Strings cross as
 * BSTRs, and the other values cross as bool, int or enum types. Three string properties
 * (ServerAdminPwd, ReferralPwd and SSOSharedSecret) have setters only, so callers can push those
 * values in but cannot read them back through this interface. The declarations themselves impose
 * no call order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Auth.Internal
{
	/// <summary>
	/// The Guid is the interface identifier the runtime asks the COM object for when a reference is
	/// cast to this type. ComImport tells the runtime to forward calls to the unmanaged object
	/// instead of expecting a managed implementation. Calls through the interface are bound by slot
	/// position, so members must stay in their declared order. Reordering or inserting members
	/// shifts every later slot and sends calls to the wrong native accessor.
	/// </summary>
	[Guid("D77D60D8-3AB2-45B1-816E-32A55F5FD532")]
	[TypeLibType(4160)]
	[ComImport]
	public interface ISsecLDAPBase
	{
		/// <summary>
		/// This property has a setter and no getter, so a value written here cannot be read back
		/// through this interface.
		/// </summary>
		[DispId(100)]
		string ServerAdminPwd
		{
			// InternalCall marks the accessor as having no managed body, and the runtime supplies
			// the stub that forwards the call. BStr marshaling converts the managed string to a
			// COM BSTR for the call, and In limits marshaling to the caller-to-callee direction.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(100)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// Write-only in the same way as ServerAdminPwd.
		/// </summary>
		[DispId(102)]
		string ReferralPwd
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(102)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// Bool properties carry no MarshalAs attribute, so the default COM interop marshaling
		/// applies: VARIANT_BOOL, where true is -1 rather than 1 on the native side.
		/// </summary>
		[DispId(103)]
		bool ImportUsers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(103)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(103)]
			[param: In]
			set;
		}

		[DispId(104)]
		bool CreateNamedUsers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(104)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(104)]
			[param: In]
			set;
		}

		/// <summary>
		/// The enum crosses as its underlying integer value. C# does not restrict an enum variable
		/// to its named members, so a number cast into the enum type reaches the COM object
		/// unchanged.
		/// </summary>
		[DispId(105)]
		CeAuthType AuthType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(105)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(105)]
			[param: In]
			set;
		}

		/// <summary>
		/// The getter and setter share DispId 106, which is how late-bound IDispatch callers
		/// address this property for both reading and writing. The return MarshalAs makes the
		/// runtime convert the returned BSTR into a managed string.
		/// </summary>
		[DispId(106)]
		string CertificateDBPath
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(106)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(106)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(107)]
		string KeyDBPath
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(107)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(107)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(108)]
		string KeyDBPwd
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(108)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(108)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(109)]
		string ClientCertificateNickName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(109)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(109)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(110)]
		CeAuthStrength ServerAuthStrength
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(110)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(110)]
			[param: In]
			set;
		}

		/// <summary>
		/// A plain int passed by value. This declaration enforces no range, so zero, negative or
		/// very large values are all passed through as they are.
		/// </summary>
		[DispId(111)]
		int Availability
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(111)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(111)]
			[param: In]
			set;
		}

		[DispId(112)]
		string HostAndPort
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(112)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(112)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(113)]
		string BaseDN
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(113)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(113)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(114)]
		string MappedGroups
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(114)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(114)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(115)]
		string ReferralDN
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(115)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(115)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(116)]
		string ServerAdminDN
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(116)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(116)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// Also passed through unchanged; nothing in this declaration keeps the hop count from
		/// being zero or negative.
		/// </summary>
		[DispId(117)]
		int MaxReferralHops
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(117)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(117)]
			[param: In]
			set;
		}

		[DispId(118)]
		string UserObjectClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(118)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(118)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(119)]
		string StaticGroupObjectClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(119)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(119)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(120)]
		string DynamicGroupObjectClass
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(120)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(120)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(121)]
		string GroupMemberAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(121)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(121)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(122)]
		string GroupMemberUrlAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(122)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(122)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(123)]
		string DefaultUserSearchAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(123)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(123)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(124)]
		string DefaultGroupSearchAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(124)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(124)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(125)]
		string UserDescriptionAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(125)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(125)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(126)]
		string GroupDescriptionAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(126)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(126)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(127)]
		string ObjectClassAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(127)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(127)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// Another unchecked int, passed to the COM object exactly as the caller sets it.
		/// </summary>
		[DispId(128)]
		int MaxEntriesPerOrQuery
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(128)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(128)]
			[param: In]
			set;
		}

		[DispId(129)]
		bool AliasAutoAdd
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(129)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(129)]
			[param: In]
			set;
		}

		[DispId(130)]
		bool SSOEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(130)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(130)]
			[param: In]
			set;
		}

		[DispId(131)]
		CeSSOVendor SSOVendor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(131)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(131)]
			[param: In]
			set;
		}

		[DispId(132)]
		string SSOServersPorts
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(132)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(132)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// The third write-only string. Unlike SSOServersPorts and SSOAgent around it, this
		/// property cannot be read back through this interface.
		/// </summary>
		[DispId(133)]
		string SSOSharedSecret
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(133)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(134)]
		string SSOAgent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(134)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(134)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(135)]
		CeSSOAccessMode SSOAccessMode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(135)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(135)]
			[param: In]
			set;
		}

		[DispId(136)]
		string UserNameAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(136)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(136)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(137)]
		string UserFullNameAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(137)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(137)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(138)]
		string UserEmailAttribute
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(138)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(138)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(139)]
		bool AttributeBindingEnabled
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(139)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(139)]
			[param: In]
			set;
		}

		/// <summary>
		/// This is the last slot of the interface. Members appended after it leave every earlier
		/// slot where it is, whereas anything inserted above shifts the later ones.
		/// </summary>
		[DispId(140)]
		int AttributeBindingPriority
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(140)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(140)]
			[param: In]
			set;
		}
	}
}
