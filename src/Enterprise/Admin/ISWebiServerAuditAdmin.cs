/*
 * Declares twelve writable boolean flags covering document, universe, list-of-values, page,
 * format, SQL, drill and prompt activity; the WebiServerAuditAdmin wrapper implements it by
 * forwarding each flag to an underlying object.
 */
namespace AlraLios.Enterprise.Admin
{
    public interface ISWebiServerAuditAdmin
    {
        bool ListOfUniversesRetrieved { get; set; }
        bool DocumentSavedToRepository { get; set; }
        bool DocumentRead { get; set; }
        bool UniverseSelected { get; set; }
        bool DocumentRefreshed { get; set; }
        bool ListOfValuesAccessed { get; set; }
        bool DocumentEdited { get; set; }
        bool FormatAppliedToDocument { get; set; }
        bool PageAccessed { get; set; }
        bool SQLGenerated { get; set; }
        bool DrillOutOfScope { get; set; }
        bool PromptSelected { get; set; }
    }
}
