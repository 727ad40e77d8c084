/*
 * Declares managed bindings for a set of COM editor controls and the data objects they exchange.
 * Every method has no managed body: each call goes straight to the COM object behind the interface
 * or class, so behavior lives outside these declarations. Link data flows from tables (IVLTable,
 * holding an IVLCollection of fields) through field links (IVLLink) and table links
 * (IVLTableLink), all exposed as read-only getters. The classes are creatable COM objects whose
 * events arrive through the interfaces named in ComSourceInterfaces. Declaration order, dispatch
 * ids and marshaling attributes together form the binary contract, so changing any of them breaks
 * calls.
 */
namespace AlraLios.ReportAppServer.CommonControls {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlraLios.ReportAppServer.XmlSerialize;
    
    
    /// <summary>
    /// Because the interface is IUnknown-based, the runtime assigns vtable slots from the order of
    /// the declarations below, so members must not be reordered, removed or inserted.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000000C-0000-0000-C000-000000000046")]
    public interface IStream : ISequentialStream {
        
        /// <summary>
        /// The base stream's read and write slots are declared again here, first in order, so they
        /// take the first slots after IUnknown in this interface's own vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteRead(out byte pv, [In] uint cb, out uint pcbRead);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        
        /// <summary>
        /// The offset travels as a signed 64-bit struct and the resulting position comes back
        /// unsigned through the out struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteSeek([In] _LARGE_INTEGER dlibMove, [In] uint dwOrigin, out _ULARGE_INTEGER plibNewPosition);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSize([In] _ULARGE_INTEGER libNewSize);
        
        /// <summary>
        /// Copies between two COM streams and reports the bytes read and written separately, so the
        /// two counts can differ when the target accepts fewer bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteCopyTo([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] _ULARGE_INTEGER cb, out _ULARGE_INTEGER pcbRead, out _ULARGE_INTEGER pcbWritten);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([In] uint grfCommitFlags);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Revert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockRegion([In] _ULARGE_INTEGER libOffset, [In] _ULARGE_INTEGER cb, [In] uint dwLockType);
        
        /// <summary>
        /// The stat structure is filled by the COM side, and grfStatFlag is passed through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        
        /// <summary>
        /// Returns a second stream object through the out parameter, marshaled as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IStream ppstm);
    }
    
    /// <summary>
    /// As a dual interface, each member is reachable both by vtable slot and by the DispId shown,
    /// so both must stay as declared.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("53B9D5C2-7703-11D3-9075-00A0C9E71419")]
    [ComImport()]
    public interface IVLCollection : System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch id -4 together with the enumerator marshaler turns the COM variant enumerator
        /// into an IEnumerator, which lets managed code use foreach on the collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Items cross the boundary as raw IUnknown pointers, so any COM object can be passed.
        /// </summary>
        [DispId(10004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);
        
        /// <summary>
        /// The lookup is done by the COM collection, which matches the passed IUnknown pointer; the
        /// returned int is its result unchanged.
        /// </summary>
        [DispId(10005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindIndexOf([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);
        
        /// <summary>
        /// Looks an entry up by a string id passed as a BSTR, unlike FindIndexOf, which takes an
        /// object.
        /// </summary>
        [DispId(10006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int FindIndexOfById([In] [MarshalAs(UnmanagedType.BStr)] string bsID);
        
        [DispId(10007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int nIndex);
        
        [DispId(10008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        
        /// <summary>
        /// The index comes first and the item second, the same order
        /// MultiSelectTreeNodesClass.Insert uses.
        /// </summary>
        [DispId(10009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In] int nIndex, [In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);
    }
    
    /// <summary>
    /// ClassInterfaceType.None with ComImport and FCanCreate means that constructing this class
    /// creates the COM object named by its Guid, and only the listed interfaces are exposed. The
    /// event interface list is null-separated and ends with a double null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("DAFF87D3-60EE-45CF-8E4B-23E663F3ABE9")]
    [ComSourceInterfaces("AlraLios.ReportAppServer.CommonControls._ILinkEditorEvents\0\0")]
    [ComImport()]
    public class LinkEditorClass : ILinkEditor, LinkEditor, _ILinkEditorEvents_Event {
        
        /// <summary>
        /// Dispatch id -512 is the standard OLE font property; SpecialName marks the let_ method as
        /// a by-value property setter rather than an ordinary method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        
        /// <summary>
        /// The table travels as a VARIANT, so any object the control accepts can be passed; silent
        /// is forwarded as a plain bool.
        /// </summary>
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveTable([In] [MarshalAs(UnmanagedType.Struct)] object table, [In] bool silent);
        
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveLink([In] [MarshalAs(UnmanagedType.Struct)] object link, [In] bool silent);
        
        [DispId(400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoArrange();
        
        /// <summary>
        /// Optional on an object parameter lets callers omit it, in which case COM interop sends a
        /// missing-argument marker instead of null.
        /// </summary>
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SmartLinking([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object drivingTable);
        
        [DispId(410)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PromptLocateTable();
        
        [DispId(4020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshNames();
        
        /// <summary>
        /// The option is passed as the VLLinkViewOption enum, which is marshaled as its integer
        /// value.
        /// </summary>
        [DispId(4024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowViewOption([In] VLLinkViewOption showOption);
    }
    
    /// <summary>
    /// Read-only identity of a field: both properties have only getters, so callers cannot rename
    /// or re-id a field through this interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("59724DF9-76D2-11D3-9074-00A0C9E71419")]
    [ComImport()]
    public interface IVLField {
        
        [DispId(1001)]
        string FieldId {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1002)]
        string FieldName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("59724DFB-76D2-11D3-9074-00A0C9E71419")]
    [ComImport()]
    public interface IVLLink {
        
        /// <summary>
        /// Each link points to two IVLField objects and adds a direction, so walking FromField and
        /// ToField gives the field pair that a link joins.
        /// </summary>
        [DispId(3001)]
        IVLField FromField {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(3002)]
        IVLField ToField {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Uses the same dispatch id as IVLTableLink.ArrowDirection, so late-bound callers can read
        /// the direction from either link type by the same id.
        /// </summary>
        [DispId(3003)]
        VLLinkArrowDirection ArrowDirection {
            [DispId(3003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("AlraLios.ReportAppServer.CommonControls._IItemEditEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A868AA94-89E4-4A3A-B9EB-6E25E06C3838")]
    public class ItemEditClass : IItemEdit, ItemEdit, _IItemEditEvents_Event {
        
        /// <summary>
        /// Same font setter and dispatch id as LinkEditorClass.let_Font.
        /// </summary>
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);
        
        /// <summary>
        /// Takes a width and returns a height computed by the control.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNaturalHeight([In] int nWidth);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowScrollBar([In] bool bShow);
        
        /// <summary>
        /// Both selection bounds return through out parameters and must be read together after one
        /// call.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSelPos(out int pnStartPos, out int pnEndPos);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSelectedItems();
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoCopy();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoPaste();
        
        /// <summary>
        /// The second argument is a count, not an end position: SetSel(2, 3) asks for three items
        /// starting at item 2.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSel([In] int nFirstItem, [In] int nCount);
        
        /// <summary>
        /// The out parameters run left, right, top, bottom, not left, top, right, bottom, so
        /// positional callers must match this order.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetItemRect([In] int index, out int pnLeft, out int pnRight, out int pnTop, out int pnBottom);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCursorIndex(out int pnCursorIndex);
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("59724DFF-76D2-11D3-9074-00A0C9E71419")]
    [ComImport()]
    public interface IVLTable {
        
        [DispId(2001)]
        string TableId {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(2002)]
        string TableName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2002)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns the table's fields as a VLCollection, which can be enumerated or searched
        /// through the IVLCollection members.
        /// </summary>
        [DispId(2003)]
        VLCollection TableFields {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The only property in these data objects that has a setter; the value crosses in both
        /// directions as a BSTR.
        /// </summary>
        [DispId(2004)]
        string TableDim {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// Creatable like the other classes, but it names no event source, so it raises no managed
    /// events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [Guid("76CD299D-5B0B-4F2E-B5DA-6AB25585E154")]
    public class MultiFieldRangeEditorClass : IMultiFieldRangeEditor, MultiFieldRangeEditor {
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Accept();
    }
    
    /// <summary>
    /// Table-level counterpart of IVLLink: the ends are IVLTable objects instead of fields, and the
    /// direction shares dispatch id 3003.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("449D84E5-CB7C-41F4-8468-E82352E7A71D")]
    [ComImport()]
    public interface IVLTableLink {
        
        [DispId(3004)]
        IVLTable FromTable {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3004)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(3005)]
        IVLTable ToTable {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(3005)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(3003)]
        VLLinkArrowDirection ArrowDirection {
            [DispId(3003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// The enumerator marshaler on GetEnumerator, together with System.Collections.IEnumerable,
    /// lets managed code use foreach over the nodes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [Guid("BC72B383-301D-4894-8716-545E8D83F8FA")]
    public class MultiSelectTreeNodesClass : ISATreeControlNodes, MultiSelectTreeNodes, System.Collections.IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Nodes cross as typed ISATreeControlNode interfaces, not as raw IUnknown pointers as in
        /// IVLCollection.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddUnique([In] [MarshalAs(UnmanagedType.Interface)] ISATreeControlNode newVal);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int index);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] int lindex, [In] [MarshalAs(UnmanagedType.Interface)] ISATreeControlNode pNode);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FindIndexOf([In] [MarshalAs(UnmanagedType.Interface)] ISATreeControlNode pNode);
    }
    
    /// <summary>
    /// IUnknown-based, so the single getter is reached by vtable slot; the DispId does not select
    /// the call.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("70CDC002-43A8-11D4-9E0D-00902741EE80")]
    [ComImport()]
    public interface IVLObjectWithID {
        
        [DispId(1610678272)]
        string id {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// Also IUnknown-based, so ImageList and GetImageFromField keep their declared order in the
    /// vtable.
    /// </summary>
    [Guid("59B79D80-CED3-4DEB-B803-547DF9E2B67F")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVLImageListRenderer {
        
        [DispId(5001)]
        int ImageList {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes an IVLField and returns an int computed by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetImageFromField([In] [MarshalAs(UnmanagedType.Interface)] IVLField pField);
    }
    
    /// <summary>
    /// The Guid ties this enum to its type library entry; callers compare against these four fixed
    /// integer values.
    /// </summary>
    [Guid("08A6241F-88B7-11D3-9DB3-00902741EE80")]
    public enum LinkEditorContext {
        
        LinkEditorContextNone = 0,
        
        LinkEditorContextOnTable = 1,
        
        LinkEditorContextOnFields = 2,
        
        LinkEditorContextOnLink = 3,
    }
    
    /// <summary>
    /// The event interface name is split across two string literals, which the language joins into
    /// one null-separated list ending in a double null.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport()]
    [ComSourceInterfaces("AlraLios.ReportAppServer.CommonControls._IRecentFilesEvents\0" +
        "\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F29C05F4-79DF-4EDC-BC79-D310FF295088")]
    public class RecentFilesClass : IRecentFiles, RecentFiles, _IRecentFilesEvents_Event {
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FlushToRegistry();
        
        /// <summary>
        /// Indexed property split into getter and setter methods that share dispatch id 6; the
        /// index is a VARIANT passed by reference, so a number or a string can be used.
        /// </summary>
        [DispId(6)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_FilePath([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex);
        
        [DispId(6)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FilePath([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// Another indexed property split the same way, under dispatch id 11, with a BSTR value.
        /// </summary>
        [DispId(11)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Option([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex);
        
        [DispId(11)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Option([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);
        
        /// <summary>
        /// The filename goes in as a BSTR and the int result comes back from the COM side
        /// unchanged.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddFile([In] [MarshalAs(UnmanagedType.BStr)] string bstrFilename);
        
        /// <summary>
        /// Removes by the same VARIANT index form used by the FilePath and Option accessors.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveFile([In] [MarshalAs(UnmanagedType.Struct)] ref object vIndex);
        
        /// <summary>
        /// One call yields three separate BSTR enumerators, one each for names, paths and options;
        /// the caller walks each of them on its own.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void NewEnum([MarshalAs(UnmanagedType.Interface)] out IEnumBSTR ppEnumFileNames, [MarshalAs(UnmanagedType.Interface)] out IEnumBSTR ppEnumFilePaths, [MarshalAs(UnmanagedType.Interface)] out IEnumBSTR ppEnumOptions);
        
        /// <summary>
        /// Copies into a target the caller supplies, whereas Clone returns a new object.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] RecentFiles pRecentFilesCopy);
        
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RecentFiles Clone();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
}
