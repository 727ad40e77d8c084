/*
 * Declares the COM dual interface with a single call, which sets one property of a report area,
 * chosen by enum, to a value passed as a VARIANT.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.ReportDefModel;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("0cb7275d-175d-4044-8b09-794a78fca989"), ComImport]
    public interface ISCRReportAreaController
    {
        [DispId(1)]
        void SetProperty([MarshalAs(UnmanagedType.Interface), In] ISCRArea Area, [In] CrReportAreaPropertyEnum Property, [In, MarshalAs(UnmanagedType.Struct)] object PropertyValue);
    }
}
