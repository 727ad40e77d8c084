/*
 * Declares a COM collection of ISAlias objects that the runtime calls through the unmanaged
 * object's vtable: a count, a default indexer taking a VARIANT, enumeration and deletion by index.
 * Member order fixes the vtable slots, so it must match the server's layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace AlraLios.Enterprise.Desktop
{

	[ComImport, Guid("72616472-A30B-4CCC-913F-ED0ADCB9B8F7"), TypeLibType((short) 4176)]
	internal interface ISAliases : IEnumerable
	{
		/// <summary>
		/// Hidden, restricted placeholders occupying the first three slots; removing them shifts
		/// every later call onto the wrong slot.
		/// </summary>
		[DispId(1610743808), TypeLibFunc((short)65), MethodImpl(MethodImplOptions.InternalCall)]
		void __Z__________Reserved0();
		[TypeLibFunc((short)65), MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
		void __Z__________Reserved1();
		[DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)65)]
		void __Z__________Reserved2();
		[DispId(1610743811)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] get; }
		[DispId(0)]
		ISAlias this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);
	}
}
