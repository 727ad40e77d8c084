/*
 * Declares the COM dual interface for a user group's collection of profile values. It pairs
 * restricted enumerator-style calls (Next, Skip, Reset, Clone) with editing calls (Add, Delete,
 * Clear). Every member is an internal call into the COM object, so state such as the enumeration
 * position lives on the server side.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using AlraLios.Enterprise.Internal;
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("6FBD276D-B97E-4F38-A0B2-814E2F4E948A")]
    public interface ISProfileValues : IEnumerable
    {
        /// <summary>
        /// Next has a single pProfile out slot, whatever NumRequested is, and NumberReturned comes
        /// back beside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserGroupProfileValue pProfile, out int NumberReturned);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void Skip([In] int NumProps);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UserGroupProfileValues Clone();
        /// <summary>
        /// DispId -4 is the new-enumerator slot. The custom marshaler adapts the COM enumerator so
        /// foreach works. The new modifier hides IEnumerable.GetEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The value is keyed by an integer ProfileID, and the created value object is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UserGroupProfileValue Add([In] int ProfileID);
        /// <summary>
        /// Index is marshaled as a VARIANT, so the object passed is handed to the server as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Clear();
    }
}
