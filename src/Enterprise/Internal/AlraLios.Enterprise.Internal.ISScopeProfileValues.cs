/*
 * Exposes a native set of scope profile values as a dual COM collection. It grows through Add and
 * can be read by integer position through getProfileValue, by key through the indexer, or in
 * sequence through Next, Skip, Reset, Clone and foreach. It offers no delete or clear member.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[Guid("31D854D5-9DA4-4DDF-BB88-35D019735662")]
	[ComImport]
	[TypeLibType((short) 0x1040)]
	public interface ISScopeProfileValues : IEnumerable
	{
		[TypeLibFunc(1)]
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface), Out] out ScopeProfileValue ppScopeProfileValue, out int NumberReturned);
		[DispId(0x60020001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		void Reset();
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020002)]
		void Skip([In] int NumProps);
		[DispId(0x60020003)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeProfileValues Clone();
		/// <summary>
		/// DispId -4 is the standard new-enum ID that COM clients use to obtain an enumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeProfileValue Add();
		/// <summary>
		/// lIndex is a plain int, unlike the indexer's VARIANT key, so only numeric positions can
		/// be passed here.
		/// </summary>
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		ScopeProfileValue getProfileValue([In] int lIndex);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISScopeProfileValue this[object p0] { get; }
		System.Int32 Count { get; }
	}
}
