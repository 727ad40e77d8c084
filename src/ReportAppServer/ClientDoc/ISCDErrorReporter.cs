/*
 * Declares a hidden dual COM interface that reports an error and returns the outcome as a
 * CdErrorReportReturnEnum. The error comes either from message strings or from an error object.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("8F2AC456-6D55-11D3-9DA2-00902741EE80"), TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual), ComImport]
    public interface ISCDErrorReporter
    {
        /// <summary>
        /// hwndParent carries a window handle as a 32-bit int, and the messages marshal as BSTRs.
        /// ReportErrorInfo replaces the detail text with an object passed as a raw IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        CdErrorReportReturnEnum Report([In] int hwndParent, [In] int nReportOptions, [In, MarshalAs(UnmanagedType.BStr)] string bsErrMsg, [In, MarshalAs(UnmanagedType.BStr)] string bsDetailMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        CdErrorReportReturnEnum ReportErrorInfo([In] int hwndParent, [In] int nReportOptions, [In, MarshalAs(UnmanagedType.BStr)] string bsErrMsg, [In, MarshalAs(UnmanagedType.IUnknown)] object pErrorInfo);
    }
}
