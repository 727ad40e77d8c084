/*
 * Declares the COM coclass for the audit-admin object, so the runtime can create it with new from
 * the listed GUID. Both methods are extern with no managed body; the runtime dispatches each call
 * to the COM member with the matching DispId.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
    using AlraLios.Enterprise.Admin;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("D1B32795-9D88-4BA5-BA27-99CC4F3DEA6F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class AuditAdminClass : ISAuditAdmin, AlraLios.Enterprise.Admin.Internal.AuditAdmin
    {
        /// <summary>
        /// Returns the result as a bare IDispatch object, untyped, so callers must cast or wrap it
        /// before using its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)][DispId(2)]
        public virtual extern object ServerAuditAdmin();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Commit();
    }
}
