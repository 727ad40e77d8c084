/*
 * Wraps a native COM collection of integer IDs, created by its CLSID. .NET code can count it,
 * index it with an object key, and walk it either with foreach or with the Reset, Skip and Next
 * cursor. No member has a managed body, so every call is forwarded to the COM object.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	[Guid("0F378CCA-6CB0-45E2-9855-518FA4C9E96E")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class LsidsClass : ISLsids, Lsids, System.Collections.IEnumerable
	{
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		public virtual extern int this[object index] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020000)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		public virtual extern void Reset();
		
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In]int NumProps);
		
		/// <summary>
		/// Follows the COM enumerator Next shape: it hands back one int through pLsid and reports
		/// through NumberReturned how many values the native side produced.
		/// </summary>
		[DispId(0x60020002)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In]int NumRequested, [Out]out int pLsid, [Out]out int NumberReturned);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020003)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Lsids Clone();
		
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
}
