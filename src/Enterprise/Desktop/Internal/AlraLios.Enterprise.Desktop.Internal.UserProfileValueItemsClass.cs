/*
 * Exposes a COM collection of profile value items to .NET. The runtime creates the underlying COM
 * object from the class GUID, and each extern method body is supplied by interop, which forwards
 * the call to that object. Next, Reset, Skip and Clone are marked restricted. GetEnumerator lets
 * foreach walk the items through a marshaled enumerator.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("B0D422FC-D568-4EC1-BEA6-72E1A3EA2CD4"), ClassInterface(ClassInterfaceType.None)]
    public class UserProfileValueItemsClass : ISProfileValueItems, UserProfileValueItems, IEnumerable
    {
        /// <summary>
        /// TypeLibFunc value 1 is the restricted flag, which keeps these members out of reach of
        /// macro languages that use the type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out UserProfileValueItem pProfileValueItem, out int NumberReturned);
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002), TypeLibFunc((short) 1)]
        public virtual extern void Skip([In] int NumProps);
        [TypeLibFunc((short) 1), DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern UserProfileValueItems Clone();
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned COM
        /// enumerator as an IEnumerator, so foreach works without calling Next directly.
        /// </summary>
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The string is sent as a BSTR, and the new item comes back as a COM interface wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern UserProfileValueItem Add([In, MarshalAs(UnmanagedType.BStr)] string profileValueItemValue);
        /// <summary>
        /// Index is marshaled as a VARIANT, so any value convertible to one can be passed, and the
        /// COM object decides how to interpret it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Clear();
    }
}
