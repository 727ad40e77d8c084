/*
 * Exposes a COM file object to managed code. It offers read-only values such as names and size,
 * streaming helpers, copying out to local data, overwriting from it, and an encryption check. It
 * is not a collection and has no enumerator. DefaultMember names Name as the member that
 * reflection-based and late-bound callers use by default. Every member is extern and forwarded by
 * the runtime to the COM object named by the Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;

    [DefaultMember("Name"), ClassInterface(ClassInterfaceType.None), ComImport, Guid("9060DAB7-ECCF-478C-923A-980C35D834B2")]
    public class FileClass : ISFile, File
    {
        public virtual extern string ActualName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern int NthFile { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern int Size { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISStreamingFile StreamingFile { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISStreamingUploadFile StreamingUpload { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// LocalData is passed by reference in both directions, so the caller's variable may hold a
        /// different value after the call.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyTo([In, MarshalAs(UnmanagedType.Struct), Out] ref object LocalData);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Overwrite([In, MarshalAs(UnmanagedType.Struct)] object LocalData, [MarshalAs(UnmanagedType.Struct), In, Optional] object OptionalInfo);
        /// <summary>
        /// Size defaults to 0 when omitted, and OptionalInfo may be left out. The call returns a
        /// streaming upload interface and takes no data itself.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StreamingUploadFile StreamingOverwrite([In, Optional, DefaultParameterValue(0)] int Size, [Optional, In, MarshalAs(UnmanagedType.Struct)] object OptionalInfo);
        /// <summary>
        /// Takes a locale string as a BSTR ahead of the same LocalData and OptionalInfo pair that
        /// Overwrite takes.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OverwriteML([MarshalAs(UnmanagedType.BStr), In] string bstrLocale, [MarshalAs(UnmanagedType.Struct), In] object LocalData, [Optional, MarshalAs(UnmanagedType.Struct), In] object OptionalInfo);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsFileEncrypted();
    }
}
