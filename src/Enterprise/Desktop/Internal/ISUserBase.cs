/*
 * Declares the COM interface that managed code uses to read and change a user account: name,
 * email, password flags and password changes, connection type, group and alias collections, two
 * keyed sets of profile strings, named secondary credentials, and recent-document and
 * recent-search lists. Every member is an InternalCall stub with no managed body, so the runtime
 * forwards each call to the COM object behind the reference. Strings cross as BSTRs, and
 * collections come back as COM interface pointers.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	using AlraLios.Enterprise.Internal;

	/// <summary>
	/// ComImport with this Guid turns a cast of a COM object to ISUserBase into a QueryInterface
	/// for that IID, so member order, signatures and DispIds must stay as the COM side defines
	/// them.
	/// </summary>
	[ComImport, Guid("F26F7BC5-D494-4E83-9C11-8938BD3DE367"), TypeLibType(4160)]
	public interface ISUserBase
	{
		/// <summary>
		/// Getter and setter carry one DispId, as IDispatch expects for a single property;
		/// late-bound callers choose get or put by invoke kind, not by id.
		/// </summary>
		[DispId(0x60020000)]
		string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x60020002)]
		bool PasswordExpires { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [param: In] set; }

		[DispId(0x60020004)]
		bool ChangePasswordAtNextLogon { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [param: In] set; }

		[DispId(0x60020006)]
		bool AllowChangePassword { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [param: In] set; }

		[DispId(0x60020008)]
		CeConnectionType Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [param: In] set; }

		/// <summary>
		/// Write-only: the value goes to the COM object and no getter exists, so a password set
		/// here cannot be read back through this interface.
		/// </summary>
		[DispId(0x6002000a)]
		string NewPassword { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Takes the current password as well as the new one, unlike the NewPassword setter, which
		/// takes only the new value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
		void ChangePassword([In] [MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);

		[DispId(0x6002000c)]
		Groups Groups { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(0x6002000d)]
		UserAliases Aliases { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000d)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// GetProfileString, SetProfileString and RemoveProfileString all address strings by the
		/// same PropertyName key.
		/// </summary>
		[DispId(0x6002000e), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetProfileString([MarshalAs(UnmanagedType.BStr), In] string PropertyName);

		[DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall)]
		void SetProfileString([MarshalAs(UnmanagedType.BStr), In] string PropertyName, [MarshalAs(UnmanagedType.BStr), In] string Value);

		/// <summary>
		/// Same key and value shape as GetProfileString and SetProfileString, but reached through
		/// its own DispIds.
		/// </summary>
		[DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSharePointProfileString([MarshalAs(UnmanagedType.BStr), In] string PropertyName);

		[DispId(0x60020011), MethodImpl(MethodImplOptions.InternalCall)]
		void SetSharePointProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [MarshalAs(UnmanagedType.BStr), In] string Value);

		[DispId(0x60020012)]
		string EmailAddress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x60020012), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

		[DispId(0x60020014)]
		UserProfileValues ProfileValues { [DispId(0x60020014), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Set-only indexer: in C#, user[name] = value passes a credential string for name, and
		/// IndexerName exposes it to COM and other languages as SecondaryCredentials. With no
		/// getter, HasSecondaryCredentials and RemoveSecondaryCredentials are the only ways to test
		/// or clear an entry.
		/// </summary>
		[IndexerName("SecondaryCredentials"), DispId(0x60020015)]
		string this[[MarshalAs(UnmanagedType.BStr), In] string Name] { [DispId(0x60020015), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(0x60020016), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveSecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall)]
		bool HasSecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveProfileString([MarshalAs(UnmanagedType.BStr), In] string PropertyName);

		[DispId(0x60020019)]
		bool AttributeBindingEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)] [param: In] set; }

		[DispId(0x6002001b)]
		string LicenseRestrictionCUID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001b)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

		/// <summary>
		/// ActionType chooses which recent list the COM object hands back as a RecentDocuments
		/// collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001d)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RecentDocuments GetRecentDocuments([In] CeRecentActionType ActionType);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RecentSearchStrings GetRecentSearchStrings();
	}
}
