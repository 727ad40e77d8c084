/*
 * Exposes a COM collection of effective rights that is counted, indexed and walked in the same way
 * as the other collection wrappers here. Every extern member is forwarded by the runtime to the
 * COM object named by the Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("8478CDF2-B7B0-45A5-9ACF-96F712DB8206")]
    public class EffectiveRightsClass : ISEffectiveRights, EffectiveRights, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The lookup key is five values: an int, a string, a bool, a string and an object. A right
        /// is therefore found by a composite key rather than a single position.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISEffectiveRight this[int p0, string p1, bool p2, string p3, object p4] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Next yields an EffectiveCheckRight, which is a different type from the ISEffectiveRight
        /// the indexer returns, so code that moves between the two paths cannot assume one type.
        /// </summary>
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Next([In] int RightsRequested, [MarshalAs(UnmanagedType.Interface)] out EffectiveCheckRight Rights, out int RightsReturned);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumRights);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EffectiveRights Clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
