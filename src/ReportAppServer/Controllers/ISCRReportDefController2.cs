/*
 * Declares a dual COM interface, extending ISCRReportDefController, through which managed code
 * reaches the report definition and its object, section and area controllers, and adds, removes,
 * changes and lists chart objects. Each method is an interop stub with a fixed dispatch
 * identifier, so late-bound and vtable callers reach the same server members, and the bodies run
 * on the COM side. Advise, Unadvise, BeginTransaction and EndTransaction are hidden from type
 * library browsers but can still be called.
 */
namespace AlraLios.ReportAppServer.Controllers
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Security.Permissions;
	using AlraLios.ReportAppServer.CommonObjectModel;
	using AlraLios.ReportAppServer.ReportDefModel;


	// ****************************************************
	// Interface definition for ISCRReportDefController2
	// IID: {8B654221-CF28-4A26-9902-2226D56C8D60}
	// ****************************************************
	/// <summary>
	/// <para>The Report Definition Controller</para>
	/// </summary>
	[ComImport]
	[Guid("8B654221-CF28-4A26-9902-2226D56C8D60")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISCRReportDefController2 : ISCRReportDefController
	{
		/// <summary>
		/// The argument is passed as a raw IUnknown pointer, so any COM object can be supplied
		/// without naming a specific interface type.
		/// </summary>
		[DispId(2)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Advise ([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[DispId(3)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Unadvise ([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddChartObject ([In, MarshalAs(UnmanagedType.Interface)] ChartObject ChartObject);
		/// <summary>
		/// The hexadecimal dispatch identifiers continue the decimal run: 0x10 is 16, right after
		/// AddChartObject's 15, and the run goes up to 0x13, which is 19.
		/// </summary>
		[DispId(0x10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveChartObject ([In, MarshalAs(UnmanagedType.Interface)] ChartObject ChartObject);
		/// <summary>
		/// Both chart objects cross as interface pointers, with the current object first and its
		/// replacement second.
		/// </summary>
		[DispId(0x11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ModifyChartObject (
			[In, MarshalAs(UnmanagedType.Interface)] ChartObject OldChartObject, 
			[In, MarshalAs(UnmanagedType.Interface)] ChartObject NewChartObject);
		/// <summary>
		/// The result comes back as an interface pointer, which the runtime wraps as ReportObjects.
		/// </summary>
		[DispId(0x12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportObjects QueryChartObjects();
		[DispId(0x13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ApplyReportStyle ([In] CrReportStyleEnum ReportStyle);
		/// <summary>The report definition and the controllers of its areas, sections and objects.</summary>
		AlraLios.ReportAppServer.ReportDefModel.ReportDefinition ReportDefinition { get; }
		AlraLios.ReportAppServer.Controllers.ReportObjectController ReportObjectController { get; }
		AlraLios.ReportAppServer.Controllers.ReportSectionController ReportSectionController { get; }
		AlraLios.ReportAppServer.Controllers.ReportAreaController ReportAreaController { get; }
		[DispId(7)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void BeginTransaction();
		[DispId(8)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void EndTransaction();
	}
}
