/*
 * Declares the COM class that creates a plug-in info object and routes its ISPluginInfo members to
 * the native implementation. Constructing it asks COM to create the object registered under the
 * CLSID below. Every member is extern, so the runtime forwards each call to that object and no
 * managed body runs.
 */
namespace AlraLios.Enterprise.Internal
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members only
    /// through the implemented interfaces.
    /// </summary>
    [System.Runtime.InteropServices.Guid("785BD7E6-4134-4A48-A0BF-D1120C25FEA1")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport()]
    public class PluginInfoClass : AlraLios.Enterprise.Internal.ISPluginInfo, PluginInfo
    {
        /// <summary>
        /// Both properties are virtual extern, so each read becomes a call into the native object.
        /// </summary>
        public virtual extern string Category { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        public virtual extern string ProgID { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        // Methods
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispId(0x6002001E)]
        public extern virtual object get_DefaultPicture();
        /// <summary>
        /// Leaving out RequestedPicture passes cePictureWIN32Normal, which matches the default
        /// declared on ISPluginInfo.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0x6002001F)]
        public extern virtual object get_Picture([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPictureName, [System.Runtime.InteropServices.In] CePictureState RequestedPicture = CePictureState.cePictureWIN32Normal);
    }
}
