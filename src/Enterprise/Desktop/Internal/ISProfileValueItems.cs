/*
 * Declares the COM interface behind a collection of profile value items, which the runtime calls
 * through the listed dispatch ids. Next, Reset, Skip and Clone are flagged restricted by
 * TypeLibFunc 1 and expose the raw enumeration. GetEnumerator turns that enumeration into a .NET
 * IEnumerator for foreach. Add, Delete and Clear change the contents. Unlike the public
 * ISProfileValueItems of the same name, this interface has no indexer or Count.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("2A92840A-527A-43F6-9D7F-0830AD69E28B"), TypeLibType((short)4160)]
	public interface ISProfileValueItems : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000), TypeLibFunc((short)1)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserProfileValueItem pProfileValueItem, out int NumberReturned);
		[DispId(0x60010001), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[DispId(0x60010002), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[DispId(0x60010003), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserProfileValueItems Clone();
		[TypeLibFunc((short)1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Add sends the item's value as a BSTR and returns the item from the COM object as an
		/// interface reference.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserProfileValueItem Add([MarshalAs(UnmanagedType.BStr), In] string profileValueItemValue);
		/// <summary>
		/// UnmanagedType.Struct on an object parameter sends it as a VARIANT, so the COM side
		/// decides which index kinds it honours.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([MarshalAs(UnmanagedType.Struct), In] object Index);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		void Clear();
	} 
}
