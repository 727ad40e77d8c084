/*
 * Declares a COM interface through which managed code gets and sets a program type, reaches three
 * typed program interfaces, and reads a result's MIME type and byte stream, with each property
 * call forwarded to the COM object.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID has to match the interface ID the COM object answers to, or casting that object to
    /// this type fails.
    /// </summary>
    [ComImport, Guid("BAD6EFA4-329A-4806-A23B-2CD6DB17B052"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    internal interface ISProgramBase
    {
        /// <summary>
        /// Member order fixes the vtable slots used by early-bound calls, so reordering members
        /// breaks those calls.
        /// </summary>
        [DispId(0x65)]
        CeProgramType ProgramType { [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(0x66)]
        ISBinaryProgram BinaryProgram { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x67)]
        ISJavaProgram JavaProgram { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] get; }
        [DispId(0x68)]
        ISScriptProgram ScriptProgram { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x69)]
        string ResultMimeType { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Struct marshalling turns the returned VARIANT into an object, so callers must check its
        /// runtime type before use.
        /// </summary>
        [DispId(0x6a)]
        object ResultByteStream { [return: MarshalAs(UnmanagedType.Struct)] [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
