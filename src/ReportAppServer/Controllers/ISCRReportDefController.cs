/*
 * Declares the COM dual interface for a report definition. It adds, removes, replaces and queries
 * chart objects, applies a report style, and exposes the definition along with the object, section
 * and area controllers as read-only properties. Those properties carry no DispId, and their
 * getters take vtable slots after ApplyReportStyle, in declaration order.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.ReportDefModel;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("cc623ece-779f-11d4-9e20-00902741ee80"), ComImport]
    public interface ISCRReportDefController
    {
        /// <summary>
        /// Advise and Unadvise are hidden from type library browsers and accept any COM object,
        /// marshaled as IUnknown.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(2)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(3)]
        void Unadvise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        [DispId(0x0f)]
        void AddChartObject([MarshalAs(UnmanagedType.Interface), In] ChartObject ChartObject);
        [DispId(0x10)]
        void RemoveChartObject([In, MarshalAs(UnmanagedType.Interface)] ChartObject ChartObject);
        /// <summary>
        /// Both the old and the new chart are passed as typed interfaces rather than as VARIANTs.
        /// </summary>
        [DispId(0x11)]
        void ModifyChartObject([MarshalAs(UnmanagedType.Interface), In] ChartObject OldChartObject, [In, MarshalAs(UnmanagedType.Interface)] ChartObject NewChartObject);
        [DispId(0x12)]
        ReportObjects QueryChartObjects();
        [DispId(0x13)]
        void ApplyReportStyle([In] CrReportStyleEnum ReportStyle);
        /// <summary>The report definition and the controllers of its areas, sections and objects.</summary>
        AlraLios.ReportAppServer.ReportDefModel.ReportDefinition ReportDefinition { get; }
        AlraLios.ReportAppServer.Controllers.ReportObjectController ReportObjectController { get; }
        AlraLios.ReportAppServer.Controllers.ReportSectionController ReportSectionController { get; }
        AlraLios.ReportAppServer.Controllers.ReportAreaController ReportAreaController { get; }
    }
}
