/*
 * Declares the dual COM interface, reachable through its vtable or through IDispatch, that managed
 * code uses to call the audit-admin object.
 */
namespace AlraLios.Enterprise.Admin.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual), Guid("238BA238-256F-44C1-A004-F2B703F1B039")]
    public interface ISAuditAdmin
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.IDispatch)]
        object ServerAuditAdmin();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void Commit();
        // Members the wrappers call that the type library import left out.
        string LogDir { get; set; }
        /// <summary>
        /// Declaration order fixes each member's vtable slot in this dual interface, so moving or
        /// inserting members changes which COM entry a call reaches.
        /// </summary>
        string ServerKind { get; }
        bool Status { get; set; }
    }
}
