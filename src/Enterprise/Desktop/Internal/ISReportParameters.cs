/*
 * Declares the COM view of a report's parameter collection. It yields ISReportParameter items
 * through the enumerator members, foreach or the object-keyed indexer, and it reports Count. It
 * declares no members to add or remove parameters.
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
    [ComImport, Guid("0CB99F71-A131-11D3-A615-00A0C9A40F1D"), TypeLibType((short) 0x1040)]
    public interface ISReportParameters : IEnumerable
    {
        /// <summary>
        /// Next returns one ReportParameter through its out parameter, and plNumRet receives how
        /// many items were fetched out of the lNumReq requested.
        /// </summary>
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out ReportParameter ppParameter, out int plNumRet);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(0x60020001)]
        void Reset();
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void Skip([In] int numActions);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(0x60020003)]
        ReportParameters Clone();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        /// <summary>
        /// Count and the indexer carry no DispId and sit after the imported members, so their
        /// vtable slots are fixed by their position.
        /// </summary>
        AlraLios.Enterprise.Desktop.Internal.ISReportParameter this[object p0] { get; }
    }
}
