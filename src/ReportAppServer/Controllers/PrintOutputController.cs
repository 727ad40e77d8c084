/*
 * Declares two COM dual interfaces. The first exports a report to a byte array, prints it, and
 * reads or changes print options, margins, printer, driver, orientation, custom paper size, margin
 * formulas and paper bins. The second counts, adds, reads and removes printer page ranges, each a
 * start and end pair addressed by index. Early-bound calls bind by declaration order, so members
 * in either interface may not be reordered.
 */
namespace AlraLios.ReportAppServer.Controllers
{
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.CommonObjectModel;
    using AlraLios.ReportAppServer.ReportDefModel;

    [ComImport, Guid("be28e85e-8cf2-43dd-8936-967ae8e54b47"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISCRPrintOutputController
    {
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(2)]
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(3)]
        void Unadvise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
        /// <summary>
        /// Omitting Reserved from C# passes 0.
        /// </summary>
        [DispId(6)]
        ByteArray Export([In] CrReportExportFormatEnum exportFormat, [In] int Reserved = 0);
        [DispId(7)]
        PrintOptions GetPrintOptions();
        [DispId(8)]
        void ModifyPrintOptions([MarshalAs(UnmanagedType.Interface), In] PrintOptions newVal);
        [DispId(9)]
        void ModifyPageMargins([In] int left, [In] int right, [In] int top, [In] int bottom);
        [DispId(10)]
        void ModifyPrinterName([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        [DispId(11)]
        void ModifyPaperOrientation([In] CrPaperOrientationEnum newVal);
        /// <summary>
        /// Takes a full ExportOptions object where Export takes only a format enum.
        /// </summary>
        [DispId(12)]
        ByteArray ExportEx([MarshalAs(UnmanagedType.Interface), In] ExportOptions exportOptions);
        /// <summary>
        /// options is optional, so callers may leave it out.
        /// </summary>
        [DispId(13)]
        void PrintReport([Optional, MarshalAs(UnmanagedType.Interface), In] PrintReportOptions options);
        /// <summary>
        /// Height comes before width in this call.
        /// </summary>
        [DispId(14)]
        void ModifyUserPaperSize([In] int height, [In] int width);
        /// <summary>
        /// GetAvailableBins and GetAvailableBinNames each take a printer name and return arrays
        /// marshaled as COM safe arrays, with the bins as 16-bit values.
        /// </summary>
        [DispId(0x0f)]
        short[] GetAvailableBins([In, MarshalAs(UnmanagedType.BStr)] string pPrinterName);
        [DispId(0x10)]
        string[] GetAvailableBinNames([In, MarshalAs(UnmanagedType.BStr)] string pPrinterName);
        [DispId(0x11)]
        XMLExportFormats GetSavedXMLExportFormats();
        [DispId(0x12)]
        void SetPageMarginFormula([In] CrPageMarginConditionFormulaTypeEnum pageMarginConditionFormulaType, [MarshalAs(UnmanagedType.Interface), In] ConditionFormula newPageMarginConditionFormula);
        [DispId(0x13)]
        void ModifyDriverName([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        /// <summary>
        /// Hidden from type library browsers; it takes a page request context rather than print
        /// options.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x14)]
        void PrintReportWithDialog([In, MarshalAs(UnmanagedType.Interface)] PageRequestContext pPageRequestContext);
    }
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("52ac4884-ac84-48fe-b420-c6ff9d97b9be")]
    public interface ISCRPrintReportOptions
    {
        /// <summary>
        /// reserved2 and reserved3 hold vtable slots ahead of the page-range methods, so removing
        /// or moving them would shift every later early-bound call onto the wrong slot.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x60020002)]
        void reserved2();
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(0x60020003)]
        void reserved3();
        [DispId(9)]
        int GetPrinterPageRangeCount();
        /// <summary>
        /// The range at idx comes back through the two out parameters.
        /// </summary>
        [DispId(10)]
        void GetNthPrinterPageRange([In] int idx, out int rangeStart, out int rangeEnd);
        [DispId(11)]
        void AddPrinterPageRange([In] int rangeStart, [In] int rangeEnd);
        [DispId(12)]
        void RemoveNthPrinterPageRange([In] int idx);
        [DispId(13)]
        void RemoveAllPrinterPageRanges();
    }
}
