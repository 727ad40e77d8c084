/*
 * Wraps a COM file object: OpenFile and CloseFile are extern calls to it, and NextChunk is a
 * read-only property whose getter is also forwarded to COM and returns an untyped object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("0A26B8CD-BFFC-4018-9118-D5BD0D860B7E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class StreamingFileClass : ISStreamingFile, StreamingFile
    {
        public virtual extern object NextChunk { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenFile();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseFile();
    }
}
