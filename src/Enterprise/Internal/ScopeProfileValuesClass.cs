/*
 * Wraps a creatable COM collection of ScopeProfileValue objects, with every extern member
 * forwarded to the COM object. Unlike the other scope collections here, it has no Delete or Clear.
 * Besides the object-keyed indexer, it offers getProfileValue for lookup by an int index.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9D332BD0-4550-4D96-9E24-9FEDA9DAB7CA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class ScopeProfileValuesClass : ISScopeProfileValues, ScopeProfileValues, System.Collections.IEnumerable
    {
        public virtual extern System.Int32 Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The indexer takes an object key, sent as a VARIANT, and returns the ISScopeProfileValue
        /// interface.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISScopeProfileValue this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Restricted from scripting clients; it returns one item through the out parameter, plus
        /// the count the COM side reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ScopeProfileValue ppScopeProfileValue, out int NumberReturned);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reset();

        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int NumProps);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeProfileValues Clone();

        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Takes no value, so any further work on the new item goes through the returned
        /// ScopeProfileValue reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeProfileValue Add();

        /// <summary>
        /// Unlike the indexer, the index here is a plain int, so no VARIANT is built and callers
        /// cannot pass a non-numeric key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeProfileValue getProfileValue([In] int lIndex);
    }
}
