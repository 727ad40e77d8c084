/*
 * Gives managed code a COM-backed collection of int IDs. Add sends one int, Delete sends a VARIANT
 * index, and Clear takes nothing. The indexer returns an int rather than an object. The class does
 * not list IEnumerable, but foreach still works on it because it has a public GetEnumerator
 * returning an IEnumerator.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[ComImport]
	[Guid("56AFA28F-E28B-440A-AE71-275E3509DC88")]
	[ClassInterface(ClassInterfaceType.None)]
	public class IDCollectionClass : ISIDCollection, AlraLios.Enterprise.Internal.IDCollection
	{
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		public virtual extern int this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		/// <summary>
		/// Changing a DispId changes which member an IDispatch call with that ID reaches.
		/// Early-bound calls go by vtable slot instead.
		/// </summary>
		[DispId(1610743808)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Reset();

		[DispId(1610743809)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Skip([In] int NumProps);

		[DispId(-4)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Index crosses as a VARIANT, so the COM object decides which kinds of value it accepts.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Delete([In] [MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Clear();

		/// <summary>
		/// Next returns IDs through a single out int, with NumberReturned giving the count the COM
		/// side reports.
		/// </summary>
		[DispId(1610809344)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Next([In] int NumRequested, out int pId, out int NumberReturned);

		[DispId(1610809346)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.IDCollection Clone();

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Add([In] int newId);
	}
}
