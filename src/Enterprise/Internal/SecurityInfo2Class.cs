/*
 * Wraps a COM object, with no creatable flag set, that exposes effective and explicit principals
 * and a right check with scope and object-type strings; all its members are extern calls forwarded
 * to that object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [Guid("41B076A0-ECA6-4433-A5FE-A1239D5F3815")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class SecurityInfo2Class : ISSecurityInfo2, SecurityInfo2
    {
        public virtual extern AlraLios.Enterprise.Internal.ISEffectivePrincipals EffectivePrincipals { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern AlraLios.Enterprise.Internal.ISExplicitPrincipals ExplicitPrincipals { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Both strings are sent as BSTRs along with the two integer IDs, and the bool result comes
        /// straight from the COM call.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckRight([In] int RightID, [In] int ObjectID, [In][MarshalAs(UnmanagedType.BStr)] string RightScope, [In][MarshalAs(UnmanagedType.BStr)] string ObjectType);
    }
}
