/*
 * Wraps a COM object that enumerates package components as strings, so .NET code can reach it.
 * Every method is extern and implemented by the runtime, which forwards each call to the
 * underlying COM object. Callers either step a cursor with Next, Skip and Reset, or use foreach
 * through GetEnumerator.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// ComImport with no C# bodies means the COM class named by this Guid supplies all behaviour;
    /// ClassInterfaceType.None exposes only the listed interfaces.
    /// </summary>
    [ComImport()]
    [Guid("8D74FFFA-909F-4A69-A0B9-7B7C8C023461")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PackageComponentsClass : ISPackageComponents, PackageComponents, IEnumerable {

        /// <summary>
        /// NumberReturned reports how many items were actually produced, so callers check it before
        /// trusting packageComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743808)]
        [TypeLibFunc(((short)65))]
        public virtual extern void Next([In()] int NumRequested, [MarshalAs(UnmanagedType.BStr)] out string packageComponent, out int NumberReturned);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743809)]
        [TypeLibFunc(((short)65))]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743810)]
        [TypeLibFunc(((short)65))]
        public virtual extern void Skip([In()] int NumProps);
        
        /// <summary>
        /// Returns a separate enumerator typed as the PackageComponents interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610743811)]
        [TypeLibFunc(((short)65))]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PackageComponents Clone();

        /// <summary>
        /// The custom marshaler turns the COM enumerator into an IEnumerator, which lets foreach
        /// consume this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc(((short)65))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshal" +
            "er, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f1" +
            "1d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
