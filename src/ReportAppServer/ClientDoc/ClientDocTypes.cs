namespace AlraLios.ReportAppServer.ClientDoc
{
    using AlraLios.ReportAppServer.Controllers;

    /// <summary>
    /// The report client document coclass interface: the document interface with the client
    /// document's events. ReportClientDocumentClass implements it.
    /// </summary>
    public interface ReportClientDocument : ISCDReportClientDocument, _ISCDClientDocumentEvents_Event
    {
    }

    /// <summary>The subreport coclass interface, handed out by the subreport controller.</summary>
    public interface Subreport : ISCRSubreport
    {
    }

    /// <summary>A recorded request log opened for play back.</summary>
    public interface PlayBack
    {
    }

    /// <summary>Which report engine events the document raises (ISCDReportClientDocument.EnableEvent).</summary>
    public interface EnableEventData
    {
    }

    /// <summary>Callbacks that a document calls while it formats sections and pages and maps fields.</summary>
    public interface ISCRFormatSectionEventCallBack
    {
    }

    public interface ISCRFieldMappingEventCallBack
    {
    }

    public interface ISCRBeforeFormatPageEventCallBack
    {
    }

    public interface ISCRAfterFormatPageEventCallBack
    {
    }

    public interface ISCRFormatPageNoDataEventCallBack
    {
    }
}
