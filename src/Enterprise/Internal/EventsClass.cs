/*
 * Exposes a COM collection of event ids that, unlike the read-only collections here, can also be
 * changed through Add and Delete. Every member is extern and forwarded by the runtime to the COM
 * object named by the Guid. The indexer returns a plain object rather than a typed interface.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("C373297F-CA54-4068-9D22-2540A94994B2")]
    public class EventsClass : ISEvents, Events, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern object this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Next writes a single int through EventId even though a count is requested, and
        /// NumberReturned reports how many the call produced.
        /// </summary>
        [TypeLibFunc((short) 0x41), DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int NumRequested, out int EventId, out int NumberReturned);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), TypeLibFunc((short) 0x41)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumProps);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Events Clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add takes a bare int id, while Delete takes an object marshaled as a VARIANT, so the two
        /// calls do not share a parameter type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void Add([In] int EventId);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object EventToDelete);
    }
}
