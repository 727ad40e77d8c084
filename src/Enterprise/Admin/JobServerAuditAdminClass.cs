/*
 * Wraps a COM class created from its Guid CLSID with three boolean flags, for jobs that succeed,
 * fail, or fail but are retried. Each flag is a getter and setter pair under one DispId, forwarded
 * to the COM object.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.Enterprise.Admin {
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("71915A85-352C-4DAD-9802-3FB97495A260"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class JobServerAuditAdminClass : ISJobServerAuditAdmin, JobServerAuditAdminCoclass
    {
        [DispId(1)]
        public virtual extern bool get_JobSucceeded();
        [DispId(1)]
        public virtual extern void set_JobSucceeded([In] bool pVal);
        [DispId(2)]
        public virtual extern bool get_JobFailed();
        [DispId(2)]
        public virtual extern void set_JobFailed([In] bool pVal);
        [DispId(3)]
        public virtual extern bool get_JobFailedButRetried();
        [DispId(3)]
        public virtual extern void set_JobFailedButRetried([In] bool pVal);
    }
}
