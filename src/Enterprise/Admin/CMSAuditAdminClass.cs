/*
 * Binds to a COM class by the CLSID in its Guid attribute and exposes nine boolean flags. Each
 * flag is a getter and setter pair that forwards straight to the COM object, covering logons,
 * logoffs, password changes, folder changes and incomplete jobs.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.Enterprise.Admin {
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
    /// reach members through the interfaces listed on the class.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("8A6ACE1B-9842-48A3-BD1D-7FAA6130830A"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class CMSAuditAdminClass : ISCMSAuditAdmin, CMSAuditAdminCoclass
    {
        /// <summary>
        /// A getter and setter that share one DispId form a single IDispatch property, and COM
        /// interop marshals the bool as VARIANT_BOOL by default.
        /// </summary>
        [DispId(1)]
        public virtual extern bool get_ConcurrentLogonSucceeded();
        [DispId(1)]
        public virtual extern void set_ConcurrentLogonSucceeded([In] bool pVal);
        [DispId(2)]
        public virtual extern bool get_NamedLogonSucceeded();
        [DispId(2)]
        public virtual extern void set_NamedLogonSucceeded([In] bool pVal);
        [DispId(3)]
        public virtual extern bool get_LogonFailed();
        [DispId(3)]
        public virtual extern void set_LogonFailed([In] bool pVal);
        [DispId(4)]
        public virtual extern bool get_UserLogoff();
        [DispId(4)]
        public virtual extern void set_UserLogoff([In] bool pVal);
        [DispId(5)]
        public virtual extern bool get_PasswordChanged();
        [DispId(5)]
        public virtual extern void set_PasswordChanged([In] bool pVal);
        [DispId(6)]
        public virtual extern bool get_FolderCreation();
        [DispId(6)]
        public virtual extern void set_FolderCreation([In] bool pVal);
        [DispId(7)]
        public virtual extern bool get_FolderDeletion();
        [DispId(7)]
        public virtual extern void set_FolderDeletion([In] bool pVal);
        [DispId(8)]
        public virtual extern bool get_FolderModification();
        [DispId(8)]
        public virtual extern void set_FolderModification([In] bool pVal);
        [DispId(9)]
        public virtual extern bool get_JobIncomplete();
        [DispId(9)]
        public virtual extern void set_JobIncomplete([In] bool pVal);
    }
}
