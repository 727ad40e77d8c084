// The COM declarations that this part's type-library import names but lacks: coclass interfaces
// (one per XClass), event interfaces with their _Event interfaces and handler delegates (as the
// SinkHelpers call them), and default interfaces (as their classes implement them).
namespace AlraLios.ReportAppServer.CommonControls
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares no members, yet ItemEdit still inherits its _IItemEditEvents_Event marker like the
    /// other controls.
    /// </summary>
    public interface _IItemEditEvents
    {
    }
    public interface _IItemEditEvents_Event { }
    /// <summary>
    /// OnListChanged takes no arguments, so a handler learns only that the list changed and must
    /// query RecentFiles for the new content.
    /// </summary>
    public interface _IRecentFilesEvents
    {
        void OnListChanged();
    }
    public interface _IRecentFilesEvents_Event { }
    /// <summary>
    /// Matches OnListChanged exactly: no parameters and no result.
    /// </summary>
    public delegate void _IRecentFilesEvents_OnListChangedEventHandler();
    /// <summary>
    /// Notifications of the value grid control: context menu, selection, double click, toolbar
    /// clicks, and raw mouse and key input.
    /// </summary>
    public interface _ISAValueGridControlEvents
    {
        /// <summary>
        /// The final bool goes by reference, so the handler can write a value that the raiser reads
        /// back. OnToolbarButtonClicked passes its bool the same way.
        /// </summary>
        void OnContextMenu(int A_1, int A_2, CaValueGridControlContext A_3, ref bool A_4);
        void OnSelectionChanged();
        void OnDoubleClicked(CaValueGridControlContext A_1);
        void OnToolbarButtonClicked(CaValueGridToolbarButtonIDEnum A_1, ref bool A_2);
        /// <summary>
        /// All three mouse notifications share one signature of two shorts and two ints, so one
        /// handler method can serve all three.
        /// </summary>
        void MouseDown(short A_1, short A_2, int A_3, int A_4);
        void MouseMove(short A_1, short A_2, int A_3, int A_4);
        void MouseUp(short A_1, short A_2, int A_3, int A_4);
        /// <summary>
        /// The first short goes by reference in all three key notifications, so a handler can
        /// replace the value the raiser reads back after the call.
        /// </summary>
        void KeyDown(ref short A_1, short A_2);
        void KeyPress(ref short A_1);
        void KeyUp(ref short A_1, short A_2);
    }
    public interface _ISAValueGridControlEvents_Event { }
    /// <summary>
    /// Here A_4 is out rather than the interface's ref. C# therefore requires every handler to
    /// assign it before returning, and whatever the raiser passed in is not readable inside the
    /// handler.
    /// </summary>
    public delegate void _ISAValueGridControlEvents_OnContextMenuEventHandler(int A_1, int A_2, CaValueGridControlContext A_3, out bool A_4);
    public delegate void _ISAValueGridControlEvents_OnSelectionChangedEventHandler();
    public delegate void _ISAValueGridControlEvents_OnDoubleClickedEventHandler(CaValueGridControlContext A_1);
    /// <summary>
    /// A_2 is out, as in the context-menu delegate, so every handler must set it before returning.
    /// </summary>
    public delegate void _ISAValueGridControlEvents_OnToolbarButtonClickedEventHandler(CaValueGridToolbarButtonIDEnum A_1, out bool A_2);
    public delegate void _ISAValueGridControlEvents_MouseDownEventHandler(short A_1, short A_2, int A_3, int A_4);
    public delegate void _ISAValueGridControlEvents_MouseMoveEventHandler(short A_1, short A_2, int A_3, int A_4);
    public delegate void _ISAValueGridControlEvents_MouseUpEventHandler(short A_1, short A_2, int A_3, int A_4);
    public delegate void _ISAValueGridControlEvents_KeyDownEventHandler(ref short A_1, short A_2);
    public delegate void _ISAValueGridControlEvents_KeyPressEventHandler(ref short A_1);
    public delegate void _ISAValueGridControlEvents_KeyUpEventHandler(ref short A_1, short A_2);
    /// <summary>
    /// Notifications of the grid control. Most carry only ints and bools, and several pass a value
    /// by reference for the handler to fill or change.
    /// </summary>
    public interface _CrystalGridEvents
    {
        /// <summary>
        /// A_3 goes by reference as an object, so the handler supplies the value by assigning to
        /// it. The two ints come first, as in get_value's row-then-column order elsewhere.
        /// </summary>
        void RequestDeferredValue(int A_1, int A_2, ref object A_3);
        /// <summary>
        /// Eight ints and a by-reference bool that the handler can set for the raiser to read back.
        /// </summary>
        void DrawCell(int A_1, int A_2, int A_3, int A_4, int A_5, int A_6, int A_7, int A_8, ref bool A_9);
        /// <summary>
        /// The trailing bool goes by reference, as in DrawCell.
        /// </summary>
        void CellNotify(int A_1, int A_2, int A_3, ref bool A_4);
        void PaintingNotify(bool A_1);
        void SelectNotify(int A_1, int A_2, int A_3, int A_4, bool A_5);
        void FocusNotify(int A_1, int A_2, bool A_3);
        void ScrollNotify(int A_1, int A_2, int A_3);
        void CellDimensionChanged(int A_1, int A_2, int A_3);
        void MouseDown(short A_1, short A_2, int A_3, int A_4);
        void MouseMove(short A_1, short A_2, int A_3, int A_4);
        void MouseUp(short A_1, short A_2, int A_3, int A_4);
        void KeyPress(ref short A_1);
        void KeyUp(ref short A_1, short A_2);
        /// <summary>
        /// Unlike the value grid's KeyDown, the key value here is a plain short, and the
        /// by-reference value is a trailing bool.
        /// </summary>
        void KeyDown(short A_1, short A_2, ref bool A_3);
    }
    public interface _CrystalGridEvents_Event { }
    /// <summary>
    /// Keeps the ref of the interface method, so a handler can read the incoming A_3 before
    /// replacing it.
    /// </summary>
    public delegate void _CrystalGridEvents_RequestDeferredValueEventHandler(int A_1, int A_2, ref object A_3);
    public delegate void _CrystalGridEvents_DrawCellEventHandler(int A_1, int A_2, int A_3, int A_4, int A_5, int A_6, int A_7, int A_8, ref bool A_9);
    public delegate void _CrystalGridEvents_CellNotifyEventHandler(int A_1, int A_2, int A_3, ref bool A_4);
    public delegate void _CrystalGridEvents_PaintingNotifyEventHandler(bool A_1);
    public delegate void _CrystalGridEvents_SelectNotifyEventHandler(int A_1, int A_2, int A_3, int A_4, bool A_5);
    public delegate void _CrystalGridEvents_FocusNotifyEventHandler(int A_1, int A_2, bool A_3);
    public delegate void _CrystalGridEvents_ScrollNotifyEventHandler(int A_1, int A_2, int A_3);
    public delegate void _CrystalGridEvents_CellDimensionChangedEventHandler(int A_1, int A_2, int A_3);
    public delegate void _CrystalGridEvents_MouseDownEventHandler(short A_1, short A_2, int A_3, int A_4);
    public delegate void _CrystalGridEvents_MouseMoveEventHandler(short A_1, short A_2, int A_3, int A_4);
    public delegate void _CrystalGridEvents_MouseUpEventHandler(short A_1, short A_2, int A_3, int A_4);
    public delegate void _CrystalGridEvents_KeyPressEventHandler(ref short A_1);
    public delegate void _CrystalGridEvents_KeyUpEventHandler(ref short A_1, short A_2);
    /// <summary>
    /// A_3 is out here but ref in the interface method, so handlers must assign it and cannot read
    /// the incoming value.
    /// </summary>
    public delegate void _CrystalGridEvents_KeyDownEventHandler(short A_1, short A_2, out bool A_3);
}

namespace AlraLios.ReportAppServer.CommonControls
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using IMoniker = System.Runtime.InteropServices.ComTypes.IMoniker;
    using tagFORMATETC = System.Runtime.InteropServices.ComTypes.FORMATETC;

    /// <summary>
    /// Helper for Excel, the system clipboard, OLE document summary properties, file-open prompts
    /// and shell commands.
    /// </summary>
    public interface IExcelOpenerObj
    {
        bool StartExcel();
        void StartSystemClipboard();
        void __Z__________Reserved0();
        void EndSystemClipboard();
        void __Z__________Reserved1();
        /// <summary>
        /// Takes an integer clipboard format and BSTR data.
        /// </summary>
        void AddSystemClipboardData([In] int format, [In, MarshalAs(UnmanagedType.BStr)] string data);
        /// <summary>
        /// Returns a uint handle for the named file. ReadOLEDocumentSummaryString,
        /// ReadOLEDocumentSummaryThumbNail and EndReadingOLEDocumentSummaryInfo take that handle,
        /// so a caller reads through it and ends with the End call.
        /// </summary>
        uint StartReadingOLEDocumentSummaryInfo([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        string GetOpenReportName([In] int lFlags, [In, MarshalAs(UnmanagedType.BStr)] string bstrInitialPath, [MarshalAs(UnmanagedType.BStr), In] string bstrFilters, [MarshalAs(UnmanagedType.BStr), In] string bstrTitle);
        /// <summary>
        /// Reads one string property, chosen by propId, through a handle from
        /// StartReadingOLEDocumentSummaryInfo.
        /// </summary>
        string ReadOLEDocumentSummaryString([In] uint id, [In] int propId);
        string ExecuteCommand([In] bool bSetOwnerWindow, [MarshalAs(UnmanagedType.BStr), In] string bstrVerb, [MarshalAs(UnmanagedType.BStr), In] string bstrFile, [MarshalAs(UnmanagedType.BStr), In] string bstrParameters, [MarshalAs(UnmanagedType.BStr), In] string bstrDirectory, [In] int lShowCmd);
        void EndReadingOLEDocumentSummaryInfo([In] uint id);
        /// <summary>
        /// Width, height and buffer are all in-out by reference, so the caller passes values in and
        /// reads back what the method leaves. The bool result is returned alongside them.
        /// </summary>
        bool ReadOLEDocumentSummaryThumbNail([In] uint id, [In, Out] ref int pWidth, [Out, In] ref int pHeight, [Out, In] ref uint pBuffer);
        /// <summary>
        /// Extends GetOpenReportName with a parent window handle passed as a uint in front and a
        /// uint reserved after. The four middle parameters keep the same order.
        /// </summary>
        string GetOpenReportNameEx([In] uint hwndParent, [In] int lFlags, [MarshalAs(UnmanagedType.BStr), In] string bstrInitialPath, [In, MarshalAs(UnmanagedType.BStr)] string bstrFilters, [In, MarshalAs(UnmanagedType.BStr)] string bstrTitle, [In] uint reserved);
        /// <summary>
        /// Takes a workbook as an IDispatch plus a worksheet and a range as BSTRs.
        /// ISAValueGridControl.CopyToExcel ends with the same three parameters.
        /// </summary>
        bool StartExcelEx([MarshalAs(UnmanagedType.IDispatch), In] object pdispWorkbook, [In, MarshalAs(UnmanagedType.BStr)] string bstrXLSWorksheet, [In, MarshalAs(UnmanagedType.BStr)] string bstrXLSRange);
    }
    public interface ExcelOpenerObj : IExcelOpenerObj { }
    public interface IFieldRangeEditor
    {
        /// <summary>
        /// Two flags go in; nothing comes back, so any outcome must be observed elsewhere.
        /// </summary>
        void Accept([In] bool notifyError, [In] bool vbFocusFailedControl);
        void RefreshFieldName();
    }
    public interface FieldRangeEditor : IFieldRangeEditor { }
    /// <summary>
    /// Count-and-index collection: GetItem takes an int index, and GetCount gives how many items
    /// exist.
    /// </summary>
    public interface IEditItems
    {
        int GetCount();
        IEditItem GetItem([In] int nIndex);
        void Add([In, MarshalAs(UnmanagedType.Interface)] IEditItem pItem);
    }
    public interface EditItems : IEditItems { }
    public interface ISAValueGrid
    {
        /// <summary>
        /// Returns the cell at row iRow, column iCol as an object, so callers cast or inspect the
        /// runtime type.
        /// </summary>
        object get_value([In] int iRow, [In] int iCol);
        void Refresh();
        /// <summary>
        /// Advise and Unadvise take the same listener type, so a listener added by Advise is
        /// removed by passing it to Unadvise.
        /// </summary>
        void Advise([In, MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
        void Unadvise([In, MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
    }
    public interface DummyValueGrid : ISAValueGrid { }
    public interface IFontDesc
    {
        /// <summary>
        /// Returns a new FontDesc through the coclass interface, not IFontDesc.
        /// </summary>
        FontDesc Duplicate();
        void ZZZ(out int pop, int pid);
    }
    public interface FontDesc : IFontDesc { }
    public interface IFormatDesc
    {
        /// <summary>
        /// Duplicate is an optional VARIANT, marshaled as Struct, and may be omitted.
        /// </summary>
        FontDesc GetFont([In, Optional, MarshalAs(UnmanagedType.Struct)] object Duplicate);
        void SetFont([MarshalAs(UnmanagedType.Interface), In] FontDesc pFont);
        /// <summary>
        /// Like IFontDesc.Duplicate, it returns the coclass interface type.
        /// </summary>
        FormatDesc Duplicate();
        void ZZZ(out int pop, int pid);
    }
    public interface FormatDesc : IFormatDesc { }
}

namespace AlraLios.ReportAppServer.CommonControls
{

    public interface _ILinkEditorEvents
    {
        /// <summary>
        /// The context value says where the event happened. x and y come as ints ahead of it.
        /// </summary>
        void OnContextMenu(int x, int y, AlraLios.ReportAppServer.CommonControls.LinkEditorContext context);
        void OnSelectionChange();
        void OnDoubleClick(AlraLios.ReportAppServer.CommonControls.LinkEditorContext context);
    }
    public interface _ILinkEditorEvents_Event { }
    /// <summary>
    /// The three delegates mirror the _ILinkEditorEvents methods exactly, keeping even the
    /// parameter names.
    /// </summary>
    public delegate void _ILinkEditorEvents_OnContextMenuEventHandler(int x, int y, AlraLios.ReportAppServer.CommonControls.LinkEditorContext context);
    public delegate void _ILinkEditorEvents_OnSelectionChangeEventHandler();
    public delegate void _ILinkEditorEvents_OnDoubleClickEventHandler(AlraLios.ReportAppServer.CommonControls.LinkEditorContext context);
}

namespace AlraLios.ReportAppServer.CommonControls
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.XmlSerialize;

    public interface ILinkEditor
    {
        /// <summary>
        /// let_Font is a property-put accessor written as a method. ComAliasName records the
        /// stdole.IFontDisp type-library alias.
        /// </summary>
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        /// <summary>
        /// table is a VARIANT, marshaled as Struct, so any value a VARIANT can hold is accepted.
        /// silent is a bool passed beside it. RemoveLink has the same shape.
        /// </summary>
        void RemoveTable([In] [MarshalAs(UnmanagedType.Struct)] object table, [In] bool silent);
        void RemoveLink([In] [MarshalAs(UnmanagedType.Struct)] object link, [In] bool silent);
        void AutoArrange();
        /// <summary>
        /// drivingTable is an optional VARIANT and may be omitted.
        /// </summary>
        void SmartLinking([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object drivingTable);
        void PromptLocateTable();
        void RefreshNames();
        void ShowViewOption([In] VLLinkViewOption showOption);
    }
    public interface LinkEditor : ILinkEditor, _ILinkEditorEvents_Event { }
    public interface IItemEdit
    {
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        /// <summary>
        /// Returns an int height for the int width it is given.
        /// </summary>
        int GetNaturalHeight([In] int nWidth);
        void ShowScrollBar([In] bool bShow);
        /// <summary>
        /// Both positions come back through out parameters rather than a return value.
        /// </summary>
        void GetSelPos(out int pnStartPos, out int pnEndPos);
        void RemoveSelectedItems();
        void DoCopy();
        void DoPaste();
        /// <summary>
        /// Takes a first item index and a count, not a start and end pair.
        /// </summary>
        void SetSel([In] int nFirstItem, [In] int nCount);
        /// <summary>
        /// The four edges come back through out parameters in left, right, top, bottom order.
        /// </summary>
        void GetItemRect([In] int index, out int pnLeft, out int pnRight, out int pnTop, out int pnBottom);
        void GetCursorIndex(out int pnCursorIndex);
    }
    public interface ItemEdit : IItemEdit, _IItemEditEvents_Event { }
    public interface IMultiFieldRangeEditor
    {
        void Accept();
    }
    public interface MultiFieldRangeEditor : IMultiFieldRangeEditor { }
    /// <summary>
    /// Node collection. GetEnumerator lets C# foreach walk it, and FindIndexOf returns the int
    /// index that Remove and Insert take.
    /// </summary>
    public interface ISATreeControlNodes
    {
        System.Collections.IEnumerator GetEnumerator();
        void AddUnique([In] [MarshalAs(UnmanagedType.Interface)] ISATreeControlNode newVal);
        void Remove([In] int index);
        void RemoveAll();
        /// <summary>
        /// Takes the index first, then the node.
        /// </summary>
        void Insert([In] int lindex, [In] [MarshalAs(UnmanagedType.Interface)] ISATreeControlNode pNode);
        int FindIndexOf([In] [MarshalAs(UnmanagedType.Interface)] ISATreeControlNode pNode);
    }
    public interface MultiSelectTreeNodes : ISATreeControlNodes { }
    /// <summary>
    /// Recent files list. The per-entry accessors take the index as a by-reference VARIANT.
    /// </summary>
    public interface IRecentFiles
    {
        void FlushToRegistry();
        /// <summary>
        /// vIndex is a VARIANT, marshaled as Struct and passed by reference, so one parameter type
        /// covers any index form. set_FilePath, get_Option, set_Option and RemoveFile take the same
        /// parameter.
        /// </summary>
        string get_FilePath([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex);
        void set_FilePath([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        string get_Option([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex);
        void set_Option([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// Returns an int for the added name.
        /// </summary>
        int AddFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        void RemoveFile([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex);
        /// <summary>
        /// Hands back three separate enumerators at once through out parameters: file names, file
        /// paths and options.
        /// </summary>
        void NewEnum([MarshalAs(UnmanagedType.Interface)] out IEnumBSTR ppEnumFileNames, [MarshalAs(UnmanagedType.Interface)] out IEnumBSTR ppEnumFilePaths, [MarshalAs(UnmanagedType.Interface)] out IEnumBSTR ppEnumOptions);
        /// <summary>
        /// Copies into a RecentFiles that the caller supplies, while Clone returns a new one.
        /// </summary>
        void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] RecentFiles pRecentFilesCopy);
        RecentFiles Clone();
        void RemoveAll();
    }
    public interface RecentFiles : IRecentFiles, _IRecentFilesEvents_Event { }
}

namespace AlraLios.ReportAppServer.CommonControls
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.CommonControls;

    public interface ISRegistryKey
    {
        void DeleteRegistry();
        void LoadFromRegistry();
        void SaveToRegistry();
        void SaveToRegistryAsDefault();
        /// <summary>
        /// nOptions has a default of -1, so C# callers that omit it pass -1.
        /// </summary>
        void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] SRegistryKey pSettingsDest, [In] int nOptions = -1);
        SRegistryKey Clone();
        /// <summary>
        /// Returns the new subkey as an SRegistryKey.
        /// </summary>
        SRegistryKey AddSubKey([In] [MarshalAs(UnmanagedType.BStr)] string bsSubkeyName);
        object get_value([In] [MarshalAs(UnmanagedType.BStr)] string bsName);
        /// <summary>
        /// pVal is a by-reference VARIANT, so any VARIANT type can be stored. The typed getters and
        /// setters below fix the type to string, bool, int or double.
        /// </summary>
        void set_value([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pVal);
        string get_StringValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);
        void set_StringValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        bool get_BoolValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);
        void set_BoolValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] bool pVal);
        int get_LongValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);
        void set_LongValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] int pVal);
        double get_DoubleValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);
        void set_DoubleValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] double pVal);
        /// <summary>
        /// The two Enum methods each return an IEnumBSTR: one over value names, one over subkey
        /// names.
        /// </summary>
        IEnumBSTR EnumValueName();
        IEnumBSTR EnumSubKeyName();
        /// <summary>
        /// LoadFromXML takes the XML as a BSTR, and SaveToXML returns it as a string.
        /// </summary>
        void LoadFromXML([In] [MarshalAs(UnmanagedType.BStr)] string bsXML);
        string SaveToXML();
        void RemoveAll();
        void LoadSubKeys();
    }
    public interface SRegistryKey : ISRegistryKey { }
    /// <summary>
    /// Coclass interface that adds nothing to its default interface.
    /// </summary>
    public interface VLCollection : IVLCollection { }
    public interface ISAValueGridControl
    {
        void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        void Refresh();
        void CopyToClipboard([In] bool vbSelectionOnly);
        /// <summary>
        /// vbSelectionOnly comes first, then the workbook as an IDispatch and the worksheet and
        /// range as BSTRs.
        /// </summary>
        void CopyToExcel([In] bool vbSelectionOnly, [In] [MarshalAs(UnmanagedType.IDispatch)] object pdispWorkbook, [In] [MarshalAs(UnmanagedType.BStr)] string bstrXLSWorksheet, [In] [MarshalAs(UnmanagedType.BStr)] string bstrXLSRange);
        void SelectAll();
        void ShowToolbarButton([In] CaValueGridToolbarButtonIDEnum buttonID, [In] bool vbShow);
        /// <summary>
        /// Returns row, column, row count and column count through four out parameters.
        /// PutCurrentSelection takes the same four values in the same order.
        /// </summary>
        void GetCurrentSelection(out int plRow, out int plCol, out int plRowCount, out int plColCount);
        void PutCurrentSelection([In] int lRow, [In] int lCol, [In] int lRowCount, [In] int lColCount);
    }
    public interface ValueGridControl : ISAValueGridControl, _ISAValueGridControlEvents_Event { }
    /// <summary>
    /// Has the same four members as ISAValueGrid but does not inherit from it, so an object typed
    /// as one cannot be assigned to the other without a cast.
    /// </summary>
    public interface ISAValueGridOnIRowset
    {
        object get_value([In] int iRow, [In] int iCol);
        void Refresh();
        void Advise([In][MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
        void Unadvise([In][MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
    }
    public interface ValueGridOnIRowset : ISAValueGridOnIRowset { }
}
