/*
 * Declares writable boolean flags for event register, unregister, update and trigger.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISEventServerAuditAdmin
    {
        bool EventRegister { get; set; }
        bool EventUnregister { get; set; }
        bool EventUpdate { get; set; }
        bool EventTrigger { get; set; }
    }
}
