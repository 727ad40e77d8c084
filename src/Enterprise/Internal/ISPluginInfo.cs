/*
 * Declares the COM interface through which managed code reads a plug-in's ProgID and category and
 * fetches its pictures. The runtime binds each member to the native object by its position in this
 * declaration.
 */
namespace AlraLios.Enterprise.Internal
{

    [System.Runtime.InteropServices.Guid("8CED53A4-1468-11D3-BFD5-00A0C9DA514D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)0x1040)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISPluginInfo
    {
        // Members the wrappers call (left out of the type library import).
        string ProgID { get; }
        /// <summary>
        /// These two properties come before the picture methods, so they take the earliest vtable
        /// slots. Moving or inserting members shifts which native method every later call reaches.
        /// </summary>
        string Category { get; }

        [System.Runtime.InteropServices.DispIdAttribute(0x6002001E)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_DefaultPicture();
        /// <summary>
        /// If RequestedPicture is omitted, the caller passes cePictureWIN32Normal. The picture
        /// comes back as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001F)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object get_Picture([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPictureName, [System.Runtime.InteropServices.In] CePictureState RequestedPicture = CePictureState.cePictureWIN32Normal);
    }

}
