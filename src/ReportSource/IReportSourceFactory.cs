using System;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// Makes the IReportSource through which a viewer or web service reaches a report, from what
    /// the caller was handed (a report file path, a report document, a cached report, a report
    /// component naming a report on a server, or an IReportSource).
    /// </summary>
    public interface IReportSourceFactory
    {
        IReportSource CreateReportSource(object reportSource, object enterpriseLogon, bool isForDesignMode, bool isWebService);

        IReportSource CreateReportSourceForNavigateTarget(object reportSource, object enterpriseLogon, bool isForDesignMode, bool isWebService, string navigateTargetReportUri);

        /// <summary>
        /// Turns an enterprise logon token back into the logon object CreateReportSource takes.
        /// </summary>
        object StringToObject(string logonToken);
    }
}
