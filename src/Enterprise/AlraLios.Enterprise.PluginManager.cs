/*
 * Exposes a COM plugin manager to managed code. Every method is extern with no managed body, so
 * the runtime forwards each call to the COM object and marshals the arguments across. Plugin keys
 * cross as VARIANTs, and category and ProgID strings cross as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise {
    /// <summary>
    /// With ComImport and the Guid, `new PluginManagerClass()` activates the COM class with that
    /// CLSID. ClassInterfaceType.None means callers reach these methods through the implemented
    /// interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("197B44EF-3DD0-47CA-81CE-51B4DBE0FDDC")]
    [ComImport]
    internal class PluginManagerClass : AlraLios.Enterprise.ISPluginManager, AlraLios.Enterprise.PluginManagerCoclass {
        /// <summary>
        /// The result is a raw IUnknown. Casting it to a specific interface makes the runtime call
        /// QueryInterface, and the cast fails if the object lacks that interface.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object get_PluginInterface([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        [DispId(0x60020001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPluginInfo get_PluginInfo([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPlugins get_Plugins([In, MarshalAs(UnmanagedType.BStr)] string Category);
        [DispId(0x60020003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MarkDirty();
        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPluginInfo get_InstalledPluginInfo([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISPlugins get_InstalledPlugins([In, MarshalAs(UnmanagedType.BStr)] string Category);
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InstallPlugin([In, MarshalAs(UnmanagedType.Struct)] object plgkey);
        /// <summary>
        /// With no MarshalAs, a bool in a COM signature is marshalled as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_IsOlderVersion([In, MarshalAs(UnmanagedType.BStr)] string ProgID);
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpgradeAll();
        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Repair();
        /// <summary>
        /// The default is compiled into callers, so omitting RequestedPicture sends
        /// cePictureWIN32Normal. The returned VARIANT is unwrapped to an object.
        /// </summary>
        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_PluginPicture([In, MarshalAs(UnmanagedType.BStr)] string ProgID, [In] CePictureState RequestedPicture = CePictureState.cePictureWIN32Normal);
    }
}
