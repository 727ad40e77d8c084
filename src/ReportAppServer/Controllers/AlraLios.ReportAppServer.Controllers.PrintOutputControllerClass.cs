/*
 * Binds a creatable COM class (TypeLibType 2) that prints and exports a report and changes its
 * print settings. The runtime forwards each extern InternalCall member to the COM object named by
 * the GUID, and the marshalling attributes decide how each argument crosses the boundary.
 * ComSourceInterfaces names the events interface in a null-terminated list, and the _Event
 * interface lets .NET handlers subscribe to those events. Export and ExportEx both return the
 * output as a ByteArray interface. GetPrintOptions and ModifyPrintOptions read and replace all the
 * print options as one object, while each Modify method that follows changes a single setting.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRPrintOutputControllerEvents\0\0")]
	[TypeLibType(2)]
	[Guid("C039479C-89F1-46A1-968E-28079AD7FEC8")]
	[ComImport]
	public class PrintOutputControllerClass : ISCRPrintOutputController, PrintOutputController, _ISCRPrintOutputControllerEvents_Event
	{
		/// <summary>
		/// Flag 64 hides Advise and Unadvise from the type library, and each takes the event sink
		/// as a raw IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(64)]
		[DispId(2)]
		public extern virtual void Advise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);

		[DispId(3)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Unadvise([MarshalAs(UnmanagedType.IUnknown), In] object pVal);

		/// <summary>
		/// Reserved is optional, so callers who omit it pass 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		public extern virtual ByteArray Export([In] CrReportExportFormatEnum exportFormat, [In, Optional, DefaultParameterValue(0)] int Reserved);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ReportDefModel.PrintOptions GetPrintOptions();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		public extern virtual void ModifyPrintOptions([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.PrintOptions newVal);
		/// <summary>
		/// The four margins go over as separate ints in left, right, top, bottom order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(9)]
		public extern virtual void ModifyPageMargins([In] int left, [In] int right, [In] int top, [In] int bottom);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void ModifyPrinterName([MarshalAs(UnmanagedType.BStr), In] string newVal);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(11)]
		public extern virtual void ModifyPaperOrientation([In] CrPaperOrientationEnum newVal);

		/// <summary>
		/// ExportEx takes one options object in place of the format enum and reserved int that
		/// Export uses.
		/// </summary>
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual ByteArray ExportEx([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ExportOptions exportOptions);
		/// <summary>
		/// The options default to null, so PrintReport can be called with no argument.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void PrintReport([MarshalAs(UnmanagedType.Interface), In] PrintReportOptions options = null);
		/// <summary>
		/// Height is passed before width.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		public extern virtual void ModifyUserPaperSize([In] int height, [In] int width);
		/// <summary>
		/// For the printer named by the BSTR, the bins come back as a SAFEARRAY of 16-bit integers
		/// marshalled into short[]. GetAvailableBinNames returns a SAFEARRAY of BSTRs as string[]
		/// for the same kind of printer name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I2)]
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual short[] GetAvailableBins([MarshalAs(UnmanagedType.BStr), In] string pPrinterName);
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(16)]
		public extern virtual string[] GetAvailableBinNames([MarshalAs(UnmanagedType.BStr), In] string pPrinterName);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual ReportDefModel.XMLExportFormats GetSavedXMLExportFormats();
		/// <summary>
		/// The condition formula goes over as an interface pointer, and the enum selects which page
		/// margin it applies to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(18)]
		public extern virtual void SetPageMarginFormula([In] CrPageMarginConditionFormulaTypeEnum pageMarginConditionFormulaType, [MarshalAs(UnmanagedType.Interface), In] ReportDefModel.ConditionFormula newPageMarginConditionFormula);
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void ModifyDriverName([MarshalAs(UnmanagedType.BStr), In] string newVal);

		/// <summary>
		/// Flag 64 hides this method in the type library, and the page request context is passed as
		/// an interface pointer.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void PrintReportWithDialog([MarshalAs(UnmanagedType.Interface), In] ReportDefModel.PageRequestContext pPageRequestContext);
	}
}
