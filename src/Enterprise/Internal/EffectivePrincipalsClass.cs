/*
 * Exposes a COM collection of effective principals to managed code, with a count, a lookup by key
 * and two ways to walk it: foreach through GetEnumerator, or the cursor calls Next, Reset and
 * Skip. The class holds no fields and every member is extern, so the runtime forwards each call to
 * the COM object named by the Guid, and any cursor position lives in that object.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9D6FD0F1-58F0-4C73-AE43-4793A1B6BBCD"), ClassInterface(ClassInterfaceType.None)]
    public class EffectivePrincipalsClass : ISEffectivePrincipals, EffectivePrincipals, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISEffectivePrincipal this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Read NumReturned rather than assuming NumRequested was met. The cursor members carry
        /// type-library flags that mark them restricted and hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1), TypeLibFunc((short) 0x41)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out EffectivePrincipal ObjectPrincipals, out int NumReturned);
        [DispId(2), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumPrincipals);

        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern EffectivePrincipals Clone();
        /// <summary>
        /// DispId -4 is the new-enumerator slot, and the custom marshaler adapts the COM enumerator
        /// to IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
