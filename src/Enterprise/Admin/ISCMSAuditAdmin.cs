/*
 * Declares thirteen boolean audit flags, each readable and writable, covering concurrent and named
 * logon success, logon failure, logoff, password change, folder and object creation, deletion and
 * modification, rights changes and incomplete jobs.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISCMSAuditAdmin
    {
        bool ConcurrentLogonSucceeded { get; set; }
        bool NamedLogonSucceeded { get; set; }
        bool LogonFailed { get; set; }
        bool UserLogoff { get; set; }
        bool PasswordChanged { get; set; }
        bool FolderCreation { get; set; }
        bool FolderDeletion { get; set; }
        bool FolderModification { get; set; }
        bool JobIncomplete { get; set; }
        bool ObjectCreation { get; set; }
        bool ObjectDeletion { get; set; }
        bool ObjectModification { get; set; }
        bool RightsModification { get; set; }
    }
}
