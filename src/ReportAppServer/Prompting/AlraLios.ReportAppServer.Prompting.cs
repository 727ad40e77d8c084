/*
 * Declares the COM contracts the prompting layer uses to handle parameter values: an enumeration
 * of range bound kinds, an interface for a single value, and an enumerable list of such values.
 * Both interfaces are ComImport, so a .NET caller holds a runtime-callable wrapper and each call
 * is forwarded to the underlying COM object. List entries are reached by index, by enumeration or
 * through FindIndexOf, and range entries are added with AddRangeValue, which takes one enum member
 * for each end.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Shared;
using AlraLios.Enterprise;
using System.Collections;
namespace AlraLios.ReportAppServer.Prompting
{
	/// <summary>
	/// Values cross to COM as 32-bit integers, so the numbers given to these members must not
	/// change.
	/// </summary>
	[Guid("A82501D6-FDAD-4159-A187-D6039E7E8F4C")]
	public enum CrRangeValueBoundTypeEnum
	{
		crRangeValueBoundTypeNoBound = 0,
		crRangeValueBoundTypeExclusive = 1,
		crRangeValueBoundTypeInclusive = 2
	}

	/// <summary>
	/// In a ComImport dual interface the order of the members sets the vtable slot order, so
	/// members must keep this order for early-bound calls to reach the right methods.
	/// </summary>
	[ComImport]
	[Guid("C64E46EA-405D-11D3-9169-00902741EE7C")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISCRValue
	{
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISCRValue Clone([In] bool DeepClone);
		[DispId(1002)]
		void CopyTo([In, MarshalAs(UnmanagedType.Interface)] ISCRValue value, [In] bool DeepCopy);
		[DispId(1003)]
		bool Equals([In, MarshalAs(UnmanagedType.Interface)] ISCRValue value);
		[DispId(1004)]
		string ClassName
		{
			[DispId(1004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ComputeText();
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string DisplayText([In, MarshalAs(UnmanagedType.I4)] CeLocale Locale);

		/// <summary>
		/// The reserved members are hidden from type-library browsers but still take vtable slots.
		/// </summary>
		[DispId(1610743814)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void reserved5();
		[DispId(1610743815)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void reserved4();
		[DispId(1610743816)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void reserved3();
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610743817)]
		void reserved2();
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1610743818)]
		void reserved1();
	}

	[ComImport]
	[Guid("C64E46EC-405D-11D3-9169-00902741EE7C")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISCRValues : IEnumerable
	{
		[DispId(1001)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ISCRValues Clone([In] bool DeepClone);
		[DispId(1002)]
		void CopyTo([In, MarshalAs(UnmanagedType.Interface)] ISCRValues values, [In] bool DeepCopy);
		[DispId(1003)]
		bool Equals([In, MarshalAs(UnmanagedType.Interface)] ISCRValues values);
		[DispId(1004)]
		string ClassName
		{
			[DispId(1004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// DispId -4 is the standard enumerator id, and the custom marshaler wraps the COM
		/// IEnumVARIANT as an IEnumerator; the new modifier makes foreach over ISCRValues bind to
		/// this member.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// DispId 0 makes the indexer the default member, so late-bound callers can index the list
		/// directly.
		/// </summary>
		[DispId(0)]
		ISCRValue this[[In, MarshalAs(UnmanagedType.I4)] int Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[DispId(0)]
			[param: In()]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
		[DispId(1010)]
		int Count
		{
			[DispId(1010)]
			get;
		}
		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, so a boxed primitive or a COM
		/// object can be passed.
		/// </summary>
		[DispId(1011)]
		void Add([In, MarshalAs(UnmanagedType.Struct)] object val);
		[DispId(1012)]
		void Remove([In, MarshalAs(UnmanagedType.I4)] int Index);
		[DispId(1013)]
		void Insert([In, MarshalAs(UnmanagedType.I4)] int Index, [In, MarshalAs(UnmanagedType.Interface)] ISCRValue value);
		[DispId(1014)]
		void RemoveAll();
		[DispId(1015)]
		void EnsureCapacity([In, MarshalAs(UnmanagedType.I4)] int MaxCapacity);
		[DispId(1016)]
		int FindIndexOf([In, MarshalAs(UnmanagedType.Interface)] ISCRValue value);
		/// <summary>
		/// Both ends go across as VARIANTs and each bound kind as its integer; for example,
		/// Inclusive is sent as 2 and Exclusive as 1.
		/// </summary>
		[DispId(500)]
		void AddRangeValue([In, MarshalAs(UnmanagedType.Struct)] object BeginValue, [In, MarshalAs(UnmanagedType.I4)] CrRangeValueBoundTypeEnum LowerBoundType, [In, MarshalAs(UnmanagedType.Struct)] object EndValue, [In, MarshalAs(UnmanagedType.I4)] CrRangeValueBoundTypeEnum UpperBoundType);
	}
}
