/*
 * Binds a COM class with a single method that sets one property of a report area. The runtime
 * forwards the call to the COM object, passing the area as an interface pointer and the new value
 * as a VARIANT, so one signature serves every property in the enum.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C0DC6BEF-1368-4D38-90EE-11BB90550005")]
	[ComImport]
	public class ReportAreaControllerClass : ISCRReportAreaController, ReportAreaController
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		public extern virtual void SetProperty([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ISCRArea Area, [In] CrReportAreaPropertyEnum Property, [MarshalAs(UnmanagedType.Struct), In] object PropertyValue);
	}
}
