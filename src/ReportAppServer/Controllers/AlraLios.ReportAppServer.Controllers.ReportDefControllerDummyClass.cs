/*
 * Declares a COM-imported coclass with no managed bodies. Every method and property getter is
 * extern with InternalCall, so the runtime routes each call to the unmanaged object behind it. Its
 * member list and DispIds match ReportDefControllerClass. Both classes expose
 * _ISCRReportDefControllerEvents through ComSourceInterfaces, so .NET event handlers can attach
 * through _ISCRReportDefControllerEvents_Event. Chart objects go in as interface pointers,
 * QueryChartObjects returns a ReportObjects collection, and the four getters reach the definition
 * and its related controllers.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// TypeLibType(16) is the hidden flag. Unlike the sibling classes it lacks the creatable flag
	/// 2. It implements the same ISCRReportDefController and events as ReportDefControllerClass
	/// under a different CLSID.
	/// </summary>
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRReportDefControllerEvents\0\0")]
	[TypeLibType(16)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C097E6BB-4B33-487D-A051-66C4F350AEE6")]
	[ComImport]
	public class ReportDefControllerDummyClass : ISCRReportDefController, ReportDefControllerDummy, _ISCRReportDefControllerEvents_Event
	{
		/// <summary>
		/// Hidden member. The sink is passed as a raw IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		[TypeLibFunc(64)]
		public extern virtual void Advise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);
		/// <summary>
		/// Hidden counterpart of Advise under DispId 3; it also takes the sink as a raw IUnknown.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Unadvise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);

		/// <summary>
		/// Add and remove each pass a single ChartObject as an interface pointer. Their DispIds are
		/// the same as in the sibling classes, so a late-bound call by number reaches the same
		/// member on any of them.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void AddChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject ChartObject);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void RemoveChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject ChartObject);

		/// <summary>
		/// The old object comes first and the new one second.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(17)]
		public extern virtual void ModifyChartObject([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject OldChartObject, [MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ChartObject NewChartObject);

		/// <summary>
		/// The method takes no arguments, and its result is marshaled as an interface pointer that
		/// surfaces as ReportObjects.
		/// </summary>
		[DispId(18)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual ReportObjects QueryChartObjects();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(19)]
		public extern virtual void ApplyReportStyle([In] CrReportStyleEnum ReportStyle);
		/// <summary>
		/// These getters are read-only and, unlike the methods above, declare no DispId.
		/// </summary>
		public extern virtual AlraLios.ReportAppServer.ReportDefModel.ReportDefinition ReportDefinition { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportObjectController ReportObjectController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportSectionController ReportSectionController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		public extern virtual AlraLios.ReportAppServer.Controllers.ReportAreaController ReportAreaController { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
