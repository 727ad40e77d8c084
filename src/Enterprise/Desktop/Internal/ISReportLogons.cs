/*
 * Declares the COM view of a collection of report logons. It has the same enumerator members as
 * the other report collections here, plus Count and an object-keyed indexer that returns
 * ISReportLogon.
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
    [TypeLibType((short) 0x1040), ComImport, Guid("92F52360-6A34-11D3-8029-00A0C9DA514D")]
    public interface ISReportLogons : IEnumerable
    {
		/// <summary>
		/// Flag value 1 marks these members as restricted only, whereas the hyperlink collection
		/// also hides its members.
		/// </summary>
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out ReportLogon ppReportLogon, out int plNumRet);
		[TypeLibFunc((short)1), DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002), TypeLibFunc((short)1)]
        void Skip([In] int NumLogons);
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        ReportLogons Clone();
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc((short)1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        /// <summary>
        /// The runtime binds the members of a ComImport interface to vtable slots in declaration
        /// order, so these appended members must stay after the imported ones and keep their order.
        /// The object key is marshaled as a VARIANT.
        /// </summary>
        AlraLios.Enterprise.Desktop.Internal.ISReportLogon this[object p0] { get; }
    }
}
