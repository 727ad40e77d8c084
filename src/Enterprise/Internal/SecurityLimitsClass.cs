/*
 * Wraps a COM collection of SecurityLimit objects that has no creatable flag; every member is
 * extern and forwarded to the COM object. Its cursor members use DispIds 1 to 4 and are both
 * restricted and hidden, and the collection is changed through Add and Delete.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("E59647DD-BB46-4A68-A65B-CD57ADCCF0D1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SecurityLimitsClass : ISSecurityLimits, SecurityLimits, System.Collections.IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISSecurityLimit this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Marked hidden as well as restricted, so object browsers do not show it; one limit comes
        /// back through Limits, and LimitsReturned holds the reported count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(1)]
        public virtual extern void Next([In] int LimitsRequested, [MarshalAs(UnmanagedType.Interface)] out SecurityLimit Limits, out int LimitsReturned);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Skip([In] int NumRights);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SecurityLimits Clone();

        /// <summary>
        /// Also restricted and hidden, yet still DISPID_NEWENUM, so the custom marshaler still
        /// gives foreach a managed enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Value defaults to 0, so Add(5) sends ID 5 with Value 0 to the COM side.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SecurityLimit Add([In] int ID, [In] int Value = 0);

        /// <summary>
        /// The limit to remove is passed as a VARIANT, so the COM object decides which forms it
        /// accepts.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object LimitToDelete);
    }
}
