namespace AlraLios.ReportAppServer.Controllers
{
    /// <summary>The subreport controller coclass interface that client documents hand out.</summary>
    public interface SubreportController
    {
    }

    /// <summary>The search controller coclass interface that subreports hand out.</summary>
    public interface SearchController
    {
    }
}
