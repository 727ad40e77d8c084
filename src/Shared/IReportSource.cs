using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;

namespace AlraLios.Shared
{
    /// <summary>
    /// A report as a viewer or web service sees it: pages and the group tree as streams, search,
    /// drill-down, export, prompting and report parts, each asked with the request's context.
    /// </summary>
    public interface IReportSource : IDisposable
    {
        Stream GetPage(PageRequestContext request);
        Stream GetTotaller(TotallerRequestContext request);
        int GetLastPageNumber(ReportPageRequestContext request);
        int FindText(FindTextRequestContext request);
        int FindGroup(FindGroupContext request);
        TotallerNodeID DrillGraph(DrillDownRequestContext request);
        TotallerNodeID DrillPartGraph(DrillReportPartRequestContext request);
        void Refresh(RequestContext request);
        Stream ExportToStream(ExportRequestContext request);
        int GetAvailableExportFormats(ExportRequestContext request);
        ReportInfo GetReportInfo(RequestContext request);
        DataSet GetGroupLevelData(GroupLevelDataRequest request);
        Stream GetReportParts(ReportPartRequestContext request);
        ReportPartIDs GetInitialReportParts(RequestContext request);
        ReportPartNavigationResult NavigateToReportPart(ReportPartNavigationRequest request);
        ResponseContext DoParameterPrompting(PromptingRequestContext request);
        ParameterFields GetPromptParameterFields(RequestContext request);
        Hashtable GetParamPromptingInfo(PromptingRequestContext request);
        void ResolveParamPromptingResult(PromptingRequestContext request, object resolveUnits);
        int GetReportEngineType(RequestContext request);
        void PrintReportWithDialog(PageRequestContext request);

        CultureInfo PreferredViewingLocale { get; }
        CultureInfo ProductLocale { get; }
        string ProjectDirectory { get; set; }
        object DataSource { get; set; }
        ReportServiceVersionHeader ClientVersionHeader { get; set; }
        bool IsRPTR { get; }

        /// <summary>The source was made from a report's URI (a path or address), which GetReportUri gives back.</summary>
        bool CreatedFromReportUri { get; }
        string GetReportUri();
    }
}
