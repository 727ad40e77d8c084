/*
 * Declares the COM view of the editable list of values a report parameter holds. Besides the usual
 * enumerator members, it can append a value, remove one by index, clear them all, report Count,
 * return items through an object-keyed indexer, and expose the IsNoValue flag.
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
    [ComImport, TypeLibType((short) 0x1040), Guid("273C76A0-A136-11D3-A615-00A0C9A40F1D")]
    public interface ISReportParameterValues : IEnumerable
    {
        [TypeLibFunc((short) 1), DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out ReportParameterValue ppParameterValue, out int plNumRet);
		[TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        void Reset();
		[DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        void Skip([In] int numActions);
		[return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1), DispId(0x60020003)]
        ReportParameterValues Clone();
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Add takes a ReportParameterValue, while items are read back through the indexer as
        /// ISReportParameterValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ReportParameterValue pParameterValue);
        /// <summary>
        /// Delete takes an int position, whereas the indexer takes an object key marshaled as a
        /// VARIANT.
        /// </summary>
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        void Clear();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        /// <summary>
        /// IsNoValue has a setter, so it takes two vtable slots right after the getter of Count.
        /// </summary>
        bool IsNoValue { get; set; }
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue this[object p0] { get; }
    }
}
