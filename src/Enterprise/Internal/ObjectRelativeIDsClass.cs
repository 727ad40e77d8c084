/*
 * Wraps a COM collection of integer IDs. Add takes an int and Next returns IDs through an int out
 * parameter, while the indexer returns a plain object. Besides enumeration through Reset, Skip,
 * Next, Clone and GetEnumerator, it supports removal of one entry with Delete or of all entries
 * with Clear. All members are extern calls served by the COM object.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4F934F1E-6B0F-4EEC-833D-D751E4C8A297")]
    public class ObjectRelativeIDsClass : ISObjectRelativeIDs, ObjectRelativeIDs {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The indexer returns object, marshalled from a VARIANT, so callers must cast the result
        /// themselves even though Add stores ints.
        /// </summary>
        public virtual extern object this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        [DispId(1610743808)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(1610743809)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int NumProps);
        
        /// <summary>
        /// DispId -4 marks the COM enumeration member, and the custom marshaler adapts the returned
        /// IEnumVARIANT to a .NET IEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Index is passed as a VARIANT, so the COM object decides what it accepts as an index.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// pId receives a single int, and NumberReturned carries the count the COM side reports for
        /// this call.
        /// </summary>
        [DispId(1610809344)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] int NumRequested, out int pId, out int NumberReturned);
        
        /// <summary>
        /// Clone returns another ObjectRelativeIDs interface produced by the COM object, not a
        /// managed copy.
        /// </summary>
        [DispId(1610809346)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ObjectRelativeIDs Clone();
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In()] int newId);
    }
}
