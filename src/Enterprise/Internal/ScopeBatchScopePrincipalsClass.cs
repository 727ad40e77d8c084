/*
 * Wraps a native collection of principal IDs, with items exposed as ints or boxed objects and
 * never as principal objects. Reading works either through foreach, via the DispId -4 enumerator,
 * or through the cursor methods Next, Reset, Skip and Clone. Changes go through Add with a raw int
 * ID, Delete by VARIANT index, and Clear.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Collection of principal IDs kept as plain ints.
    /// </summary>
    [TypeLibType(((short)(2)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6E7476D0-F17F-4633-9FBB-CCE6CCD47527")]
    public class ScopeBatchScopePrincipalsClass : ISScopeBatchScopePrincipals, ScopeBatchScopePrincipals, System.Collections.IEnumerable {
        /// <summary>
        /// Read from the native side on each access.
        /// </summary>
        public virtual extern System.Int32 Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The indexer returns a plain object, so cast it after reading it.
        /// </summary>
        public virtual extern object this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Only one ID comes back through pPrincipalID. NumberReturned reports whether it was
        /// filled.
        /// </summary>
        [DispId(1610743808)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] int NumRequested, out int pPrincipalID, out int NumberReturned);
        
        /// <summary>
        /// Sets the cursor back to the start for Next and Skip.
        /// </summary>
        [DispId(1610743809)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Advances the cursor by NumProps entries without returning them.
        /// </summary>
        [DispId(1610743810)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int NumProps);
        
        /// <summary>
        /// The returned collection has its own cursor, separate from this one.
        /// </summary>
        [DispId(1610743811)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ScopeBatchScopePrincipals Clone();
        
        /// <summary>
        /// The custom marshaler name must resolve at run time for foreach to work.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Despite the name ppPrincipalID, the argument is passed by value as a plain int.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In()] int ppPrincipalID);
        
        /// <summary>
        /// Index is marshalled as a VARIANT, so its meaning is set by the native collection.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Empties the whole collection in one native call.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
}
