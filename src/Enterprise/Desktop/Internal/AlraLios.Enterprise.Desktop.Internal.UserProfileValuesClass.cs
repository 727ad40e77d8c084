/*
 * Exposes a COM collection of user profile values to .NET, created by the runtime from the class
 * GUID. Interop supplies each extern method by forwarding the call to the COM object. The class
 * has the same shape as the value-items collection, except that Add takes an integer profile id
 * instead of a string.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("36C09D6C-2D69-46C3-92F0-1114E7063F44"), ClassInterface(ClassInterfaceType.None)]
    public class UserProfileValuesClass : ISProfileValues, UserProfileValues, IEnumerable
    {
        /// <summary>
        /// TypeLibFunc value 1 marks Next, Reset, Skip and Clone as restricted in the type library,
        /// so macro languages do not see them.
        /// </summary>
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserProfileValue pProfile, out int NumberReturned);
        [TypeLibFunc((short) 1), DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(0x60020002)]
        public virtual extern void Skip([In] int NumProps);
        [DispId(0x60020003), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserProfileValues Clone();
        /// <summary>
        /// The custom marshaler adapts the COM enumerator returned under the new-enum id, which
        /// lets C# code iterate the values with foreach.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// ProfileID is passed by value as a 32-bit integer, and the created value returns as a COM
        /// interface wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern UserProfileValue Add([In] int ProfileID);
        /// <summary>
        /// The index travels as a VARIANT, and the COM object determines which kinds of index it
        /// accepts.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Clear();
    }
}
