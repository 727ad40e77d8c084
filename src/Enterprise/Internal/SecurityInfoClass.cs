/*
 * Wraps a COM security object whose extern members check actions and rights and expose the known
 * limits, the known rights and the object principals. Single checks return bool, while the plural
 * Check*Rights methods take and return untyped VARIANTs instead.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("4ED8AD76-77C2-4BD6-8496-C1467F3249F2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SecurityInfoClass : ISSecurityInfo, SecurityInfo
    {
        public virtual extern AlraLios.Enterprise.Internal.ISSecurityLimits KnownLimits { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISSecurityRights KnownRights { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISObjectPrincipals NewObjectPrincipals { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISObjectPrincipals ObjectPrincipals { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Unlike the collection classes, this indexer takes an int key.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISObjectPrincipal this[int p0] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool CheckAction([In] int ActionID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern bool CheckRight([In] int RightID);

        /// <summary>
        /// RightIds and the result are both VARIANTs, so callers must cast the returned object
        /// themselves; UseCache defaults to false when it is left out.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CheckRights([In][MarshalAs(UnmanagedType.Struct)] object RightIds, [In] bool UseCache = false);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckSystemRight([In] int RightID);

        /// <summary>
        /// The Kind string travels as a BSTR next to the right ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern bool CheckCustomRight([In] int RightID, [In][MarshalAs(UnmanagedType.BStr)] string Kind);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object CheckSystemRights([In][MarshalAs(UnmanagedType.Struct)] object RightIds, [In] bool UseCache = false);

        /// <summary>
        /// Kinds is a second VARIANT beside RightIds, and UseCache again defaults to false.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object CheckCustomRights([In][MarshalAs(UnmanagedType.Struct)] object RightIds, [In][MarshalAs(UnmanagedType.Struct)] object Kinds, [In] bool UseCache = false);

        /// <summary>
        /// SpecialName marks this as a property-style getter that takes a CeRightsMode argument and
        /// returns ObjectPrincipals as an interface.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern ObjectPrincipals get_ObjectPrincipalsEx([In] CeRightsMode mode);
    }
}
