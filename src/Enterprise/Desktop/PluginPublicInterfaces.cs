namespace AlraLios.Enterprise.Desktop
{
    // Public interfaces that Report and ReportAlerts implement and hand out (Report.Interface,
    // ReportAlerts.Interface); the part names them but does not declare them.

    /// <summary>The public view of a report object; its members are those of <see cref="Report"/>.</summary>
    public interface ISReport
    {
    }

    public interface ISReportAlerts : System.Collections.IEnumerable
    {
        ReportAlert this[object index] { get; }
        string Body { get; set; }
        int Count { get; }
    }
}
