/*
 * Declares the .NET view of a set of COM types: a help-mapping struct, dispatch-ID enums, option
 * enums, coclass wrappers and the OLE IAdviseSink interface. None of the types call each other in
 * managed code. Each coclass wrapper is marked ComImport with extern InternalCall methods.
 * Constructing one creates the COM object registered under its Guid, and each method call is
 * forwarded by the runtime to that object. The only call order the signatures show is for document
 * summary reading: the uint id returned by StartReadingOLEDocumentSummaryInfo is the id the Read
 * and End methods take.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IMoniker = System.Runtime.InteropServices.ComTypes.IMoniker;
    using tagFORMATETC = System.Runtime.InteropServices.ComTypes.FORMATETC;
    
    /// <summary>
    /// Sequential layout with Pack=4 and two uint fields gives an 8-byte struct with no padding, so
    /// field order must stay as declared to match the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("1E8C4BF7-63E2-11d4-9E1A-00902741EE80")]
    public struct HelpEntry
    {
        public uint m_nIDD;
        public uint m_nHID;
    }
    /// <summary>
    /// Each member is DISPID_VLT_BASE plus an offset: 0x7d0 is 2000, so TABLEID is 2001, TABLENAME
    /// 2002, TABLEFIELDS 2003 and TABLEDIM 2004. Members are listed alphabetically, not
    /// numerically. FHidden keeps the enum out of type-library browsers.
    /// </summary>
    [Guid("F82E5838-87F1-11d3-9DB1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_VLT
    {
        DISPID_VLT_BASE = 0x7d0,
        DISPID_VLT_TABLEDIM = 0x7d4,
        DISPID_VLT_TABLEFIELDS = 0x7d3,
        DISPID_VLT_TABLEID = 0x7d1,
        DISPID_VLT_TABLENAME = 0x7d2
    }
    [Guid("F82E5837-87F1-11d3-9DB1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_VLF
    {
        /// <summary>
        /// Base 0x3e8 is 1000, so FIELDID is 1001 and FIELDNAME is 1002.
        /// </summary>
        DISPID_VLF_BASE = 0x3e8,
        DISPID_VLF_FIELDID = 0x3e9,
        DISPID_VLF_FIELDNAME = 0x3ea
    }
    [Guid("7434AF9B-3ABA-4D8F-A366-DC2AA3D3072E"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_VLI
    {
        /// <summary>
        /// Base 0x1388 is 5000, so GETLIST is 5001 and GETIMAGE is 5002.
        /// </summary>
        DISPID_VLI_BASE = 0x1388,
        DISPID_VLI_GETLIST = 0x1389,
        DISPID_VLI_GETIMAGE = 0x138a
    }
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("F82E5839-87F1-11d3-9DB1-00902741EE80")]
    public enum DISPID_VLL
    {
        /// <summary>
        /// Base 0xbb8 is 3000. FROMFIELD is 3001, TOFIELD 3002, ARROWDIRECTION 3003, FROMTABLE 3004
        /// and TOTABLE 3005, so the alphabetical listing hides the numeric order.
        /// </summary>
        DISPID_VLL_ARROWDIRECTION = 0xbbb,
        DISPID_VLL_BASE = 0xbb8,
        DISPID_VLL_FROMFIELD = 0xbb9,
        DISPID_VLL_FROMTABLE = 0xbbc,
        DISPID_VLL_TOFIELD = 0xbba,
        DISPID_VLL_TOTABLE = 0xbbd
    }
    [Guid("F82E5836-87F1-11d3-9DB1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_VLC
    {
        /// <summary>
        /// Base 0x2710 is 10000, and the members run from 10001 to 10009. Here _NEWENUM is 10003
        /// rather than the value -4 that DISPID_FREC uses.
        /// </summary>
        DISPID_VLC__NEWENUM = 0x2713,
        DISPID_VLC_ADD = 0x2714,
        DISPID_VLC_BASE = 0x2710,
        DISPID_VLC_COUNT = 0x2711,
        DISPID_VLC_FINDINDEXOF = 0x2715,
        DISPID_VLC_FINDINDEXOFBYID = 0x2716,
        DISPID_VLC_INSERT = 0x2719,
        DISPID_VLC_ITEM = 0x2712,
        DISPID_VLC_REMOVE = 0x2717,
        DISPID_VLC_REMOVEALL = 0x2718
    }
    [Guid("F82E5835-87F1-11d3-9DB1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_VL
    {
        /// <summary>
        /// Values fall into separate bands: 200 to 202, 300 to 302, 400 to 410, 2000 to 2001 and
        /// 4000 to 4025 (0xfa0 to 0xfb9). Look up a member by its value, not its position.
        /// </summary>
        DISPID_VL_ADD_TABLE = 300,
        DISPID_VL_ADDLINK = 0xfa8,
        DISPID_VL_ADDTABLE = 0xfa4,
        DISPID_VL_ADDTABLEOBJECT = 0xfb1,
        DISPID_VL_AUTO_ARRANGE = 400,
        DISPID_VL_BASE = 0xfa0,
        DISPID_VL_CLEANUP = 0xfb3,
        DISPID_VL_CREATEFIELDDATAOBJECT = 0xfac,
        DISPID_VL_CREATETABLEDATAOBJECT = 0xfab,
        DISPID_VL_GETFIELDIDOFDATAOBJECT = 0xfae,
        DISPID_VL_GETTABLEIDOFDATAOBJECT = 0xfad,
        DISPID_VL_ICON = 0xfb9,
        DISPID_VL_LINKS = 0xfa2,
        DISPID_VL_MODEL = 200,
        /// <summary>
        /// 0x7d0 and 0x7d1 are 2000 and 2001, numerically equal to DISPID_VLT_BASE and
        /// DISPID_VLT_TABLEID. Compare values only within the same enum.
        /// </summary>
        DISPID_VL_NO_MODEL_MSG = 0x7d0,
        DISPID_VL_NO_TABLE_MSG = 0x7d1,
        DISPID_VL_OPTIONS = 0xfb6,
        DISPID_VL_PROMPT_LOCATE_TABLE = 410,
        DISPID_VL_QUERYADDLINK = 0xfa7,
        DISPID_VL_QUERYADDTABLE = 0xfa3,
        DISPID_VL_QUERYREMOVELINK = 0xfa9,
        DISPID_VL_QUERYREMOVETABLE = 0xfa5,
        DISPID_VL_REFRESH_NAMES = 0xfb4,
        DISPID_VL_REMOVE_LINK = 0x12e,
        DISPID_VL_REMOVE_TABLE = 0x12d,
        DISPID_VL_REMOVELINK = 0xfaa,
        DISPID_VL_REMOVETABLE = 0xfa6,
        DISPID_VL_RENDERER = 0xfb7,
        DISPID_VL_SELECTEDFIELDS = 0xfb0,
        DISPID_VL_SELECTEDLINK = 0xfb2,
        DISPID_VL_SELECTEDTABLE = 0xfaf,
        DISPID_VL_SHOWVIEW = 0xfb8,
        DISPID_VL_SMART_LINKING = 0x191,
        DISPID_VL_SORT_FIELDS = 0xfb5,
        DISPID_VL_TABLES = 0xfa1,
        DISPID_VL_UNDO_MANAGER = 0xca
    }
    [Guid("F82E583B-87F1-11d3-9DB1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_FREC
    {
        DISPID_FREC_BASE = 0x2710,
        DISPID_FREC_COUNT = 0x2711,
        /// <summary>
        /// 0 and -4 are the standard automation IDs for a default member and an enumerator, so
        /// automation clients can index and iterate this collection without knowing the
        /// 0x2710-based IDs.
        /// </summary>
        DISPID_FREC_ITEM = 0,
        DISPID_FREC__NEWENUM = -4
    }
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("F82E583C-87F1-11d3-9DB1-00902741EE80")]
    public enum DISPID_FRE
    {
        /// <summary>
        /// Base 0x3e8 is 1000, the same number as DISPID_VLF_BASE; the members here run from 1001
        /// to 1021.
        /// </summary>
        DISPID_FRE_ADDMULTIPLEVALUETEXT = 0x3f9,
        DISPID_FRE_BASE = 0x3e8,
        DISPID_FRE_BROWSEVALUETEXTHAVECHANGED = 0x3fc,
        DISPID_FRE_CLEANUP = 0x3fd,
        DISPID_FRE_GETBROWSEVALUETEXTS = 0x3ef,
        DISPID_FRE_GETFIELDNAME = 0x3e9,
        DISPID_FRE_GETMULTIPLEVALUETEXTS = 0x3f8,
        DISPID_FRE_GETNUMRELATIONS = 0x3ea,
        DISPID_FRE_GETNUMSELECTIONS = 0x3f0,
        DISPID_FRE_GETRELATION = 0x3ed,
        DISPID_FRE_GETRELATIONCATEGORY = 0x3eb,
        DISPID_FRE_GETRELATIONNAME = 0x3ec,
        DISPID_FRE_GETSELECTION = 0x3f2,
        DISPID_FRE_GETSELECTIONNAME = 0x3f1,
        DISPID_FRE_GETVALUE2TEXT = 0x3f6,
        DISPID_FRE_GETVALUETEXT = 0x3f4,
        DISPID_FRE_REMOVEMULTIPLEVALUETEXT = 0x3fa,
        DISPID_FRE_RESETVALUES = 0x3fb,
        DISPID_FRE_SETRELATION = 0x3ee,
        DISPID_FRE_SETSELECTION = 0x3f3,
        DISPID_FRE_SETVALUE2TEXT = 0x3f7,
        DISPID_FRE_SETVALUETEXT = 0x3f5
    }
    [Guid("F82E5842-87F1-11d3-9DB1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ILinkEditorEvents
    {
        DISPID_ILinkEditorEventsOnContextMenu = 1,
        DISPID_ILinkEditorEventsOnDoubleClick = 3,
        DISPID_ILinkEditorEventsOnSelectionChange = 2
    }
    [Guid("60374873-7B8C-11d3-9176-00902741EE7C"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ILinkEditorModelEvents
    {
        /// <summary>
        /// Event IDs run from 1 to 6 with no gaps. Listing order is alphabetical, not numeric.
        /// </summary>
        DISPID_ILinkEditorModelEventsOnAddLink = 4,
        DISPID_ILinkEditorModelEventsOnAddTable = 2,
        DISPID_ILinkEditorModelEventsOnDataChanged = 1,
        DISPID_ILinkEditorModelEventsOnModifyLinksBetweenTables = 6,
        DISPID_ILinkEditorModelEventsOnRemoveLink = 5,
        DISPID_ILinkEditorModelEventsOnRemoveTable = 3
    }
    [Guid("97B01A27-B91D-44c0-BD47-B9BCF041F74D")]
    public enum EI_STATUS
    {
        /// <summary>
        /// Zero is IES_UNKNOWN, so default(EI_STATUS) and an unset field read as unknown.
        /// </summary>
        IES_UNKNOWN = 0,
        IES_RESOLVED = 1,
        IES_MULTICHIOCES = 2,
        IES_LASTCHIOCE = 3
    }
    [Guid("9EC89824-4625-11d4-9E0F-00902741EE80")]
    public enum FRRelationCategory
    {
        /// <summary>
        /// FRCAT_NO is 0, so default(FRRelationCategory) means no relation category.
        /// </summary>
        FRCAT_NO = 0,
        FRCAT_SINGLE = 1,
        FRCAT_MULTIPLE = 2,
        FRCAT_RANGE = 3,
        FRCAT_SELECTION = 4
    }
    [Guid("9EC89834-4625-11d4-9E0F-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_ISAValueGridControlEventsEnum
    {
        DISPID_ISAValueGridControlEvents_OnContextMenu = 1,
        DISPID_ISAValueGridControlEvents_OnDoubleClicked = 3,
        DISPID_ISAValueGridControlEvents_OnSelectionChanged = 2,
        DISPID_ISAValueGridControlEvents_OnToolbarButtonClicked = 4
    }
    [Guid("3A9D1F00-F81E-11d2-B1F1-00A0C9C8464C")]
    public enum EnumCBFormat
    {
        /// <summary>
        /// eCBF_TEXT is 0 and is therefore the default value; eCBF_HTML is 1.
        /// </summary>
        eCBF_HTML = 1,
        eCBF_TEXT = 0
    }
    [Guid("92C87B28-B8EC-11d3-9DD1-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum DISPID_IItemEditModelEventsEnum
    {
        DISPID_OnItemsAdded = 2,
        DISPID_OnItemsChanged = 1,
        DISPID_OnItemsMoved = 4,
        DISPID_OnItemsRemoved = 3
    }
    [Guid("186FD110-0290-11d3-BADD-00A0C9B82A37")]
    public enum EnumShowWindowCommand
    {
        /// <summary>
        /// The values match the Win32 SW_ show-window constants. Several names share a value
        /// (NORMAL and SHOWNORMAL are 1, MAXIMIZE and SHOWMAXIMIZED are 3, MAX and FORCEMINIMIZE
        /// are 11), so Enum.ToString on such a value may return either name.
        /// </summary>
        SWC_FORCEMINIMIZE = 11,
        SWC_HIDE = 0,
        SWC_MAX = 11,
        SWC_MAXIMIZE = 3,
        SWC_MINIMIZE = 6,
        SWC_NORMAL = 1,
        SWC_RESTORE = 9,
        SWC_SHOW = 5,
        SWC_SHOWDEFAULT = 10,
        SWC_SHOWMAXIMIZED = 3,
        SWC_SHOWMINIMIZED = 2,
        SWC_SHOWMINNOACTIVE = 7,
        SWC_SHOWNA = 8,
        SWC_SHOWNOACTIVATE = 4,
        SWC_SHOWNORMAL = 1
    }
    [Guid("1CA9F730-FDAD-11d2-BAC4-00A0C9B82A37")]
    public enum EnumFileDialogFlag
    {
        /// <summary>
        /// Apart from DEFAULT, each member is a single bit, so members combine with bitwise OR. For
        /// example, SAVEDIALOG | OVERWRITEPROMPT is 0x10 | 0x20 = 0x30, which is 48. Without a
        /// Flags attribute, ToString prints such a combination as the number.
        /// </summary>
        FILEDIALOG_CHECKPREVIEW = 0x1000,
        FILEDIALOG_CHECKPROPERTY = 0x2000,
        FILEDIALOG_DEFAULT = 0,
        FILEDIALOG_OVERWRITEPROMPT = 0x20,
        FILEDIALOG_SAVEDIALOG = 0x10,
        FILEDIALOG_SHOWPREVIEW = 2,
        FILEDIALOG_SHOWPROPERTY = 1
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D589512F-FEFF-4fdf-995C-AABD4BE6C098")]
    public class ExcelOpenerObjClass : IExcelOpenerObj, ExcelOpenerObj
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool StartExcel();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void StartSystemClipboard();
        /// <summary>
        /// TypeLibFunc 65 combines FRestricted (1) and FHidden (64), so type-library browsers and
        /// scripting clients do not list these members. Their dispatch IDs are 15 and 16.
        /// </summary>
        [TypeLibFunc((short) 65), DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved0();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void EndSystemClipboard();
        [TypeLibFunc((short) 65), DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void __Z__________Reserved1();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddSystemClipboardData([In] int format, [In, MarshalAs(UnmanagedType.BStr)] string data);
        /// <summary>
        /// The returned uint is the id that ReadOLEDocumentSummaryString,
        /// ReadOLEDocumentSummaryThumbNail and EndReadingOLEDocumentSummaryInfo take. Pass the same
        /// value to each and end with EndReadingOLEDocumentSummaryInfo.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint StartReadingOLEDocumentSummaryInfo([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOpenReportName([In] int lFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialPath, [MarshalAs(UnmanagedType.BStr), In] string bstrFilters, [MarshalAs(UnmanagedType.BStr), In] string bstrTitle);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadOLEDocumentSummaryString([In] uint id, [In] int propId);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteCommand([In] bool bSetOwnerWindow, [MarshalAs(UnmanagedType.BStr), In] string bstrVerb, [MarshalAs(UnmanagedType.BStr), In] string bstrFile, [MarshalAs(UnmanagedType.BStr), In] string bstrParameters, [MarshalAs(UnmanagedType.BStr), In] string bstrDirectory, [In] int lShowCmd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void EndReadingOLEDocumentSummaryInfo([In] uint id);
        /// <summary>
        /// Width, height and buffer are all passed in and out by reference, so the caller's
        /// variables are both read and overwritten. The buffer is a 32-bit uint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern bool ReadOLEDocumentSummaryThumbNail([In] uint id, [In, Out] ref int pWidth, [Out, In] ref int pHeight, [Out, In] ref uint pBuffer);
        /// <summary>
        /// The parent window handle is marshaled as a 32-bit uint.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOpenReportNameEx([In] uint hwndParent, [In] int lFlags, [MarshalAs(UnmanagedType.BStr), In] string bstrInitialPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilters, [In, MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In] uint reserved);
        /// <summary>
        /// The workbook is marshaled as an IDispatch pointer, so any object passed must be
        /// exposable to COM through IDispatch.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool StartExcelEx([MarshalAs(UnmanagedType.IDispatch), In] object pdispWorkbook, [In, MarshalAs(UnmanagedType.BStr)] string bstrXLSWorksheet, [In, MarshalAs(UnmanagedType.BStr)] string bstrXLSRange);
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("93809AFA-2475-4650-A2CA-A076A51A7909"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FieldRangeEditorClass : IFieldRangeEditor, FieldRangeEditor
    {
        /// <summary>
        /// Both flags are marshaled as bool. The dispatch IDs are 10 for Accept and 100 for
        /// RefreshFieldName.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Accept([In] bool notifyError, [In] bool vbFocusFailedControl);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        public virtual extern void RefreshFieldName();
    }

    [ComImport, Guid("8A9028B5-ECBC-4a0d-8951-2F7B0DFBF2DA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class EditItemsClass : IEditItems, EditItems
    {
        /// <summary>
        /// Unlike the other coclasses, these methods carry no DispId attributes. Items are reached
        /// by an int index through GetItem, with GetCount giving the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEditItem GetItem([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IEditItem pItem);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("088A045A-1DED-4b78-B21A-B90B4F51756C"), ComImport]
    public class DummyValueGridClass : ISAValueGrid, DummyValueGrid
    {
        /// <summary>
        /// SpecialName together with the get_ prefix marks this as a property getter. MarshalAs
        /// Struct returns the cell as a VARIANT, so its managed type depends on what the object
        /// puts in it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern object get_value([In] int iRow, [In] int iCol);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        /// <summary>
        /// Advise and Unadvise take the same listener interface. Call Unadvise with the same
        /// listener that was advised to detach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Advise([In, MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unadvise([In, MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
    }

    [ComImport, Guid("E16BAE71-66B0-4d1f-BEA6-6F9DCAC81D47"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FontDescClass : IFontDesc, FontDesc
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(200), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern FontDesc Duplicate();
        /// <summary>
        /// 0x270f is dispatch ID 9999. The result is returned through the out parameter.
        /// </summary>
        [DispId(0x270f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZZZ(out int pop, int pid);
    }

    [ComImport, Guid("5AAF9772-CCE2-45df-9682-0865EE0DB9CE"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class FormatDescClass : IFormatDesc, FormatDesc
    {
        /// <summary>
        /// Duplicate is optional and marshaled as a VARIANT. When a C# caller omits it,
        /// Type.Missing is passed, which interop sends as a missing-parameter VARIANT.
        /// </summary>
        [DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FontDesc GetFont([In, Optional, MarshalAs(UnmanagedType.Struct)] object Duplicate);
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFont([MarshalAs(UnmanagedType.Interface), In] FontDesc pFont);
        /// <summary>
        /// Shares dispatch IDs 200 and 9999 with FontDescClass, because dispatch IDs are scoped to
        /// each interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(200)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FormatDesc Duplicate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x270f)]
        public virtual extern void ZZZ(out int pop, int pid);
    }

    /// <summary>
    /// The Guid is the standard OLE IAdviseSink IID. InterfaceIsIUnknown binds calls by vtable
    /// slot, so method declaration order must stay as it is.
    /// </summary>
    [ComImport, Guid("0000010F-0000-0000-C000-000000000046"), ComConversionLoss, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAdviseSink
    {
        /// <summary>
        /// The storage medium arrives as a raw IntPtr; ComAliasName only records its type-library
        /// type name, so the callee must interpret the pointer itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteOnDataChange([In] ref tagFORMATETC pformatetc, [In, ComAliasName("AlraLios.ReportAppServer.CommonControls.wireASYNC_STGMEDIUM")] IntPtr pStgmed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteOnViewChange([In] uint dwAspect, [In] int lindex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteOnRename([In, MarshalAs(UnmanagedType.Interface)] IMoniker pmk);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteOnSave();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteOnClose();
    }
}
