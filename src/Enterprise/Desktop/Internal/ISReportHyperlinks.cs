/*
 * Declares the COM view of a collection of report hyperlinks, so managed code can walk it one item
 * at a time or with foreach. Next, Reset, Skip and Clone follow the COM enumerator pattern.
 * GetEnumerator bridges to .NET enumeration. Count and the indexer give direct access to the
 * items.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("C2950DBD-F753-4133-9E20-07D3E2107C2E")]
    public interface ISReportHyperlinks : IEnumerable
    {
        /// <summary>
        /// TypeLibFunc 0x41 combines the restricted and hidden function flags, which keeps these
        /// enumeration members out of scripting and type-browsing views.
        /// </summary>
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ReportHyperlink Hyperlink, out int NumberReturned);
        [TypeLibFunc((short) 0x41), DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [DispId(0x60020002), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int NumHyperlinks);
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc((short) 0x41), DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        ReportHyperlinks Clone();
        /// <summary>
        /// The custom marshaler turns the COM enumerator returned under DispId -4 into a .NET
        /// IEnumerator, which is what foreach relies on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        AlraLios.Enterprise.Desktop.Internal.ISReportHyperlink this[object p0] { get; }
    }
}
