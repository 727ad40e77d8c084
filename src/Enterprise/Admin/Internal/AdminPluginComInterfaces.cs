namespace AlraLios.Enterprise.Admin.Internal
{
    // Native interfaces that the wrappers call; members as the wrappers use them.
    public interface ISWebiServerAuditAdmin
    {
        // Members the wrappers call that the type library import left out.
        bool DocumentEdited { get; set; }
        bool DocumentRead { get; set; }
        bool DocumentRefreshed { get; set; }
        bool DocumentSavedToRepository { get; set; }
        bool DrillOutOfScope { get; set; }
        bool FormatAppliedToDocument { get; set; }
        bool ListOfUniversesRetrieved { get; set; }
        bool ListOfValuesAccessed { get; set; }
        bool PageAccessed { get; set; }
        bool PromptSelected { get; set; }
        bool SQLGenerated { get; set; }
        bool UniverseSelected { get; set; }
    }
    public interface ISReportApplicationServerAuditAdmin
    {
        // Members the wrappers call that the type library import left out.
        bool CreateReportFailed { get; set; }
        bool CreateReportSucceeded { get; set; }
        bool OpenReportFailed { get; set; }
        bool OpenReportSucceeded { get; set; }
        bool SaveReportFailed { get; set; }
        bool SaveReportSucceeded { get; set; }
    }
    public interface ISCacheServerAuditAdmin
    {
        // Members the wrappers call that the type library import left out.
        bool ViewFailed { get; set; }
        bool ViewSucceeded { get; set; }
    }
    public interface ISJobServerAuditAdmin
    {
        // Members the wrappers call that the type library import left out.
        bool JobFailed { get; set; }
        bool JobFailedButRetried { get; set; }
        bool JobSucceeded { get; set; }
    }
    public interface ISCMSAuditAdmin
    {
        // Members the wrappers call that the type library import left out.
        bool ConcurrentLogonSucceeded { get; set; }
        bool FolderCreation { get; set; }
        bool FolderDeletion { get; set; }
        bool FolderModification { get; set; }
        bool JobIncomplete { get; set; }
        bool LogonFailed { get; set; }
        bool NamedLogonSucceeded { get; set; }
        bool ObjectCreation { get; set; }
        bool ObjectDeletion { get; set; }
        bool ObjectModification { get; set; }
        bool PasswordChanged { get; set; }
        bool RightsModification { get; set; }
        bool UserLogoff { get; set; }
    }
    public interface ISEventServerAuditAdmin
    {
        // Members the wrappers call that the type library import left out.
        bool EventRegister { get; set; }
        bool EventTrigger { get; set; }
        bool EventUnregister { get; set; }
        bool EventUpdate { get; set; }
    }
}
