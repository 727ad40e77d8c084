/*
 * Presents one record as a COM collection of field values. Count gives its size, the indexer reads
 * and writes values as VARIANTs, and Add, Insert, Remove and RemoveAll change its contents. Every
 * member is extern and forwarded to the native object. Implementing IEnumerable lets foreach walk
 * the values through the custom-marshalled enumerator.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("08F9A0D5-990D-4382-AF3D-70A70571A35F")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComImport]
	public class RowsetCursorRecordClass : ISCRRecord, RowsetCursorRecord, IEnumerable
	{
		/// <summary>
		/// DeepClone here and DeepCopy in CopyTo both default to true when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Record Clone([In] bool DeepClone = true);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1002)]
		public virtual extern void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] Record Record, [In] bool DeepCopy = true);

		/// <summary>
		/// This Equals takes a Record, so it overloads Object.Equals rather than overriding it. A
		/// call whose argument is typed as object binds to Object.Equals instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		public virtual extern bool Equals([In] [MarshalAs(UnmanagedType.Interface)] Record Record);

		[DispId(1004)]
		public virtual extern string ClassName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(1)]
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// DispId 0 makes the indexer the COM default member, so late-bound callers reach it
		/// without naming it.
		/// </summary>
		[DispId(0)]
		public virtual extern object this[[In] int Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		/// <summary>
		/// DispId -4 is the COM new-enum member. The custom marshaler turns the native IEnumVARIANT
		/// into a managed IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Add([In] [MarshalAs(UnmanagedType.Struct)] object FieldValue);

		/// <summary>
		/// Unlike Add, Insert passes the value by ref, so the native side can write back to the
		/// caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Insert([In] int Index, [In] [MarshalAs(UnmanagedType.Struct)] ref object FieldValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void Remove([In] int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void RemoveAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void EnsureCapacity([In] int MaxCapacity);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object BindItem([In] int Index);
	}
}
