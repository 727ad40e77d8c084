/*
 * Declares the COM interface of an actions collection so managed code can call it directly. It
 * covers enumeration through Next, Reset, Skip, Clone and GetEnumerator, a per-ID support check,
 * Add, and Clear. With no InterfaceType attribute it is treated as dual, and its members map to
 * vtable slots after IDispatch's in declaration order. That is why the Properties region between
 * the two Methods regions must stay where it is: moving, inserting or removing any member shifts
 * every later slot.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[ComImport]
	[Guid("32AA9D78-D374-11D2-902D-00A0C9DAC8C2")]
	[TypeLibType(4160)]
	public interface ISActions : IEnumerable
	{
		#region Methods

		[DispId(1)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out Action ppActions, out int plNumRet);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(65)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		[TypeLibFunc(65)]
		void Skip([In] int NumActions);

		[DispId(4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Actions Clone();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(65)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		#endregion

		#region Properties

		/// <summary>
		/// SpecialName marks this as a property getter, but there is no property declaration.
		/// Callers therefore invoke get_Supports(id) as a method.
		/// </summary>
		[DispId(6)]
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool get_Supports([In] int ActionID);

		#endregion

		#region Methods

		/// <summary>
		/// An omitted Flags defaults to ceHTMLAction. An omitted Picture defaults to null, which
		/// crosses as a null interface pointer.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Add([In] int ID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] CeActionFlags Flags = CeActionFlags.ceHTMLAction, [In] [ComAliasName("stdole.IPictureDisp")] [MarshalAs(UnmanagedType.Interface)] stdole.IPictureDisp Picture = null);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Clear();

		#endregion
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISAction this[object p0] { get; }
		/// <summary>
		/// Count and the indexer above come after Clear in declaration order, so they take the
		/// slots after it. Neither carries a DispId attribute.
		/// </summary>
		int Count { get; }
	}
}
