/*
 * Wraps a COM upload object with one extern method, PutContent, which sends the given object to
 * COM as a VARIANT.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("C5D9DE08-40AC-42B8-A03D-72636D63E49D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class StreamingUploadFileClass : ISStreamingUploadFile, StreamingUploadFile
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutContent([In][MarshalAs(UnmanagedType.Struct)] object pBytes);
    }
}
