/*
 * Declares a COM interface for a user group's related collections: sub-groups, users and parent
 * groups share the ISGroupAssociates type, alongside aliases and profile values. Each getter is
 * forwarded by the runtime to the unmanaged object and returns an interface pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
	[ComImport, Guid("5BE542EC-4CEA-4F0D-B3A8-A3EF29824E03"), TypeLibType((short) 4160)]
	internal interface ISUserGroupBase
	{
		/// <summary>
		/// Declaration order sets the vtable slots, so new members belong at the end.
		/// </summary>
		[DispId(102)]
		ISGroupAssociates SubGroups { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(104)]
		ISGroupAssociates Users { [MethodImpl(MethodImplOptions.InternalCall), DispId(104)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(105)]
		ISGroupAssociates ParentGroups { [MethodImpl(MethodImplOptions.InternalCall), DispId(105)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(106)]
		ISGroupAliases Aliases { [MethodImpl(MethodImplOptions.InternalCall), DispId(106)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(107)]
		ISProfileValues ProfileValues { [DispId(107), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
