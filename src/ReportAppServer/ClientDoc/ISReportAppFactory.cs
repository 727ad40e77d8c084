/*
 * Declares a dual COM interface that hands out report objects. It opens a report source or a
 * client document from an identifier, or creates a new document. The identifier marshals as a
 * VARIANT and each result as an interface pointer.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using AlraLios.ReportAppServer.Controllers;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D1F3C84C-F817-4FB4-858F-A064DF05210A"), ComImport]
    public interface ISReportAppFactory
    {
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportSource OpenReportSource([In, MarshalAs(UnmanagedType.Struct)] object DocID);
        /// <summary>
        /// Options defaults to 0 when omitted. OpenReportSource takes the same kind of identifier
        /// but no options.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportClientDocument OpenDocument([MarshalAs(UnmanagedType.Struct), In] object DocID, [In] int Options = 0);
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportClientDocument NewDocument();
    }
}
