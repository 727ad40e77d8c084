/*
 * Gives managed code a COM-backed collection of format-information objects. It is read through
 * Count, the indexer and the enumerator, and grown or shrunk with Add and Delete. Add takes no
 * arguments and returns the new FormatInfo. SetInitialProperties hands over a property bag, an
 * info object and a numeric locale. It is marked restricted and hidden in the type library, like
 * Next, Reset, Skip, Clone and GetEnumerator.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[ComImport]
	[Guid("CB695C2F-0F9B-4D51-93C9-44E37B93AEB7")]
	[ClassInterface(ClassInterfaceType.None)]
	public class FormatInfosClass : ISFormatInfos, AlraLios.Enterprise.Internal.FormatInfos, System.Collections.IEnumerable
	{
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		public virtual extern AlraLios.Enterprise.Internal.ISFormatInfo this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
		[DispId(1)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out AlraLios.Enterprise.Internal.FormatInfo ppFormatInfo, out int NumberReturned);

		[DispId(2)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Reset();

		[DispId(3)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Skip([In] int NumProps);

		/// <summary>
		/// Unlike Clone in FilesClass, this Clone also carries the hidden flag (65 rather than 1).
		/// </summary>
		[DispId(4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.FormatInfos Clone();

		[DispId(-4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.FormatInfo Add();

		/// <summary>
		/// vtIndex crosses as a VARIANT, so the COM object interprets whatever kind of value it
		/// holds.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Delete([In] [MarshalAs(UnmanagedType.Struct)] object vtIndex);

		/// <summary>
		/// Locale is a uint, so it passes as an unsigned 32-bit value. Both interfaces go across as
		/// pointers, with no managed check for null.
		/// </summary>
		[DispId(8)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetInitialProperties([In] [MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Properties pPropBag, [In] [MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pInfoObject, [In] uint Locale);

		/// <summary>
		/// Cleanup takes and returns nothing, so whatever it does happens entirely on the COM side.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Cleanup();
	}
}
