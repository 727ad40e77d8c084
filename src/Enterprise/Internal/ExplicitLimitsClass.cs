/*
 * Exposes an editable COM collection of explicit limits. Lookups go through a three-part indexer,
 * and entries are added and removed with Add and Delete, which both take an int, a scope string
 * and an applicable-type string. The collection can also be walked by foreach or the cursor calls.
 * Every extern member is forwarded by the runtime to the COM object named by the Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("04542A51-87FD-42C2-8BCA-CD9354BDA8BA"), ClassInterface(ClassInterfaceType.None)]
    public class ExplicitLimitsClass : ISExplicitLimits, ExplicitLimits, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The indexer takes the same int and scope as Add, but its third key is typed object
        /// rather than string.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISExplicitLimit this[int p0, string p1, object p2] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Next([In] int LimitsRequested, [MarshalAs(UnmanagedType.Interface)] out ExplicitLimit Limits, out int LimitsReturned);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(2)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumRights);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExplicitLimits Clone();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [TypeLibFunc((short) 0x41), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both strings are marshaled as BSTRs, and Add returns the new entry's interface. Delete
        /// takes the same three values in the same order, so a change to one signature should be
        /// matched in the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExplicitLimit Add([In] int ID, [In, MarshalAs(UnmanagedType.BStr)] string Scope, [MarshalAs(UnmanagedType.BStr), In] string ApplicableType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void Delete([In] int LimitToDelete, [In, MarshalAs(UnmanagedType.BStr)] string Scope, [MarshalAs(UnmanagedType.BStr), In] string ApplicableType);
    }
}
