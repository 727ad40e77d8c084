/*
 * Exposes a COM plug-in manager to .NET as extern stubs, so every call is forwarded by the runtime
 * to the COM object and no logic runs in managed code. Plug-in keys travel as VARIANTs and
 * categories and ProgIDs as BSTRs. Lookups hand back PluginInfo objects or Plugins collections.
 * MarkDirty, InstallPlugin, UpgradeAll and Repair act on the COM side and return nothing.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and this Guid, new PluginManagerClass() creates the COM class with that
    /// CLSID. ClassInterfaceType.None means no class interface is generated, so callers reach the
    /// members through PluginManager or ISPluginManager.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("EAA9E49B-20E9-440D-870C-87F84F2B2E0A"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PluginManagerClass : PluginManager, ISPluginManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object get_PluginInterface(object plgkey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern PluginInfo get_PluginInfo([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        public virtual extern Plugins get_Plugins([In, MarshalAs(UnmanagedType.BStr)] string Category);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern void MarkDirty();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        public virtual extern PluginInfo get_InstalledPluginInfo([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)]
        public virtual extern Plugins get_InstalledPlugins([In, MarshalAs(UnmanagedType.BStr)] string Category);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InstallPlugin([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        public virtual extern bool get_IsOlderVersion([In, MarshalAs(UnmanagedType.BStr)] string ProgID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        public virtual extern void UpgradeAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        public virtual extern void Repair();
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        public virtual extern object get_PluginPicture([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] CePictureState RequestedPicture = CePictureState.cePictureWIN32Normal);
    }
}
