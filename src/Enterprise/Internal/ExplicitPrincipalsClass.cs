/*
 * Exposes an editable COM collection of explicit principals with a count, a lookup by object key,
 * Add by int principal id, Delete by VARIANT, cursor calls and foreach. It also carries
 * GlobalInheritFolders, the only settable property in these wrappers. Every member is extern and
 * forwarded by the runtime to the COM object named by the Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E1C757A1-7370-4968-88B5-39B1EFA07EA8")]
    public class ExplicitPrincipalsClass : ISExplicitPrincipals, ExplicitPrincipals, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// This is a read-write bool passed straight through to the COM object. Nothing here caches
        /// it, so each get asks the COM object again.
        /// </summary>
        public virtual extern bool GlobalInheritFolders { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        public virtual extern AlraLios.Enterprise.Internal.ISExplicitPrincipal this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ExplicitPrincipal ObjectPrincipals, out int NumReturned);
        [DispId(2), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumPrincipals);

        /// <summary>
        /// Clone returns the collection interface ExplicitPrincipals, not this class type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4), TypeLibFunc((short) 0x41)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExplicitPrincipals Clone();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [DispId(-4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Add takes an int PrincipalID and returns the new entry, while Delete takes an object
        /// marshaled as a VARIANT, so the add and delete calls do not share a parameter type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ExplicitPrincipal Add([In] int PrincipalID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object ObjectPrincipalToDelete);
    }
}
