/*
 * Declares a COM interface for reading a stored object's data into a caller variable, overwriting
 * it and removing it, with each call forwarded through runtime interop to the native object. Data
 * travels as a VARIANT. The Ex methods add a BSTR key, and the WithoutCommit methods return a BSTR
 * string instead of nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    /// <summary>
    /// The runtime uses this Guid when a COM object is cast to this interface. The declaration
    /// order fixes the vtable slots, so reordering or inserting members sends calls to the wrong
    /// native method.
    /// </summary>
    [ComImport, Guid("5F653555-D7AD-441E-BC27-7286F404B2C5"), TypeLibType((short)0x1210)]
    public interface ISFileRepositoryObject
    {
        /// <summary>
        /// Because vtData is ref with In and Out, the caller's value goes in as a VARIANT and
        /// whatever the callee writes back replaces the caller's variable.
        /// </summary>
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void CopyTo([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vtData);
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void Overwrite([In, MarshalAs(UnmanagedType.Struct)] object vtData);
        /// <summary>
        /// The returned BSTR is converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        string OverwriteWithoutCommit([In, MarshalAs(UnmanagedType.Struct)] object vtData);
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Remove();
        [return: MarshalAs(UnmanagedType.BStr)]
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        string RemoveWithoutCommit();
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void SetInternal([MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Apart from the extra bstrKey string, OverwriteEx and CopyToEx take the same data
        /// argument as Overwrite and CopyTo.
        /// </summary>
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void OverwriteEx([In, MarshalAs(UnmanagedType.Struct)] object vtData, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string OverwriteWithoutCommitEx([In, MarshalAs(UnmanagedType.Struct)] object vtData, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        void CopyToEx([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vtData, [In, MarshalAs(UnmanagedType.BStr)] string bstrKey);
    }
}
