/*
 * Manages the native list of batch scopes. Add returns a new ScopeBatchScope, and Delete and Clear
 * drop entries. Items can be fetched through get_Scope, the indexer or Next, with Skip, Reset,
 * Clone and foreach for walking. SetInitialProperties takes a Properties bag and a locale.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("16B56D72-A4E6-4F30-B87C-189761BC4B73")]
	[TypeLibType((short) 0x1040)]
	public interface ISScopeBatchScopes : IEnumerable
	{
		/// <summary>
		/// As with the other enumerators here, one scope comes back per call in pScope.
		/// </summary>
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020000)]
		void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out ScopeBatchScope pScope, out int NumberReturned);
		[DispId(0x60020001)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60020002)]
		[TypeLibFunc(1)]
		void Skip([In] int NumProps);
		[TypeLibFunc(1)]
		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeBatchScopes Clone();
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		[DispId(-4)]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeBatchScope Add();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		/// <summary>
		/// SpecialName marks this as the getter of an indexed Scope property. Index is Optional, so
		/// C# callers may omit it, and the runtime then sends a missing-argument VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeBatchScope get_Scope([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// pScopesBag and Locale are passed straight through; TypeLibFunc 65 makes this member
		/// restricted and hidden.
		/// </summary>
		[TypeLibFunc(65)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetInitialProperties([In, MarshalAs(UnmanagedType.Interface)] Properties pScopesBag, [In] uint Locale);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISScopeBatchScope this[object p0] { get; }
		int Count { get; }
	}
}
