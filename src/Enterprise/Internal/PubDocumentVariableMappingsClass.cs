/*
 * A collection wrapper with two read paths over the same native data. foreach works through
 * IEnumerable, which goes to the DispId -4 enumerator. The other path is the manual cursor methods
 * Next, Reset, Skip and Clone. The collection changes through Add, which returns a new mapping for
 * the caller to fill in, through Delete by VARIANT index, and through Clear. SetInitialProperties
 * and SetPublicationInfo are hidden set-up calls that load the mappings from a property bag and
 * tie them to a publication. Every member forwards to native code.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Collection of publication variable mappings. Add creates an empty mapping and returns it for
    /// the caller to fill in.
    /// </summary>
    [TypeLibType(((short)(2)))]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6B458F2A-8E31-4A4D-B334-FBE83A4CF963")]
    public class PubDocumentVariableMappingsClass : ISPubDocumentVariableMappings, PubDocumentVariableMappings, System.Collections.IEnumerable {
        /// <summary>
        /// Count is read from the native collection on each access, so it reflects any Add, Delete
        /// or Clear made before the read.
        /// </summary>
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The key is passed as a VARIANT, so the native collection decides whether it accepts a
        /// position, a name or another key.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISPubDocumentVariableMapping this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This m_Impl is an int, unlike the string m_Impl on the single mapping wrapper.
        /// </summary>
        public virtual extern int m_Impl { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        
        /// <summary>
        /// Only one mapping can come back through the out parameter. Check NumberReturned before
        /// use.
        /// </summary>
        [DispId(1610743808)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out PubDocumentVariableMapping ppVariableMapping, out int NumberReturned);
        
        /// <summary>
        /// Rewinds the cursor that Next and Skip advance.
        /// </summary>
        [DispId(1610743809)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Moves the cursor forward by NumProps items without returning any of them.
        /// </summary>
        [DispId(1610743810)]
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int NumProps);
        
        /// <summary>
        /// The clone has its own cursor, so advancing it leaves this collection's position
        /// unchanged.
        /// </summary>
        [DispId(1610743811)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PubDocumentVariableMappings Clone();
        
        /// <summary>
        /// The assembly-qualified marshaler name must resolve at run time, or foreach over this
        /// collection fails.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// The new mapping is already part of the collection when it comes back, so fill in its
        /// properties through the returned object.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PubDocumentVariableMapping Add();
        
        /// <summary>
        /// Index is a VARIANT, and the native collection defines which kinds of index it accepts.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Removes every mapping in a single native call.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Restricted and hidden member. Locale is marshalled as an unsigned 32-bit value.
        /// </summary>
        [DispId(4)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInitialProperties([In()] [MarshalAs(UnmanagedType.Interface)] Properties pVariableMappings, [In()] uint Locale);
        
        /// <summary>
        /// Restricted and hidden member that binds the collection to a publication object.
        /// </summary>
        [DispId(5)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPublicationInfo([In()] [MarshalAs(UnmanagedType.Interface)] InfoObject pISPublication);
    }
}
