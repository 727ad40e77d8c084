/*
 * Declares a dual COM interface over a native collection that .NET code can walk with foreach,
 * rewind or skip, and empty one entry at a time or all at once. The runtime finds it by its Guid
 * and calls members through vtable slots in declared order.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType((short) 4160)]
	[Guid("6BE3815A-797F-498A-8E7F-88EA10992357")]
	public interface ISObjectRelatives : IEnumerable
	{
		[DispId(1610743808)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[DispId(1610743809)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[DispId(-4)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Index travels as a VARIANT, so whatever boxed key type the caller passes reaches the
		/// native side unchanged.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Clear();
	}
}
