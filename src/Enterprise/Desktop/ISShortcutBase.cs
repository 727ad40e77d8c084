/*
 * Declares a COM interop interface for a shortcut, exposing its target object as read-only and its
 * numeric target ID as readable and writable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// ComImport with this Guid binds the interface to an existing COM type, so the runtime routes
	/// calls there.
	/// </summary>
	[TypeLibType(0x1040), Guid("4E11C105-6C60-11D3-A5FE-00A0C9A40F1D")]
	[ComImport]
	internal interface ISShortcutBase
	{
		[DispId(101)]
		ISInfoObject Target { [MethodImpl(MethodImplOptions.InternalCall), DispId(101)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Setting TargetID goes through the same DispId as reading it.
		/// </summary>
		[DispId(102)]
		int TargetID { [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(102)] [param: In] set; }
	}
}
