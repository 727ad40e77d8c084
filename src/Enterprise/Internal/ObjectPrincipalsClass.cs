/*
 * Wraps a COM collection of ObjectPrincipal entries. It offers Count, a keyed indexer, the
 * Next/Reset/Skip/Clone enumeration calls, and Add and Delete. Because the class implements
 * IEnumerable through GetEnumerator, a foreach loop walks it without calling Next directly. Every
 * member is extern and served by the COM object.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C584B340-E64D-4C14-8E37-D01AFDD14D2C")]
    public class ObjectPrincipalsClass : ISObjectPrincipals, ObjectPrincipals, System.Collections.IEnumerable {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The key is typed object and goes to COM as a VARIANT, so the COM object decides which
        /// kinds of key it accepts.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISObjectPrincipal this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// Results come back only through the out parameters. NumReturned carries the count
        /// reported by the COM side.
        /// </summary>
        [DispId(1)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ObjectPrincipal ObjectPrincipals, out int NumReturned);
        
        [DispId(2)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(3)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int NumPrincipals);
        
        [DispId(4)]
        [TypeLibFunc(((short)(65)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ObjectPrincipals Clone();
        
        /// <summary>
        /// DispId -4 is the standard COM enumeration member. The custom marshaler turns the
        /// IEnumVARIANT from COM into a .NET IEnumerator, which is what lets foreach work on this
        /// class.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(65)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add is keyed by an integer principal ID and hands back the resulting ObjectPrincipal.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ObjectPrincipal Add([In()] int PrincipalID);
        
        /// <summary>
        /// Delete takes a VARIANT rather than the int that Add takes, so the argument's type is
        /// checked by the COM object, not at compile time.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object ObjectPrincipalToDelete);
    }
}
