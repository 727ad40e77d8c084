/*
 * Declares the COM view of a collection of ReportXMLItem entries. The entries are read through the
 * enumerator members, foreach, Count, or the object-keyed indexer, which returns ISReportXMLItem.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [ComImport, Guid("641DF4C0-DFE2-11DC-95FF-0800200C9A66"), TypeLibType((short)0x1040)]
    public interface ISReportXSLTInfo : IEnumerable
    {
        /// <summary>
        /// TypeLibFunc is given 0x0041 here without a short cast; the constant is converted to
        /// short at compile time and carries the same restricted and hidden flag pair as on the
        /// hyperlink collection.
        /// </summary>
        [DispId(0x60020000), TypeLibFunc(0x0041), MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ReportXMLItem XMLItem, out int NumberReturned);

        [TypeLibFunc(0x0041), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        void Reset();

        [TypeLibFunc(0x0041), DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int NumXMLItems);

        /// <summary>
        /// Clone returns a ReportXSLTInfo collection, not an item.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x0041)]
        ReportXSLTInfo Clone();

        /// <summary>
        /// Through this marshaler, a foreach over the collection yields its items as object values,
        /// which callers cast to the item type they expect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(0x0041), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        AlraLios.Enterprise.Desktop.Internal.ISReportXMLItem this[object p0] { get; }
    }
}
