// Temporary: stands in for the three names of the report application server's data model
// (AlraLios.ReportAppServer.DataDefModel) that 041 Shared/Interfaces.cs names in
// IReportSourceRowsetProvider, until that model joins the build with issue 5. Remove this file then.
namespace AlraLios.ReportAppServer.DataDefModel
{
    public interface ISCRCursor
    {
    }

    public class GroupPath
    {
    }

    public class RowsetMetaData
    {
    }
}
