/*
 * Defines the imported COM interface used to resolve a URI into a dispatchable object. Method
 * order sets the vtable layout, so Reserved must stay ahead of ObjectFromURI.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(4160), Guid("6D90FC7A-697C-4E91-9E9d-9277C6CC711B")]
    internal interface ISURIManager
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void Reserved();
        /// <summary>
        /// The URI is passed as a BSTR and the session as a VARIANT. The result comes back as an
        /// IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        object ObjectFromURI([MarshalAs(UnmanagedType.BStr), In] string Uri, [MarshalAs(UnmanagedType.Struct), Optional, In] object Session);
    }
}
