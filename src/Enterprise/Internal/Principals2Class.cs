/*
 * Wraps a native COM collection of Principal2 objects, created by its CLSID. It supports foreach
 * through GetEnumerator and a manual cursor through Reset, Skip, Next and Clone. GetEnumerator
 * sits at the newenum DispId -4 and uses EnumeratorToEnumVariantMarshaler to present the native
 * IEnumVARIANT as a .NET IEnumerator.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[TypeLibType(TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FHidden)]
	[Guid("9C0F0496-AD6E-49C2-9210-8D780F9D1B61")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class Principals2Class : ISPrincipals2, Principals2, System.Collections.IEnumerable
	{
		/// <summary>
		/// Returns one Principal2 through ppPairs, and plNumRet reports how many the native side
		/// produced.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In]int lNumReq, [Out][MarshalAs(UnmanagedType.Interface)]out Principal2 ppPairs, [Out]out int plNumRet);
		
		[DispId(0x60020001)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020002)]
		public virtual extern void Skip([In]int numPrincipals);
		
		/// <summary>
		/// Returns another Principals2 interface; in the COM enumerator pattern, this copy starts
		/// at the same cursor position.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Principals2 Clone();
		
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
