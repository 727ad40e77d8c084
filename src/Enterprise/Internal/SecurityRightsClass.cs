/*
 * Wraps a COM collection of SecurityRight objects that is not marked creatable, with every member
 * extern and forwarded to the COM object. Besides the hidden cursor and enumerator members, it
 * offers three ways to add a right: by ID alone, as a system right, or as a custom right with a
 * Kind string. get_ItemEx looks a right up by ID, with an optional Kind.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("4DC6F295-CBE1-41F6-A41D-9B8B04800545")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SecurityRightsClass : ISSecurityRights, SecurityRights, System.Collections.IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISSecurityRight this[object p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Hidden and restricted; the out parameter holds one SecurityRight reference, and
        /// RightsReturned holds the reported count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(1)]
        public virtual extern void Next([In] int RightsRequested, [MarshalAs(UnmanagedType.Interface)] out SecurityRight Rights, out int RightsReturned);

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Reset();

        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Skip([In] int NumRights);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SecurityRights Clone();

        /// <summary>
        /// The enumerator marshaler turns the COM enumerator into an IEnumerator, so foreach works
        /// despite the hidden flag.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SecurityRight Add([In] int ID);

        /// <summary>
        /// RightToDelete goes to COM as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object RightToDelete);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SecurityRight AddSystemRight([In] int ID);

        /// <summary>
        /// Kind is sent as a BSTR with the ID; Add, AddSystemRight and this method all return the
        /// new SecurityRight.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SecurityRight AddCustomRight([In] int ID, [In][MarshalAs(UnmanagedType.BStr)] string Kind);

        /// <summary>
        /// ID is a VARIANT rather than an int, unlike the Add methods, and Kind is optional.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern SecurityRight get_ItemEx([In][MarshalAs(UnmanagedType.Struct)] object ID, [In][Optional][MarshalAs(UnmanagedType.BStr)] string Kind);
    }
}
