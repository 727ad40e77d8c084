using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// Makes report source factories by class name, so that a viewer can be given another
    /// factory than the default one.
    /// </summary>
    public abstract class ReportSourceFactoryBase : IReportSourceFactory
    {
        /// <summary>
        /// The factory of the named class ("Namespace.Class" or "Namespace.Class, Assembly"); an
        /// empty name gives the default factory. A class named with an assembly of the product is
        /// found in this assembly, which holds them all.
        /// </summary>
        public static IReportSourceFactory CreateFactory(string className)
        {
            if (SharedUtils.StringIsEmpty(className))
                className = ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;
            Type type = Type.GetType(className, false);
            if (type == null)
            {
                int comma = className.IndexOf(',');
                string typeName = (comma < 0 ? className : className.Substring(0, comma)).Trim();
                type = typeof(ReportSourceFactoryBase).Assembly.GetType(typeName, false);
            }
            if (type == null || !typeof(IReportSourceFactory).IsAssignableFrom(type))
                throw new ArgumentException(ReportSourceSys.GetString("IDS_ERROR_INVALID_FACTORY") + ": " + className);
            return (IReportSourceFactory)Activator.CreateInstance(type);
        }

        public abstract IReportSource CreateReportSource(object reportSource, object enterpriseLogon, bool isForDesignMode, bool isWebService);

        public abstract IReportSource CreateReportSourceForNavigateTarget(object reportSource, object enterpriseLogon, bool isForDesignMode, bool isWebService, string navigateTargetReportUri);

        public abstract object StringToObject(string logonToken);
    }

    /// <summary>
    /// The default factory: a report source handed in is used as it is, and so is the one a report
    /// component (a report on a server) carries; a report file path, a report document, a cached
    /// report, or the report application server's report source, is served in this process.
    /// </summary>
    public class ReportSourceFactory : ReportSourceFactoryBase
    {
        public const string DEFAULT_REPORTSOURCEFACTORYCLASSNAME = "AlraLios.ReportSource.ReportSourceFactory";

        public override IReportSource CreateReportSource(object reportSource, object enterpriseLogon, bool isForDesignMode, bool isWebService)
        {
            IReportSource source = reportSource as IReportSource;
            if (reportSource is AlraLios.FenraBex.Engine.ReportDocument)
                reportSource = new CachedReport { ReportDocument = (AlraLios.FenraBex.Engine.ReportDocument)reportSource };
            if (reportSource is ICachedReport)
                source = new CachedObjectReportSource((ICachedReport)reportSource, isForDesignMode, isWebService);
            if (reportSource is string)
                source = new NonHTTPCachedReportSource((string)reportSource);
            if (reportSource is AlraLios.ReportAppServer.Controllers.ISCRReportSource)
                source = new NonHTTPCachedReportSource((AlraLios.ReportAppServer.Controllers.ISCRReportSource)reportSource);
            if (source == null && reportSource is IReportComponent)
                source = ((IReportComponent)reportSource).ReportSource;
            if (source == null)
                throw new ArgumentException(ReportSourceSys.GetString("IDS_ERROR_INVALID_REPORTSOURCE") + ": " +
                    (reportSource == null ? "null" : reportSource.GetType().FullName));
            return source;
        }

        /// <summary>
        /// The report a link leads to is named by its URI; a source handed in already stands for
        /// it.
        /// </summary>
        public override IReportSource CreateReportSourceForNavigateTarget(object reportSource, object enterpriseLogon, bool isForDesignMode, bool isWebService, string navigateTargetReportUri)
        {
            return CreateReportSource(reportSource, enterpriseLogon, isForDesignMode, isWebService);
        }

        /// <summary>
        /// The logon token is what the enterprise logon is given as.
        /// </summary>
        public override object StringToObject(string logonToken)
        {
            return logonToken;
        }
    }

    /// <summary>
    /// The base of report sources that reach a report some other way (for instance through an
    /// enterprise server); what a source does not offer stays not supported.
    /// </summary>
    public abstract class ReportSourceBase : IReportSource
    {
        public abstract void Dispose();
        public abstract Stream GetPage(PageRequestContext request);
        public abstract Stream GetTotaller(TotallerRequestContext request);
        public abstract int GetLastPageNumber(ReportPageRequestContext request);
        public abstract int FindText(FindTextRequestContext request);
        public abstract int FindGroup(FindGroupContext request);
        public abstract TotallerNodeID DrillGraph(DrillDownRequestContext request);
        public abstract TotallerNodeID DrillPartGraph(DrillReportPartRequestContext request);
        public abstract void Refresh(RequestContext request);
        public abstract Stream ExportToStream(ExportRequestContext request);
        public abstract ReportInfo GetReportInfo(RequestContext request);
        public abstract DataSet GetGroupLevelData(GroupLevelDataRequest request);
        public abstract Stream GetReportParts(ReportPartRequestContext request);
        public abstract ResponseContext DoParameterPrompting(PromptingRequestContext request);
        public abstract ParameterFields GetPromptParameterFields(RequestContext request);
        public abstract CultureInfo PreferredViewingLocale { get; }
        public abstract CultureInfo ProductLocale { get; }
        public abstract string ProjectDirectory { get; set; }
        public abstract object DataSource { get; set; }

        public virtual int GetAvailableExportFormats(ExportRequestContext request) { throw new NotSupportedException(); }
        public virtual ReportPartIDs GetInitialReportParts(RequestContext request) { throw new NotSupportedException(); }
        public virtual ReportPartNavigationResult NavigateToReportPart(ReportPartNavigationRequest request) { throw new NotSupportedException(); }
        public virtual Hashtable GetParamPromptingInfo(PromptingRequestContext request) { throw new NotSupportedException(); }
        public virtual void ResolveParamPromptingResult(PromptingRequestContext request, object resolveUnits) { throw new NotSupportedException(); }
        public virtual int GetReportEngineType(RequestContext request) { throw new NotSupportedException(); }
        public virtual void PrintReportWithDialog(PageRequestContext request) { throw new NotSupportedException(); }

        public virtual ReportServiceVersionHeader ClientVersionHeader { get; set; }
        public virtual bool IsRPTR { get { return false; } }

        public virtual bool CreatedFromReportUri { get { return GetReportUri() != null; } }
        public virtual string GetReportUri() { return null; }
    }
}
