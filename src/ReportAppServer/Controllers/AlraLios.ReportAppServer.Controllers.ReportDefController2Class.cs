/*
 * Binds a creatable COM class that edits a report definition. It adds, removes, replaces and lists
 * chart objects and applies a report style. Four read-only properties return the definition and
 * the controllers for objects, sections and areas. Every member is extern and forwarded by the
 * runtime to the COM object. ComSourceInterfaces and the _Event interface let .NET code subscribe
 * to its events, while Advise and Unadvise take a raw sink.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRReportDefController2Events\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(2)]
	[Guid("C051D279-DCB4-4054-8FC7-AA0D7C29E9E0")]
	[ComImport]
	public class ReportDefController2Class : ISCRReportDefController2, ReportDefController2, _ISCRReportDefController2Events_Event
	{
		/// <summary>
		/// Flag 64 hides Advise and Unadvise from the type library, and each takes the sink as an
		/// IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		[TypeLibFunc(64)]
		public extern virtual void Advise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		public extern virtual void Unadvise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);

		/// <summary>
		/// Each chart object is passed as a COM interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(15)]
		public extern virtual void AddChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject ChartObject);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(16)]
		public extern virtual void RemoveChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject ChartObject);

		/// <summary>
		/// Both the old and the new chart objects are passed as interface pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(17)]
		public extern virtual void ModifyChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject OldChartObject, [MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject NewChartObject);

		/// <summary>
		/// The chart objects come back as a ReportObjects collection interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ReportObjects QueryChartObjects();

		/// <summary>
		/// The style is passed as a plain enum value.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void ApplyReportStyle([In] CrReportStyleEnum ReportStyle);
		/// <summary>
		/// These getters carry no DispId and have no setters, so .NET code can only read the
		/// definition and the controllers, and each result is marshalled as an interface pointer.
		/// </summary>
		public extern virtual AlraLios.ReportAppServer.ReportDefModel.ReportDefinition ReportDefinition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportObjectController ReportObjectController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportSectionController ReportSectionController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportAreaController ReportAreaController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Flag 64 hides BeginTransaction and EndTransaction from the type library, and neither
		/// takes arguments.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		public extern virtual void BeginTransaction();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[DispId(8)]
		public extern virtual void EndTransaction();
	}
}
