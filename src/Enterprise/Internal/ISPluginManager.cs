/*
 * Declares the native plug-in manager's COM interface, which managed code calls to look up and
 * list plug-ins, install, upgrade and repair them, and fetch their pictures. Casting a COM object
 * to this interface makes the runtime query for the IID below. Each call then runs through the
 * vtable slot given by the member's position here. A failing HRESULT from any member surfaces as a
 * COMException, because no member preserves the native signature.
 */
namespace AlraLios.Enterprise.Internal
{
    /// <summary>
    /// If the object does not answer the query for this IID, the cast throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.Guid("8CED53A8-1468-11D3-BFD5-00A0C9DA514D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)0x1040)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISPluginManager
    {
        // Called by the wrapper; left out of the type library import.
        object get_PluginInterface(object plgkey);

        /// <summary>
        /// plgkey crosses as a VARIANT, so one parameter can carry either an id or a name. Which
        /// kinds are accepted is decided by the native side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PluginInfo get_PluginInfo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object plgkey);
        /// <summary>
        /// Category travels as a BSTR. A null string arrives as a null BSTR, and what that selects
        /// is left to the native side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Plugins get_Plugins([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Category);
        /// <summary>
        /// Takes no input and returns nothing, so only an exception from a failing HRESULT signals
        /// a problem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MarkDirty();
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PluginInfo get_InstalledPluginInfo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object plgkey);
        /// <summary>
        /// The same VARIANT key and BSTR filter rules as get_PluginInfo and get_Plugins apply to
        /// these installed counterparts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Plugins get_InstalledPlugins([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Category);
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InstallPlugin([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object plgkey);
        /// <summary>
        /// With no MarshalAs attribute, the bool return is marshalled as a two-byte VARIANT_BOOL,
        /// which is the COM interop default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool get_IsOlderVersion([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProgID);
        /// <summary>
        /// UpgradeAll and Repair take no arguments and return nothing. Failure is reported only
        /// through an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpgradeAll();
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Repair();
        /// <summary>
        /// When RequestedPicture is omitted, the caller fills in cePictureWIN32Normal, so the
        /// native method always receives an explicit value. The picture returns as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_PluginPicture([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProgID, [System.Runtime.InteropServices.In] CePictureState RequestedPicture = CePictureState.cePictureWIN32Normal);
    }
}
