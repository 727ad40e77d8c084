/*
 * Declares a COM-imported coclass whose members have no managed body. Every method and property
 * getter is extern with InternalCall, so the runtime forwards each call through the COM interface
 * to the unmanaged controller object. Chart objects go in as interface pointers through
 * AddChartObject, RemoveChartObject and ModifyChartObject. QueryChartObjects hands back a
 * ReportObjects collection, and the four read-only properties expose the definition and the
 * related object, section and area controllers. .NET event handlers attach through the
 * _ISCRReportDefControllerEvents_Event interface listed in ComSourceInterfaces, while Advise and
 * Unadvise take a sink directly.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// Creatable coclass raising _ISCRReportDefControllerEvents, the same event interface that
	/// ReportDefControllerDummyClass uses. It has ReportDefController2Class's members minus the
	/// transaction pair.
	/// </summary>
	[TypeLibType(2)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C0A75F71-6EF1-41FD-B1C7-D9929BA212BD")]
	[ComImport]
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRReportDefControllerEvents\0\0")]
	public class ReportDefControllerClass : ISCRReportDefController, ReportDefController, _ISCRReportDefControllerEvents_Event
	{
		/// <summary>
		/// Hidden member. The sink is passed as a raw IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[DispId(2)]
		public extern virtual void Advise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		/// <summary>
		/// Counterpart of Advise with DispId 3; it is hidden the same way and also takes the sink
		/// as a raw IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[DispId(3)]
		public extern virtual void Unadvise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);

		/// <summary>
		/// DispIds 15 to 19 are the numbers that late-bound IDispatch callers use to invoke these
		/// members, so renumbering them would break such callers even if the names stay.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void AddChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject ChartObject);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void RemoveChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject ChartObject);
		/// <summary>
		/// The old chart object comes first and the new one second.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(17)]
		public extern virtual void ModifyChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject OldChartObject, [MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject NewChartObject);
		/// <summary>
		/// Returns a ReportObjects collection.
		/// </summary>
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ReportObjects QueryChartObjects();

		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void ApplyReportStyle([In] CrReportStyleEnum ReportStyle);
		/// <summary>
		/// None of these four properties declares a setter, so the definition and the object,
		/// section and area controllers can be read but not replaced through this class.
		/// </summary>
		public extern virtual AlraLios.ReportAppServer.ReportDefModel.ReportDefinition ReportDefinition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportObjectController ReportObjectController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportSectionController ReportSectionController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportAreaController ReportAreaController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
