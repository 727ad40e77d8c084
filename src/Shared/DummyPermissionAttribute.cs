/*
 * Code access security attribute whose CreatePermission returns a SecurityPermission created with
 * PermissionState.None.
 */
using System.Security.Permissions;

namespace AlraLios.Shared
{
    public class DummyPermissionAttribute : CodeAccessSecurityAttribute
    {
        public DummyPermissionAttribute(SecurityAction action)
            : base(action)
        {

        }

        public override System.Security.IPermission CreatePermission()
        {
            return new SecurityPermission(PermissionState.None);
        }
    }
}
