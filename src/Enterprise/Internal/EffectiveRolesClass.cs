/*
 * Exposes a COM collection of effective roles with the same shape as the effective-principal
 * wrapper: a count, an indexer keyed by an object, cursor calls and foreach support. Every extern
 * member is forwarded by the runtime to the COM object named by the Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("8E1F779E-4069-478F-BC12-5FC61E5E703F"), ComImport]
    public class EffectiveRolesClass : ISEffectiveRoles, EffectiveRoles, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISEffectiveRole this[object p0] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// RolesRequested is an int with no check in this class, so zero or negative requests reach
        /// the COM object unchanged.
        /// </summary>
        [DispId(1), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int RolesRequested, [MarshalAs(UnmanagedType.Interface)] out EffectiveRole Roles, out int RolesReturned);
        [TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void Reset();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumRights);

        [return: MarshalAs(UnmanagedType.Interface)] [DispId(4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern EffectiveRoles Clone();
        /// <summary>
        /// foreach over this class goes through this member, whose custom marshaler adapts the COM
        /// enumerator returned under DispId -4 to IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x41), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
