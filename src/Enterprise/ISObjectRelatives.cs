/*
 * Declares a COM interface over a collection object that lives outside the runtime. Every member
 * is an internal call that COM interop forwards to that object, so no C# code runs behind it.
 * Callers read the element count, walk the elements with foreach, and remove one entry or all of
 * them. Because the interface is ComImport, the order of its members fixes their slots in the COM
 * vtable.
 */
namespace AlraLios.Enterprise {
    using System;
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6BE3815A-797F-498A-8E7F-88EA10992357")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    internal interface ISObjectRelatives : System.Collections.IEnumerable {
        
        /// <summary>
        /// Hidden, restricted placeholder (flag 65). With the next one it holds the first two
        /// slots, so deleting or moving either would shift Count and every later member onto the
        /// wrong native entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743808)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void __Z__________Reserved0();
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743809)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(65)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void __Z__________Reserved1();
        
        [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743810)))]
        int Count {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(((int)(1610743810)))]
            get;
        }
        
        /// <summary>
        /// DISPID -4 marks the standard enumerator member. The custom marshaler wraps the native
        /// enumerator as an IEnumerator, which satisfies IEnumerable and makes foreach work.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(-4)))]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Index travels as a VARIANT, so whatever boxed value is given is passed through unchanged
        /// and the COM object interprets it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
    }
}
