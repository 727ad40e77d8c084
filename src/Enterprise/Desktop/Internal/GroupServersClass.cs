using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop.Internal {
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
    /// <summary>
    /// The COM class, created from its GUID; ClassInterfaceType.None means calls go only through
    /// the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("4D057E57-3BED-4F29-8425-F4B1AFD1D1D2")]
    public class GroupServersClass : ISGroupServers, AlraLios.Enterprise.Desktop.Internal.GroupServers, System.Collections.IEnumerable {
        
        /// <summary>
        /// Next, Reset, Skip and Clone are enumerator-style methods; TypeLibFunc 1 marks them as
        /// restricted, so scripting clients do not see them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743808)]
        public virtual extern void Next([System.Runtime.InteropServices.In()] int NumRequested, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out int NumberReturned);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743809)]
        public virtual extern void Reset();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public virtual extern void Skip([System.Runtime.InteropServices.In()] int NumProps);
        
        /// <summary>
        /// Clone returns the class interface, not a separate enumerator interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Desktop.Internal.GroupServers Clone();
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM; the custom marshaler turns the returned
        /// IEnumVARIANT into a .NET IEnumerator, which is what makes foreach work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Member order and DispIds must match the type library's layout, because InternalCall
        /// methods are dispatched through vtable position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// UnmanagedType.Struct marshals Index as a VARIANT, so either a position or a key can be
        /// passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void Clear();
    }
#endif
}
#if REPEAT_BUILT_ELSEWHERE // repeat of 029 UserGroup.cs Internal.ISGroupAssociates (equal); that copy is built
namespace AlraLios.Enterprise.Desktop.Internal {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    /// TypeLibType 4160 marks this as a dual, dispatchable interface; the method order below fixes
    /// its vtable and must not be rearranged.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("E2B7CEF3-89BA-4F97-9758-9FFCDCF5E33D")]
    [TypeLibType(((short)(4160)))]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISGroupAssociates : System.Collections.IEnumerable {
        
        /// <summary>
        /// Same shape as ISGroupServers.Next, but it returns integer ids instead of names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743808)]
        void Next([System.Runtime.InteropServices.In()] int NumRequested, out int pId, out int NumberReturned);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Reset();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743810)]
        void Skip([System.Runtime.InteropServices.In()] int NumProps);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AlraLios.Enterprise.Desktop.Internal.ServerGroupAssociates Clone();
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so that calls go through the COM
        /// DISPID_NEWENUM slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(1)))]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes an integer id, so a value cannot be mixed up with a server name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Add([System.Runtime.InteropServices.In()] int newId);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Clear();
    }
}
#endif
namespace AlraLios.Enterprise.Desktop.Internal {
    
    
    /// <summary>
    /// Its vtable order must match the COM interface; GroupServersClass implements these members in
    /// the same order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("AA8D5AAC-AFAF-4E59-9D33-E2644C9300A0")]
    [System.Runtime.InteropServices.TypeLibType(((short)(4160)))]
    public interface ISGroupServers : System.Collections.IEnumerable {
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        void Next([System.Runtime.InteropServices.In()] int NumRequested, [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Name, out int NumberReturned);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Reset();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        void Skip([System.Runtime.InteropServices.In()] int NumProps);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        AlraLios.Enterprise.Desktop.Internal.GroupServers Clone();
        
        /// <summary>
        /// Also marshalled from IEnumVARIANT; each item comes back as a VARIANT-converted object,
        /// not as a typed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFunc(1)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Add([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Index travels as a VARIANT, so either a position or a key can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Clear();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        string this[object p0] { get; }
    }
}
