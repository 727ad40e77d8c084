/*
 * Declares the COM collection interface behind DestinationDocumentFormats. It exposes a count, a
 * VARIANT-keyed default item, Add taking a string, Delete taking a VARIANT, a Boolean Cleanup flag
 * and enumeration. A custom marshaler bridges enumeration from COM's IEnumVARIANT to a managed
 * IEnumerator, so a foreach over the wrapper walks the COM items directly.
 */
using System;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// Member order mirrors the COM vtable. Reordering, adding or removing a member shifts the slot
	/// of every member after it and breaks those calls.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
	[System.Runtime.InteropServices.GuidAttribute("F13E311C-28F3-4096-9459-6E0D92410394")]
	public interface ISDestinationDocumentFormats : System.Collections.IEnumerable
	{
		/// <summary>
		/// These four slots take dispatch IDs 1 to 4 and keep Count and the later members at their
		/// correct vtable offsets. FRestricted and FHidden keep them out of sight of scripting
		/// clients and type browsers.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void __Z__________Reserved0();
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void __Z__________Reserved1();
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void __Z__________Reserved2();
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void __Z__________Reserved3();
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		Int32 Count
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(5)]
			get;
		}
		/// <summary>
		/// Dispatch ID 0 makes this the default member, so late-bound clients reach items through
		/// the collection itself. The index is marshaled as a VARIANT and is declared optional.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		ISDestinationDocumentFormat this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional] object Index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(0)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Dispatch ID -4 is the standard DISPID_NEWENUM slot. EnumeratorToEnumVariantMarshaler
		/// converts the returned IEnumVARIANT into a managed IEnumerator, and "new" hides the
		/// inherited IEnumerable.GetEnumerator so that this COM slot is the one that gets called.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted | System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new System.Collections.IEnumerator GetEnumerator();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ISDestinationDocumentFormat Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  string docCUID);
		/// <summary>
		/// itemToDelete crosses as a VARIANT, which is why the wrapper's Delete converts a
		/// DestinationDocumentFormat to its interface before calling.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]  object itemToDelete);
		/// <summary>
		/// Both accessors share dispatch ID 8 and form one read-write COM property. The Boolean
		/// uses the default COM interop marshaling for bool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		Boolean Cleanup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(8)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[System.Runtime.InteropServices.DispIdAttribute(8)]
			[param: System.Runtime.InteropServices.In]
			set;
		}
	}
}
