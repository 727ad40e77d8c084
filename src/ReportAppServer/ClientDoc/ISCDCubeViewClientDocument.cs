/*
 * Declares the COM interface that drives a cube-view client document: creating, opening, closing
 * and saving it, undo and redo, and importing from a path. The runtime supplies every method
 * through COM interop, so each call goes straight to the native object behind the interface.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the dual flag, so calls can go through the vtable or through IDispatch by the
    /// DispId on each method. FHidden keeps the interface out of object browsers.
    /// </summary>
    [Guid("369D6219-71F0-11D3-9DA5-00902741EE80"), System.Runtime.InteropServices.TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable) | TypeLibTypeFlags.FDual), ComImport]
    public interface ISCDCubeViewClientDocument : ISCDClientDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void New();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Open([In, MarshalAs(UnmanagedType.Struct)] ref object DocumentPath, [In] int Options = 0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string DisplayName, [MarshalAs(UnmanagedType.Struct), In] ref object ParentFolderPath, [In] int Options = 0);
        /// <summary>
        /// The five reserved methods hold vtable slots. A ComImport interface maps methods to slots
        /// by declaration order, so removing or moving them would bind Undo, Redo and ImportWDF to
        /// the wrong native entries.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020017)]
        void reserved5();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020018)]
        void reserved4();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
        void reserved3();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001a)]
        void reserved2();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall)]
        void reserved1();
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void Redo();
        /// <summary>
        /// Unlike Open and SaveAs, the path here is a VARIANT passed by value, and there is no
        /// options argument.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        void ImportWDF([In, MarshalAs(UnmanagedType.Struct)] object WDFPath);
    }
}
