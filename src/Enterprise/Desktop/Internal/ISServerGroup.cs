/*
 * Declares the COM interface through which managed code drives a server group object. Each method
 * maps to a dispatch ID, and the runtime marshals strings as BSTRs and objects as VARIANTs or
 * interface pointers. Besides persistence calls such as Save, Serialize, Deserialize and the delta
 * methods, it exposes locale-dependent titles, descriptions and file sets, plus the membership
 * collections declared at the end.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// No InterfaceType attribute is set, so the runtime treats this as a dual interface and binds
    /// early calls by vtable slot in declaration order. Reordering, inserting or removing a member
    /// shifts every later slot.
    /// </summary>
    [TypeLibType((short)4160)]
    [ComImport]
    [Guid("3671C01A-B17F-493A-B0BE-D28BA56652B9")]
    public interface ISServerGroup
    {
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(10)]
        object get_Picture([In] CePictureState RequestedPicture = default(CePictureState));
        [DispId(11)]
        void DoAction([In] int WindowHandle, [In] int ActionId, [MarshalAs(UnmanagedType.Struct), In] object Argument);
        [DispId(13)]
        void QueryProperties([MarshalAs(UnmanagedType.Struct), In] object Properties);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x11)]
        object get_PluginInterface([MarshalAs(UnmanagedType.BStr), In, Optional] string InterfaceName);
        [DispId(0x12), TypeLibFunc((short)0x41)]
        void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [MarshalAs(UnmanagedType.BStr), In] string SubmitData);
        /// <summary>
        /// This overload takes an InfoObject and does not replace object.Equals, so a call whose
        /// argument is typed only as object still binds to object.Equals.
        /// </summary>
        [DispId(0x13)]
        bool Equals([MarshalAs(UnmanagedType.Interface), In] InfoObject pTargetObj);
        [DispId(0x1c)]
        void Save();
        [DispId(0x1d)]
        void DeleteNow();
        [DispId(0x23)]
        void ReleaseLock();

        [DispId(0x28)]
        void ApplyDelta([MarshalAs(UnmanagedType.BStr), In] string storedDelta);
        [DispId(0x2a)]
        void UnlockNow();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x2b)]
        string Serialize();
        [DispId(0x2c)]
        void Deserialize([MarshalAs(UnmanagedType.BStr), In] string SerialString);
        [DispId(0x2d)]
        DateTime GetUpdateTimeStamp();
        [DispId(0x2e)]
        bool IsNew();
        [DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeltaEx([In] int nDeltaFlags);
        [DispId(0x30)]
        void ApplyDeltaEx([MarshalAs(UnmanagedType.BStr), In] string storedDelta, [In] int nDeltaFlags);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x31)]
        string get_MLTitle([In] int lLocaleVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(50)]
        string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);

        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x34)]
        string get_MLDescription([In] int lLocaleVal);
        [DispId(0x35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);

        [DispId(0x38)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlraLios.Enterprise.Internal.Files get_FilesEx([MarshalAs(UnmanagedType.BStr), In] string bstrLocale, [In] CeLocaleOptions locOptions);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x39)]
        AlraLios.Enterprise.Internal.Files get_SourceFiles([In] CeLocaleOptions locOptions);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x3b)]
        Files RemoveFiles([MarshalAs(UnmanagedType.BStr), In] string Locale);
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Files RemoveSourceFiles();
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates ServerIDs { get; }
        /// <summary>
        /// These properties have no DispId, so they are reached only through their vtable position
        /// after RemoveSourceFiles. They use the ISGroupServers and ISGroupAssociates types,
        /// whereas ISServerGroupBase exposes the same names as GroupServers and
        /// ServerGroupAssociates.
        /// </summary>
        AlraLios.Enterprise.Desktop.Internal.ISGroupServers Servers { get; }
        AlraLios.Enterprise.Desktop.Internal.ISGroupAssociates SubGroups { get; }
    }
}
