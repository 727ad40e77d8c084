/*
 * Wraps a COM collection of PluginRole items as a .NET enumerable. Count and the VARIANT-indexed
 * getter read the collection in place. The Next, Reset, Skip and Clone cursor members mirror the
 * COM enumeration pattern. GetEnumerator adapts the COM enumerator so that managed code can
 * iterate with foreach.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("47E5181E-CDBC-4291-ACDC-B1B82EBB03EA"), ComImport]
    public class PluginRolesClass : PluginRoles, ISPluginRoles, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern PluginRole this[object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// These members carry the restricted and hidden flags, 0x41, so type-library browsers keep
        /// them out of view. NumReturned tells the caller how many roles Next actually produced.
        /// </summary>
        [DispId(1), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out PluginRole ObjectPrincipals, out int NumReturned);
        [TypeLibFunc(0x41), DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Skip([In] int NumPrincipals);
        /// <summary>
        /// Clone is marshalled back as a COM interface typed as the collection interface
        /// PluginRoles.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(0x41), DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PluginRoles Clone();
        /// <summary>
        /// The marshaler converts the IEnumVARIANT returned under the new-enum DispId into an
        /// IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
