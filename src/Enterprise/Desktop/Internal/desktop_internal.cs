/*
 * Declares two COM-imported collection classes: one holds profile value items added by string
 * value, the other holds profile values added by integer profile ID. Every member is extern with
 * InternalCall, so the runtime forwards each call to the COM object created for the class's Guid
 * instead of running managed code. Both classes have the same shape. Add, Delete and Clear change
 * the collection, restricted Next, Reset, Skip and Clone follow the COM enumerator pattern, and
 * GetEnumerator bridges that pattern to .NET foreach.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// The Guid is the COM class identifier used when this type is instantiated.
	/// ClassInterfaceType.None means callers reach its members only through the interfaces it
	/// implements.
	/// </summary>
	[Guid("BBC423E2-F023-435E-83EC-D647E7FDF3A6")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class UserGroupProfileValueItemsClass : ISProfileValueItems, UserGroupProfileValueItems, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserGroupProfileValueItem Add([In][MarshalAs(UnmanagedType.BStr)] string profileValueItemValue);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Clear();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743808)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserGroupProfileValueItem pProfileValueItem, out int NumberReturned);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Reset();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Skip([In] int NumProps);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserGroupProfileValueItems Clone();
		
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the COM enumerator as a .NET
		/// IEnumerator, which lets foreach walk the collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
	/// <summary>
	/// Same COM collection pattern as the items class above, but Add takes an integer profile ID
	/// and returns a UserGroupProfileValue.
	/// </summary>
	[Guid("88099A7D-93DD-41CC-AFF1-E33C7BC2FE81")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public class UserGroupProfileValuesClass : ISProfileValues, UserGroupProfileValues, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserGroupProfileValue Add([In] int ProfileID);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Clear();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610743808)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserGroupProfileValue pProfile, out int NumberReturned);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Reset();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610743810)]
		public virtual extern void Skip([In] int NumProps);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern UserGroupProfileValues Clone();
		
		/// <summary>
		/// Like the items class, this enumerator is obtained through DISPID_NEWENUM and converted
		/// to IEnumerator by the same custom marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
