/*
 * Wraps a creatable COM collection of ScopeProfileValueItem objects, with every member extern and
 * forwarded to the COM object created from the class's Guid. It has the same cursor, indexer and
 * enumerator members as the scope-batch collection, but Add takes the item's value as a string,
 * and there is no Scope accessor or SetInitialProperties.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("14A4527A-D5DF-4937-9064-3CFCEB74788A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ScopeProfileValueItemsClass : ISProfileValueItems, ScopeProfileValueItems, System.Collections.IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The untyped key goes to COM as a VARIANT, and the item comes back as the
        /// ISProfileValueItem interface.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISProfileValueItem this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Restricted cursor step: a single item comes back through pProfileValueItem, and
        /// NumberReturned holds the count the COM side reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ScopeProfileValueItem pProfileValueItem, out int NumberReturned);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743810)]
        public virtual extern void Skip([In] int NumProps);

        [DispId(1610743811)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeProfileValueItems Clone();

        /// <summary>
        /// DispId -4 together with the enumerator marshaler lets foreach over this collection yield
        /// the items produced by the COM enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The value crosses to COM as a BSTR, and the created item is returned as
        /// ScopeProfileValueItem.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeProfileValueItem Add([In][MarshalAs(UnmanagedType.BStr)] string profileValueItemValue);

        /// <summary>
        /// Index is marshaled as a VARIANT, so the kinds of index it accepts are up to the COM
        /// object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Clear();
    }
}
