/*
 * Declares the COM interface behind DestinationDocumentFormat: a dual interface, identified by the
 * GUID below, with two read-write string properties, Format and DocumentKind. Callers can reach
 * these through the vtable or late-bound through IDispatch, using dispatch IDs 1 and 2.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// FDual together with FDispatchable lets clients call through both the vtable and IDispatch.
	/// For a ComImport interface, the order of members here must match the COM vtable layout.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.GuidAttribute("558A8E70-E466-40D0-8D6A-EE688442FEC3")]
	public interface ISDestinationDocumentFormat
	{
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		String Format
		{
			// Both accessors marshal the value as a BSTR. Getter and setter share dispatch ID 1
			// because together they form one COM property.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(1)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		String DocumentKind
		{
			// DocumentKind follows the same pattern under dispatch ID 2, so moving it ahead of
			// Format would shift its vtable slot.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(2)]
			[param: System.Runtime.InteropServices.In]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
	}
}
