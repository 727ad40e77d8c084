namespace AlraLios.ReportAppServer.Controllers
{
    /// <summary>The subreport controller coclass interface that client documents hand out.</summary>
    public interface SubreportController
    {
        AlraLios.ReportAppServer.DataDefModel.Strings QuerySubreportNames();
        ISCRSubreportClientDocument GetSubreport(string Name);
    }

    /// <summary>A subreport of a client document, with the controllers that change it.</summary>
    public interface ISCRSubreportClientDocument
    {
        string Name { get; }
        DataDefController DataDefController { get; }
    }

    /// <summary>The search controller coclass interface that subreports hand out.</summary>
    public interface SearchController
    {
    }
}
