/*
 * Wraps a COM collection of page server connections for .NET code: the runtime creates the COM
 * class from its GUID and forwards each extern method to it. Callers walk it with foreach through
 * GetEnumerator, or step by hand with Reset, Skip and Next.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so callers reach members only
    /// through the listed interfaces.
    /// </summary>
    [ComImport, Guid("9C918123-77C4-4DE3-B37A-9B093F4F5C37"), ClassInterface(ClassInterfaceType.None)]
    public class PageServerConnectionsClass : ISPageServerConnections, PageServerConnections, IEnumerable
    {
        /// <summary>
        /// NumberReturned tells the caller how many records this call actually produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested,
                                        [MarshalAs(UnmanagedType.Interface)] out PageServerConnection ppPSRecord,
                                        out int NumberReturned);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(0x60020001)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(0x60020002)]
        public virtual extern void Skip([In] int NumProps);
        /// <summary>
        /// Dispatch id -4 marks the standard new-enumerator member, and the custom marshaler wraps
        /// the COM enumerator so foreach can use it as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
