/*
 * Declares the .NET view of a native COM collection of system-information properties. .NET code
 * can index it by an object key, read its count and loop over it with foreach. Every call goes
 * straight to the COM object. GetEnumerator turns the object's variant enumerator into an
 * IEnumerator, while Next, Reset, Skip and Clone expose the lower-level cursor directly.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("4E51E9A2-6954-11D4-AD08-00D0B71B058C")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISSystemInfoProperties : System.Collections.IEnumerable
	{
		// Members the wrapper calls that the type library import left out.
		ISSystemInfoProperty this[object index] { get; }
		int Count { get; }

		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020000)]
		void Next([In]int NumRequested, [MarshalAs(UnmanagedType.Interface), Out]out SystemInfoProperty PPItems, [Out]out int NumberReturned);
		
		[DispId(0x60020001)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[DispId(0x60020002)]
		void Skip([In]int NumProps);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020003)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SystemInfoProperties Clone();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
}
