/*
 * Declares the COM interface for a collection of UserAlias objects that can be walked and pruned
 * but has no Add. Next returns aliases with a count, Reset and Skip are flagged restricted through
 * TypeLibFunc 1, and Delete removes an entry by an index sent as a VARIANT.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("72616472-A30B-4CCC-913F-ED0ADCB9B8F7"), TypeLibType((short)4176)]
	public interface ISAliases : IEnumerable
	{
		[DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserAlias AliasName, out int NumberReturned);
		[TypeLibFunc((short)1), DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002), TypeLibFunc((short)1)]
		void Skip([In] int NumProps);
		/// <summary>
		/// The new modifier hides IEnumerable.GetEnumerator, so foreach on this interface uses this
		/// member, with dispatch id -4 and the custom marshaler.
		/// </summary>
		[DispId(-4), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
	} 
}
