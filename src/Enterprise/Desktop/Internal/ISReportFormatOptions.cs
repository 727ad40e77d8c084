/*
 * Declares the COM interface for a report's format options. It has two setup calls that hand it
 * related objects, and getters for one option object per output format. SetExtraObject and
 * SetObjects carry DispIds and InternalCall. The members after them have neither, so the runtime
 * binds them by vtable slot in declaration order after SetObjects.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using AlraLios.Enterprise;			
using AlraLios.Enterprise.Internal;


namespace AlraLios.Enterprise.Desktop.Internal 
{
    /// <summary>
    /// TypeLibType 0x1040 marks the interface dual and dispatchable. The Guid must equal the native
    /// interface ID for a cast to this type to succeed.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("E0AC29F1-6F96-11D3-802F-00A0C9DA514D")]
    public interface ISReportFormatOptions
	{
        /// <summary>
        /// The argument is marshalled as a plain IUnknown pointer, so any COM object can be passed.
        /// </summary>
        [DispId(0xf3), MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraObject([In, MarshalAs(UnmanagedType.IUnknown)] object extraObject);
        /// <summary>
        /// The two objects cross as interface pointers. llocale is passed by value as a 32-bit int.
        /// </summary>
        [DispId(0x107), MethodImpl(MethodImplOptions.InternalCall)]
        void SetObjects([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pInfoObj, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Properties pProps, [In] int llocale);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Desktop.Internal.ISExcelDataOnlyFormat ExcelDataOnlyFormat { get; }
        AlraLios.Enterprise.Desktop.Internal.ISExcelFormat ExcelFormat { get; }
        /// <summary>
        /// Format is the only member here with a setter besides UseOptionsInReportFile.
        /// </summary>
        AlraLios.Enterprise.Desktop.CeReportFormat Format { get; set; }
        AlraLios.Enterprise.Desktop.Internal.ISPaginatedTextFormat PaginatedTextFormat { get; }
        AlraLios.Enterprise.Desktop.Internal.ISPDFFormat PDFFormat { get; }
        AlraLios.Enterprise.Desktop.Internal.ISPlainTextFormat PlainTextFormat { get; }
        AlraLios.Enterprise.Desktop.Internal.ISRichTextEditableFormat RichTextEditableFormat { get; }
        AlraLios.Enterprise.Desktop.Internal.ISRichTextFormat RichTextFormat { get; }
        AlraLios.Enterprise.Desktop.Internal.ISTextFormatCharacterSeparated TextFormatCharacterSeparated { get; }
        AlraLios.Enterprise.Desktop.Internal.ISTextFormatPaginated TextFormatPaginated { get; }
        AlraLios.Enterprise.Desktop.Internal.ISTextFormatTabSeparated TextFormatTabSeparated { get; }
        /// <summary>
        /// The default indexer, exposed as Item, is keyed by an InfoObject and returns that
        /// object's XML format options.
        /// </summary>
        AlraLios.Enterprise.Desktop.Internal.ISXMLFormat this[AlraLios.Enterprise.Internal.InfoObject p0] { get; }
        bool UseOptionsInReportFile { get; set; }
        AlraLios.Enterprise.Desktop.Internal.ISWordFormat WordFormat { get; }
    }
}
