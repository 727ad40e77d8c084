/*
 * Declares .NET views of COM classes, enums and native structures so managed code can create and
 * call objects that live outside the runtime. Each ComImport class has only extern methods marked
 * InternalCall, so the runtime forwards every call to the COM object and converts arguments as the
 * MarshalAs attributes specify. DispId values tie methods to dispatch slots, and get/set accessors
 * that share one id form a single indexed property. The structures at the end are fixed layouts
 * whose nint fields carry raw addresses, so the caller owns the memory behind them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonControls;

namespace AlraLios.ReportAppServer.CommonControls
{

    /// <summary>
    /// A settings node, judged by its signatures: named values go in and out through typed
    /// accessors, AddSubKey yields child nodes, and the whole node can travel as one XML string.
    /// Constructing it with new activates the COM class given by the Guid.
    /// </summary>
    [ComImport]
    [Guid("C0C79983-80DD-4EEA-B6BC-1872809D9515")]
    [TypeLibType((short)2)]
    [ClassInterface((short)0)]
    public class SRegistryKeyClass : ISRegistryKey, SRegistryKey
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteRegistry();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void LoadFromRegistry();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToRegistry();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SaveToRegistryAsDefault();

        /// <summary>
        /// When the caller omits nOptions, -1 is passed. The destination is any SRegistryKey, such
        /// as one returned by Clone or AddSubKey.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] SRegistryKey pSettingsDest, [In] int nOptions = -1)
                ;

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SRegistryKey Clone();

        /// <summary>
        /// The result is itself an SRegistryKey, so calls can chain, as in
        /// key.AddSubKey("a").AddSubKey("b").
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SRegistryKey AddSubKey([In] [MarshalAs(UnmanagedType.BStr)] string bsSubkeyName);

        /// <summary>DispId: 30</summary>
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern object get_value([In] [MarshalAs(UnmanagedType.BStr)] string bsName);

        /// <summary>DispId: 30</summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_value([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] [MarshalAs(UnmanagedType.Struct)] ref object pVal);

        /// <summary>DispId: 31</summary>
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern string get_StringValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);

        /// <summary>DispId: 31</summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_StringValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] [MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>DispId: 32</summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_BoolValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);

        /// <summary>DispId: 32</summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_BoolValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] bool pVal);

        /// <summary>DispId: 33</summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_LongValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);

        /// <summary>DispId: 33</summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_LongValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] int pVal);

        /// <summary>DispId: 34</summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern double get_DoubleValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName);

        /// <summary>DispId: 34</summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DoubleValue([In] [MarshalAs(UnmanagedType.BStr)] string bsName, [In] double pVal);

        /// <summary>
        /// Each name this enumerator yields can be passed as bsName to the accessor pairs above,
        /// which use DispIds 30 to 34: value as a VARIANT, then string, bool, int and double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumBSTR EnumValueName();

        /// <summary>
        /// Works like EnumValueName, but yields the names of child keys instead of value names.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern IEnumBSTR EnumSubKeyName();

        /// <summary>
        /// Takes the XML as one BSTR, so a string from SaveToXML on one key can be passed straight
        /// to this method on another key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern void LoadFromXML([In] [MarshalAs(UnmanagedType.BStr)] string bsXML);

        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveToXML();

        /// <summary>
        /// Uses DispId 53 here, while VLCollectionClass has its own RemoveAll at 10008, so the two
        /// never share a dispatch slot.
        /// </summary>
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();

        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadSubKeys();
    }

    /// <summary>
    /// An index-based collection of IUnknown objects. Because it implements IEnumerable, foreach
    /// can walk it: GetEnumerator uses the standard new-enum DispId -4, and its custom marshaler
    /// turns the COM enumerator into a System.Collections.IEnumerator.
    /// </summary>
    [ComImport]
    [Guid("C056D622-D4E8-4B7E-822F-BD04B48A8249")]
    [ClassInterface((short)0)]
    [TypeLibType((short)2)]
    public class VLCollectionClass : IVLCollection, VLCollection, System.Collections.IEnumerable
    {
        /// <summary>DispId: -4</summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(10004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);

        /// <summary>
        /// Returns an int position in the same scheme that Remove and Insert take. FindIndexOfById
        /// matches on a string id instead of an object reference.
        /// </summary>
        [DispId(10005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FindIndexOf([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10006)]
        public virtual extern int FindIndexOfById([In] [MarshalAs(UnmanagedType.BStr)] string bsID);

        /// <summary>
        /// The index uses the same numbering that FindIndexOf and FindIndexOfById return.
        /// </summary>
        [DispId(10007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int nIndex);

        [DispId(10008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Takes the position first and the object second, which is the reverse of the argument
        /// order in Add.
        /// </summary>
        [DispId(10009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] int nIndex, [In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);
    }

    /// <summary>
    /// Has three values numbered 0 to 2, so default(VLLinkArrowDirection) is vlArrowOneWay.
    /// </summary>
    [Guid("81947256-F093-11D4-9E46-00902741EE80")]
    public enum VLLinkArrowDirection : int
    {
        vlArrowOneWay = 0,
        vlArrowTwoWay = 1,
        vlArrowNone = 2,
    }

    /// <summary>
    /// Starts at 1, so default(VLLinkViewOption), which is 0, matches no named member.
    /// </summary>
    [Guid("4D2C65DC-EBD6-41BA-8E83-0F7187255EC6")]
    public enum VLLinkViewOption : int
    {
        vlViewOption_Minimized = 1,
        vlViewOption_Maximized = 2,
    }

    /// <summary>
    /// ComSourceInterfaces names the event interface in a string whose list ends with a double
    /// null. Implementing _ISAValueGridControlEvents_Event exposes those COM events as .NET events
    /// that handlers can subscribe to.
    /// </summary>
    [ComImport]
    [Guid("C0BE8B00-05BA-498D-B3FE-33E9623F1F12")]
    [ClassInterface((short)0)]
    [ComSourceInterfaces("AlraLios.ReportAppServer.CommonControls._ISAValueGridControlEvents\0\0")]
    [TypeLibType((short)2)]
    public class ValueGridControlClass : ISAValueGridControl, ValueGridControl, _ISAValueGridControlEvents_Event
    {
        /// <summary>
        /// Passes a stdole.IFontDisp under DispId -512, the standard dispatch id for a control's
        /// font.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-512)]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("stdole.IFontDisp")] stdole.IFontDisp ppFont);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void CopyToClipboard([In] bool vbSelectionOnly);

        /// <summary>
        /// The workbook goes over as an IDispatch, and the sheet and range are named by BSTRs.
        /// vbSelectionOnly is the same flag that CopyToClipboard takes.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyToExcel([In] bool vbSelectionOnly, [In] [MarshalAs(UnmanagedType.IDispatch)] object pdispWorkbook, [In] [MarshalAs(UnmanagedType.BStr)] string bstrXLSWorksheet, [In] [MarshalAs(UnmanagedType.BStr)] string bstrXLSRange);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SelectAll();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowToolbarButton([In] CaValueGridToolbarButtonIDEnum buttonID, [In] bool vbShow);

        /// <summary>
        /// Returns the same four numbers that PutCurrentSelection takes. Reading (2, 3, 4, 1) and
        /// later passing those values back restores that selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void GetCurrentSelection(out int plRow, out int plCol, out int plRowCount, out int plColCount);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutCurrentSelection([In] int lRow, [In] int lCol, [In] int lRowCount, [In] int lColCount);
    }

    /// <summary>
    /// Gives cell values by row and column as VARIANTs, plus a Refresh and a pair of listener
    /// methods. None of these members carries a DispId attribute.
    /// </summary>
    [ComImport]
    [Guid("C0CF96B3-B7FD-4039-B8ED-9368D49EFF63")]
    [TypeLibType((short)0x12)]
    [ClassInterface((short)0)]
    public class ValueGridOnIRowsetClass : ISAValueGridOnIRowset, ValueGridOnIRowset, ISAValueGrid
    {
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_value([In] int iRow, [In] int iCol);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();

        /// <summary>
        /// Keep a reference to the listener passed here, and pass that same object to Unadvise.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Advise([In][MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unadvise([In][MarshalAs(UnmanagedType.Interface)] ISAValueGridListener Listener);
    }

    /// <summary>
    /// Uses Pack 4, so on a 64-bit process abData sits at offset 4, directly after clSize, and the
    /// struct is 12 bytes long.
    /// </summary>
    [ComConversionLoss]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _BYTE_BLOB
    {
        /// <summary>
        /// Count that goes with the abData address. The struct holds only the address, and the
        /// bytes live in memory the caller manages.
        /// </summary>
        public uint clSize;
        [ComConversionLoss]
        public nint abData;
    }

    /// <summary>
    /// Uses Pack 8, so on a 64-bit process User sits at offset 0, UserLength at 8, and Domain at
    /// 16, after 4 bytes of padding.
    /// </summary>
    [ComConversionLoss]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _COAUTHIDENTITY
    {
        /// <summary>
        /// Each nint here pairs with the length field after it, and the caller must keep the buffer
        /// valid for as long as the struct is in use.
        /// </summary>
        [ComConversionLoss]
        public nint User;
        public uint UserLength;
        [ComConversionLoss]
        public nint Domain;
        public uint DomainLength;
        [ComConversionLoss]
        public nint Password;
        public uint PasswordLength;
        public uint Flags;
    }

    /// <summary>
    /// Mirrors the Windows COM authentication-info structure and holds numeric service, level and
    /// capability settings.
    /// </summary>
    [ComConversionLoss]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _COAUTHINFO
    {
        public uint dwAuthnSvc;
        public uint dwAuthzSvc;
        /// <summary>
        /// The marshaler converts the managed string to a null-terminated UTF-16 buffer when the
        /// struct is passed to native code.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszServerPrincName;
        public uint dwAuthnLevel;
        public uint dwImpersonationLevel;
        /// <summary>
        /// A raw address, so the data it refers to must be placed in unmanaged memory, for example
        /// with Marshal.StructureToPtr, before the address is stored here.
        /// </summary>
        [ComConversionLoss]
        public nint pAuthIdentityData;
        public uint dwCapabilities;
    }

    /// <summary>
    /// Mirrors the Windows COM server-info structure: a server name plus a pointer to the
    /// authentication settings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [ComConversionLoss]
    public struct _COSERVERINFO
    {
        public uint dwReserved1;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwszName;
        /// <summary>
        /// Holds an address rather than a nested struct, so the authentication info must be
        /// marshaled separately and outlive any call that uses this struct.
        /// </summary>
        [ComConversionLoss]
        public nint pAuthInfo;
        public uint dwReserved2;
    }
}
