/*
 * Declares the COM interface for a collection of profile values created from integer profile IDs.
 * Next, Reset, Skip and Clone are flagged restricted by TypeLibFunc 1, with Next yielding
 * UserProfileValue objects and a count, and GetEnumerator adapts the enumeration for foreach. Add
 * takes a ProfileID and returns the new value as an interface reference. Delete takes an index
 * sent as a VARIANT, and Clear takes no argument. The trailing Count and indexer carry no interop
 * attributes. The indexer returns ISProfileValue, the interface that holds a formula for each
 * document kind.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("6FBD276D-B97E-4F38-A0B2-814E2F4E948A"), TypeLibType((short)4160)]
	public interface ISProfileValues : IEnumerable
	{
		[DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserProfileValue pProfile, out int NumberReturned);
		[TypeLibFunc((short)1), DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[DispId(0x60010002), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[TypeLibFunc((short)1), DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserProfileValues Clone();
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserProfileValue Add([In] int ProfileID);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		AlraLios.Enterprise.Desktop.Internal.ISProfileValue this[object p0] { get; }
	} 
}
