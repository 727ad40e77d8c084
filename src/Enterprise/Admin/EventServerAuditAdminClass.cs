/*
 * Wraps a COM class created from its Guid CLSID and exposes four boolean flags for event
 * registration, unregistration, update and trigger. Each flag is read and written through extern
 * calls forwarded to the COM object.
 */
using System;
using System.Runtime.InteropServices;
namespace AlraLios.Enterprise.Admin {
    [ComImport, Guid("72004391-92C7-42D3-B1C6-0A556F13CDC0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class EventServerAuditAdminClass : ISEventServerAuditAdmin, EventServerAuditAdminCoclass
    {
        /// <summary>
        /// The getter and setter share DispId 1, so late-bound IDispatch clients see them as one
        /// property.
        /// </summary>
        [DispId(1)]
        public virtual extern bool get_EventRegister();
        [DispId(1)]
        public virtual extern void set_EventRegister([In] bool pVal);
        [DispId(2)]
        public virtual extern bool get_EventUnregister();
        [DispId(2)]
        public virtual extern void set_EventUnregister([In] bool pVal);
        [DispId(3)]
        public virtual extern bool get_EventUpdate();
        [DispId(3)]
        public virtual extern void set_EventUpdate([In] bool pVal);
        [DispId(4)]
        public virtual extern bool get_EventTrigger();
        [DispId(4)]
        public virtual extern void set_EventTrigger([In] bool pVal);
    }
}
