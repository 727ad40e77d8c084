/*
 * Wraps a native COM collection of Principal objects, created by its CLSID. It mirrors
 * Principals2Class with Principal items, offering foreach through GetEnumerator and a manual
 * cursor through Next, Reset, Skip and Clone. Every member is an extern call marked hidden and
 * restricted in the type library.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden)]
	[Guid("0D6FCC34-3344-4F5F-9455-7CA8B6959121")]
	[ComImport()]
	public class PrincipalsClass : ISPrincipals, Principals, System.Collections.IEnumerable
	{
		/// <summary>
		/// Yields a single Principal through ppPairs, and plNumRet reports the count produced, in
		/// the COM enumerator Next shape.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In]int lNumReq, [Out][MarshalAs(UnmanagedType.Interface)]out Principal ppPairs, [Out]out int plNumRet);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020001)]
		public virtual extern void Reset();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020002)]
		public virtual extern void Skip([In]int numPrincipals);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020003)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Principals Clone();
		
		/// <summary>
		/// The custom marshaler wraps the native IEnumVARIANT returned at DispId -4, which lets a
		/// C# foreach over this class work.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
