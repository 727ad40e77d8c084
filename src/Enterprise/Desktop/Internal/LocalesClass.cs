/*
 * Declares a COM class over a list of locale names. Managed code can create it with new, which
 * activates the COM object registered under this Guid, and then use it through the ISLocales and
 * Locales interfaces. Each method is an extern virtual stub with no managed body, and calls are
 * routed to the COM object. Besides enumerating names as BSTR strings, it can add a name, delete
 * one by a VARIANT index, and clear the list.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Class - Do Not Use
    /// </summary>
    [ComImport, ClassInterface((short) 0), Guid("4FB3DD19-1DCF-4DA4-8A60-2CBDB041988A")]
    public class LocalesClass : ISLocales, Locales, IEnumerable
    {
        // Methods
        [TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.BStr)] out string LocaleName, out int NumReturned);
        /// <summary>
        /// ClassInterface with 0 means no class interface is generated, so COM clients reach these
        /// methods only through the implemented interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1), DispId(0x60020001)]
        public virtual extern void Reset();
        [DispId(0x60020002), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int NumFiles);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 1)]
        public virtual extern Locales Clone();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.BStr)] string LocaleName);
        /// <summary>
        /// Index is marshaled as a VARIANT through UnmanagedType.Struct, so any boxed value is
        /// passed through as it is.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
