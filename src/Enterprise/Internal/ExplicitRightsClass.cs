/*
 * Exposes an editable COM collection of explicit rights keyed by five values: an int id, a kind
 * string, an owner flag, a scope string and an applicable-type string. The indexer, Add and Delete
 * all take this key in the same order, and the collection can also be walked by foreach or the
 * cursor calls. Every extern member is forwarded by the runtime to the COM object named by the
 * Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("D2628D00-2351-4947-B274-E7B429962B7E")]
    public class ExplicitRightsClass : ISExplicitRights, ExplicitRights, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The keys come in the same order as Add and Delete, but the fifth key is typed object
        /// here rather than a BSTR string.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISExplicitRight this[int p0, string p1, bool p2, string p3, object p4] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Next yields ExplicitRight, while the indexer returns ISExplicitRight.
        /// </summary>
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Next([In] int RightsRequested, [MarshalAs(UnmanagedType.Interface)] out ExplicitRight Rights, out int RightsReturned);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), TypeLibFunc((short) 0x41)]
        public virtual extern void Reset();
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Skip([In] int NumRights);

        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(4)]
        public virtual extern ExplicitRights Clone();
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// All three strings are marshaled as BSTRs. Delete repeats this exact parameter list, so
        /// any change to the key has to be made in the indexer, Add and Delete together.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExplicitRight Add([In] int ID, [MarshalAs(UnmanagedType.BStr), In] string Kind, [In] bool Owner, [In, MarshalAs(UnmanagedType.BStr)] string Scope, [In, MarshalAs(UnmanagedType.BStr)] string ApplicableType);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In] int ID, [In, MarshalAs(UnmanagedType.BStr)] string Kind, [In] bool Owner, [MarshalAs(UnmanagedType.BStr), In] string Scope, [MarshalAs(UnmanagedType.BStr), In] string ApplicableType);
    }
}
