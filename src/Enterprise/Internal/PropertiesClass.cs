/*
 * Wraps a COM collection of Property entries that supports lookup by key, enumeration and
 * Add/Delete. Each member is an extern call answered by the COM object. Enumeration works either
 * through foreach, via GetEnumerator, or through Next, Reset, Skip and Clone.
 */
namespace AlraLios.Enterprise.Internal {
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2FD967D1-F816-4447-B3F7-D65B6CB5F5AD")]
    public class PropertiesClass : ISProperties, Properties, System.Collections.IEnumerable {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The key is typed object and marshalled as a VARIANT, so the COM object decides which
        /// kinds of key it accepts.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISProperty this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        
        /// <summary>
        /// PropName receives one Property interface per call, and NumberReturned carries the count
        /// the COM side reports.
        /// </summary>
        [DispId(1)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In()] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out Property PropName, out int NumberReturned);
        
        [DispId(2)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [DispId(3)]
        [TypeLibFunc(((short)(65)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In()] int NumProps);
        
        [DispId(4)]
        [TypeLibFunc(((short)(65)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Properties Clone();
        
        /// <summary>
        /// DispId -4 is the standard COM enumeration member, and the custom marshaler converts the
        /// IEnumVARIANT from COM into a .NET IEnumerator for foreach.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(65)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// PropertyName is sent as a BSTR. Value is optional and travels as a VARIANT, so omitting
        /// it makes C# pass Type.Missing rather than null. Flags defaults to cePropFlagNone.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Property Add([In()] [MarshalAs(UnmanagedType.BStr)] string PropertyName, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Value, [In()] CePropFlags Flags = CePropFlags.cePropFlagNone);
        
        /// <summary>
        /// PropertyToDelete is passed as a VARIANT, so the COM object determines which forms of
        /// argument it accepts.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In()] [MarshalAs(UnmanagedType.Struct)] object PropertyToDelete);
    }
}
