using AlraLios.Shared;

namespace AlraLios.Web.Services
{
    /// <summary>
    /// Every operation takes a request context and returns a ResponseContext, so callers can treat
    /// all viewer actions the same way.
    /// </summary>
    public interface IReportService
    {
        ///Gets a page in the report. 
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext GetPage(PageRequestContext reqContext);

        ///Retrieve the totaller info.  
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext GetTotaller(TotallerRequestContext reqContext);

        ///Retrieve the last page number. 
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext GetLastPageNumber(ReportPageRequestContext reqContext);

        ///Finds a text in the report. 
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext FindText(FindTextRequestContext reqContext);

        ///Finds a group in the report. 
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext FindGroup(FindGroupContext reqContext);

        ///Drills down on a graph in the report.
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext DrillGraph(DrillDownRequestContext reqContext);

        ///Refreshes the report source. This will cause a new job to be created.
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext Refresh(RequestContext reqContext);

       ///Exports the report in the specified format type and saves the report at the specified destination.
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext Export(ExportRequestContext reqContext);
   
        ///Gets the available export formats of the report.
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext GetAvailableExportFormats(ExportRequestContext reqContext);

        ///Returns a string containing the report's name and the formatted last modified date in local time.
        ///request[in] - The request context the service needs to service the requests.
        /// Returns the response context in the form of ThreadResponseContext.Response.
        ResponseContext GetReportInfo(RequestContext reqContext);

        // Gets the level data of a given group
        ResponseContext GetGroupLevelData(GroupLevelDataRequest request);

        // Gets the embeded prompting information of a report
        ResponseContext GetPromptParameterFields(RequestContext reqContext);

        // Gets the report engine type
        ResponseContext GetReportEngineType(RequestContext reqContext);

        // Gets the prompting infomation 
        ResponseContext GetParamPromptingInfo(PromptingRequestContext reqContext);

        // resolve the prompting units
        ResponseContext ResolveParamPromptingResult(PromptingRequestContext reqContext, object resolveUnits);

        // Gets the report parts list
        ResponseContext GetReportParts(ReportPartRequestContext request);
		
        //Drill part graph
        ResponseContext DrillPartGraph(DrillReportPartRequestContext request);
		
        // Gets the data required to display the initial report parts list in the drop down list
        ResponseContext GetInitialReportParts(RequestContext request);
		
        //Switch between different report parts
        ResponseContext NavigateToReportPart(ReportPartNavigationRequest request);
	}
	/// <summary>
	/// Kept apart from IReportService, so a service can offer paging and export without managing
	/// report objects.
	/// </summary>
	public interface IReportServiceManager
	{
        ///Lists the child objects of a report object.
        ///request[in] - The request context the service needs to service the requests.
        /// Returns an array of report objects(clonedReportObjectInfo) in the form of ReportObjectInfo.Response.
        ReportManagerResponse ListChildObjects(ReportManagerRequest request);
	}
}
