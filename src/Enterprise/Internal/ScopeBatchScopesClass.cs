/*
 * Exposes a COM collection class to managed code: ComImport with the class's Guid as its class ID
 * makes construction create the COM object, and every extern InternalCall member forwards to that
 * object through the listed interfaces. The members cover counting, indexing, a
 * Next/Reset/Skip/Clone cursor, foreach enumeration, and adding, deleting and clearing
 * ScopeBatchScope items.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("46E19422-6FE5-4F18-8709-5E6E64179375")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ScopeBatchScopesClass : ISScopeBatchScopes, ScopeBatchScopes, System.Collections.IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The key is an untyped object, passed to COM as a VARIANT, and the item comes back as
        /// ISScopeBatchScope rather than ScopeBatchScope.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISScopeBatchScope this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// FRestricted hides this cursor call from type-library-driven scripting clients; the out
        /// parameter holds a single interface reference, and NumberReturned carries the count the
        /// COM side reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ScopeBatchScope pScope, out int NumberReturned);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Skip([In] int NumProps);

        /// <summary>
        /// The copy is returned as the ScopeBatchScopes interface, not as this class.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeBatchScopes Clone();

        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM; the custom marshaler wraps the returned COM
        /// enumerator as a managed IEnumerator, which is what lets foreach walk this collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeBatchScope Add();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Clear();

        /// <summary>
        /// SpecialName marks this as a property-style getter; Index is optional, so the caller may
        /// leave it out and the COM side decides what to return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ScopeBatchScope get_Scope([In][Optional][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Both restricted and hidden; the locale travels as an unsigned integer next to the
        /// Properties bag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void SetInitialProperties([In][MarshalAs(UnmanagedType.Interface)] Properties pScopesBag, [In] uint Locale);
    }
}
