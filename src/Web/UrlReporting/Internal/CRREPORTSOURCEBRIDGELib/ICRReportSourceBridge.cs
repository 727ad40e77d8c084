/*
 * Declares a late-bound COM bridge that turns HTTP request data into report objects. It processes
 * a request, parses a query string against a session object, and returns the report source,
 * parameter fields and database connections as untyped VARIANT results.
 */
namespace AlraLios.Web.UrlReporting.Internal.CRREPORTSOURCEBRIDGELib
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), Guid("4AECAC45-4B0A-46E9-891B-EDDAF39BFCDC")]
    internal interface ICRReportSourceBridge
    {
        [DispId(1)]
        void ProcessHttpRequest();
        [DispId(2)]
        object ParseQueryString([In, MarshalAs(UnmanagedType.BStr)] string queryStr, [In] object enterpriseSession);
        [DispId(3)]
        object GetReportSource();
        [DispId(4)]
        object GetParameterFields();
        [DispId(5)]
        object GetDBConnections();
        /// <summary>
        /// Request, response and server are marshaled as IDispatch pointers, while session goes as
        /// a plain VARIANT.
        /// </summary>
        [DispId(6)]
        void ProcessHttpRequest2([In, MarshalAs(UnmanagedType.IDispatch)] object request, [In, MarshalAs(UnmanagedType.IDispatch)] object response, [In] object session, [In, MarshalAs(UnmanagedType.IDispatch)] object server);
    }
}
