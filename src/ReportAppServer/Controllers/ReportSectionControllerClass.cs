/*
 * Wraps a native COM class for changing a report's sections, where each `extern` method sends its
 * arguments through COM interop to the object the GUID selects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.ReportDefModel;
namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("B789B4B4-175A-4F97-9056-77ACD5AD50D1")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	public class ReportSectionControllerClass : ISCRReportSectionController, ReportSectionController
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void SetProperty([MarshalAs(UnmanagedType.Interface), In] Section Section, [In] CrReportSectionPropertyEnum Property, [MarshalAs(UnmanagedType.Struct), In] object PropertyValue);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern void Remove([MarshalAs(UnmanagedType.Interface), In] Section Section);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] Section Section, [MarshalAs(UnmanagedType.Interface), In] ISCRArea Area, [In] int IndexToAdd);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void AutoFitSections([MarshalAs(UnmanagedType.Struct)] object sections);
	}
}
