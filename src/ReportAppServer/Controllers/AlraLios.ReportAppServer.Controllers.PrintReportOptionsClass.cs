/*
 * Binds a creatable COM class whose members add, count, read by index and remove printer page
 * ranges for a print request. The runtime forwards each extern InternalCall call to the COM
 * object, and no range data is stored in .NET.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(2)]
	[Guid("C00318AA-B838-4745-A84F-369F3698B6E8")]
	[ComImport]
	public class PrintReportOptionsClass : ISCRPrintReportOptions, PrintReportOptions
	{
		/// <summary>
		/// The two reserved methods take no arguments and are hidden from the type library by flag
		/// 64.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743810)]
		[TypeLibFunc(64)]
		public extern virtual void reserved2();

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1610743811)]
		public extern virtual void reserved3();
		/// <summary>
		/// The count comes from the COM object and can be used with GetNthPrinterPageRange to walk
		/// the ranges.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(9)]
		public extern virtual int GetPrinterPageRangeCount();

		/// <summary>
		/// Each call returns one range's start and end through two out ints, so callers need no
		/// result object.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void GetNthPrinterPageRange([In] int idx, [Out] out int rangeStart, [Out] out int rangeEnd);
		/// <summary>
		/// A range is added as a start and end pair.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void AddPrinterPageRange([In] int rangeStart, [In] int rangeEnd);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void RemoveNthPrinterPageRange([In] int idx);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void RemoveAllPrinterPageRanges();
	}
}
