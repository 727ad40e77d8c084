/*
 * Declares the COM interface for a set of integer group IDs, and GroupsClass implements it. Add
 * takes a new ID, Next returns IDs with a count, Clone hands back a Groups reference, and Delete
 * takes an index sent as a VARIANT. GetEnumerator uses dispatch id -4 and the custom marshaler, so
 * foreach walks the COM enumeration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("E2B7CEF3-89BA-4F97-9758-9FFCDCF5E33D"), TypeLibType((short)4160)]
	public interface ISGroupAssociates : IEnumerable
	{
		/// <summary>
		/// GroupsClass declares these members with the same dispatch ids, so a change to one
		/// declaration needs the same change in the other to keep them matched.
		/// </summary>
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010000)]
		void Next([In] int NumRequested, out int pId, out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1), DispId(0x60010001)]
		void Reset();
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
		void Skip([In] int NumProps);
		[DispId(0x60010003), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Groups Clone();
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void Add([In] int newId);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		void Clear();
	} 
}
