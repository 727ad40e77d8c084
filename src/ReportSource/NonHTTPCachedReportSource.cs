using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.FenraBex.ETFTotallerTreeFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.Shared;
using D = AlraLios.ReportAppServer.DataDefModel;
using R = AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// The in-process report source: the report stays open in this process, in a report document,
    /// and each request goes to the report application server's report source over its client
    /// document (ISCRReportSource), or to such a report source handed in. A report file is loaded on
    /// the first request, from ProjectDirectory when its path is relative. Pages come back as EPF
    /// streams, the group tree as an ETF stream. The database logons and parameter values of a
    /// request's report state go with it; an engine that lacks them answers with a LogOnException or
    /// a ParameterFieldException, and GetReportInfo tells what to prompt for; DoParameterPrompting
    /// gives the engine's prompting pages for parameters.
    /// </summary>
    public class NonHTTPCachedReportSource : ReportSourceBase
    {
        // The Shared export format, the engine's format, and the flag the viewers offer it under.
        private static readonly (ExportFormatType Type, R.CrReportExportFormatEnum Engine, AvailableExportFormat Flag)[] s_Formats =
        {
            (ExportFormatType.RaltaNix, R.CrReportExportFormatEnum.crReportExportFormatRaltaNixReport, AvailableExportFormat.RPT),
            (ExportFormatType.RichText, R.CrReportExportFormatEnum.crReportExportFormatRTF, AvailableExportFormat.RTF),
            (ExportFormatType.WordForWindows, R.CrReportExportFormatEnum.crReportExportFormatMSWord, AvailableExportFormat.Word),
            (ExportFormatType.Excel, R.CrReportExportFormatEnum.crReportExportFormatMSExcel, AvailableExportFormat.Excel),
            (ExportFormatType.PortableDocFormat, R.CrReportExportFormatEnum.crReportExportFormatPDF, AvailableExportFormat.PDF),
            (ExportFormatType.HTML32, R.CrReportExportFormatEnum.crReportExportFormatHTML, 0),
            (ExportFormatType.HTML40, R.CrReportExportFormatEnum.crReportExportFormatHTML, 0),
            (ExportFormatType.ExcelRecord, R.CrReportExportFormatEnum.crReportExportFormatRecordToMSExcel, AvailableExportFormat.ExcelRecord),
            (ExportFormatType.EditableRTF, R.CrReportExportFormatEnum.crReportExportFormatEditableRTF, AvailableExportFormat.EditableRTF),
            (ExportFormatType.Text, R.CrReportExportFormatEnum.crReportExportFormatText, 0),
            (ExportFormatType.CharacterSeparatedValues, R.CrReportExportFormatEnum.crReportExportFormatCharacterSeparatedValues, AvailableExportFormat.CSV),
            (ExportFormatType.TabSeperatedText, R.CrReportExportFormatEnum.crReportExportFormatTabSeparatedText, 0),
            (ExportFormatType.Xml, R.CrReportExportFormatEnum.crReportExportFormatXML, AvailableExportFormat.XML),
            (ExportFormatType.RPTR, R.CrReportExportFormatEnum.crReportExportFormatRPTR, AvailableExportFormat.RPTR),
            (ExportFormatType.ExcelWorkbook, R.CrReportExportFormatEnum.crReportExportFormatXLSX, AvailableExportFormat.ExcelWorkbook),
        };

        private readonly string m_FileName;
        private ReportDocument m_FileReport;
        private readonly ISCRReportSource m_Source;
        private string m_ProjectDirectory;
        private object m_DataSource;

        /// <summary>The report of the file (a path, relative to ProjectDirectory or absolute).</summary>
        public NonHTTPCachedReportSource(string fileName)
        {
            m_FileName = fileName;
        }

        /// <summary>The report that the report application server's report source serves.</summary>
        public NonHTTPCachedReportSource(ISCRReportSource source)
        {
            m_Source = source;
        }

        /// <summary>The report file's path, when the source was made from it.</summary>
        public override string GetReportUri()
        {
            return m_FileName;
        }

        /// <summary>For a source whose report comes from elsewhere (see Report).</summary>
        protected NonHTTPCachedReportSource()
        {
        }

        /// <summary>The report served; the report file is loaded the first time.</summary>
        protected virtual ReportDocument Report
        {
            get
            {
                if (m_FileReport == null)
                {
                    string path = m_FileName;
                    if (!Path.IsPathRooted(path) && !SharedUtils.StringIsEmpty(m_ProjectDirectory))
                        path = Path.Combine(m_ProjectDirectory, path);
                    ReportDocument report = new ReportDocument();
                    report.Load(path);
                    m_FileReport = report;
                }
                return m_FileReport;
            }
        }

        /// <summary>The report application server's report source handed in, or the one over the report's client document.</summary>
        protected ISCRReportSource Source
        {
            get
            {
                if (m_Source != null)
                    return m_Source;
                ReportAppServer.Controllers.ReportSource source;
                ((IReportClientDocumentInternal)Report.ReportClientDocument).GetInternalReportSource(out source);
                return source;
            }
        }

        /// <summary>The number of group levels of the report: the depth of its group tree.</summary>
        public int MaxGroupLevel
        {
            get
            {
                TotallerTree tree;
                using (Stream stream = GetTotaller(new TotallerRequestContext()))
                    tree = new TotallerTreeFactory().GetTotallerTree(stream);
                return Depth(tree.TreeRoot);
            }
        }

        private static int Depth(TotallerTreeNode node)
        {
            int depth = 0;
            for (int i = 0; i < node.getNumberOfLoadedSubgroups(); i++)
                depth = Math.Max(depth, 1 + Depth(node.getNthSubgroup(i)));
            return depth;
        }

        public override Stream GetPage(PageRequestContext request)
        {
            return ToStream(Engine(() => Source.GetPage(ToEnginePageRequest(request))));
        }

        /// <summary>Prints the report through the engine, which asks the user how in its print dialog.</summary>
        public override void PrintReportWithDialog(PageRequestContext request)
        {
            Source.PrintReportWithDialog(ToEnginePageRequest(request));
        }

        public override Stream GetTotaller(TotallerRequestContext request)
        {
            R.TotallerRequestContextClass totaller = new R.TotallerRequestContextClass();
            totaller.TotallerNodeID = ToEngineNode(request.ViewContext);
            totaller.ReportStateInfo = ReportSourceConverter.DotNetReportStateToEromReportState(request.ReportState);
            return ToStream(Engine(() => Source.GetTotaller(totaller)));
        }

        public override int GetLastPageNumber(ReportPageRequestContext request)
        {
            return Engine(() => Source.GetLastPageNumber(ToEngineRequest(request)));
        }

        /// <summary>The page, from the request's page on in its direction, that holds the text; 0 if none does.</summary>
        public override int FindText(FindTextRequestContext request)
        {
            R.FindTextRequestContextClass find = new R.FindTextRequestContextClass();
            find.Text = request.Text;
            find.PageNumber = request.PageNumber;
            // Forward is 1, backward 0 (as 051's converter gives them).
            find.SearchMode = (R.CrSearchModeEnum)(request.Direction == SearchDirection.Backward ? 0 : 1);
            find.TotallerNodeID = ToEngineNode(request.ViewContext);
            find.ReportStateInfo = ReportSourceConverter.DotNetReportStateToEromReportState(request.ReportState);
            return Engine(() => Source.FindText(find));
        }

        /// <summary>The first page of the group the request's group path names.</summary>
        public override int FindGroup(FindGroupContext request)
        {
            R.FindGroupRequestContextClass find = new R.FindGroupRequestContextClass();
            find.TotallerNodeID = new R.TotallerNodeIDClass();
            find.TotallerNodeID.GroupPath = ToEngineGroupPath(request.GroupPath);
            return Source.FindGroup(find);
        }

        public override Stream ExportToStream(ExportRequestContext request)
        {
            ExportOptions options = request.ExportInfo;
            // The format's options (a page range) as 051's converter gives them to the engine.
            R.ExportOptions export = ReportSourceConverter.DotNetExportOptionsToEromExportOptions(options);
            export.ExportFormatType = EngineFormat(options == null ? ExportFormatType.NoFormat : options.ExportFormatType);
            return ToStream(Engine(() => Source.Export(export, ToEngineRequest(request))));
        }

        /// <summary>The formats the engine exports this report to, as AvailableExportFormat flags.</summary>
        public override int GetAvailableExportFormats(ExportRequestContext request)
        {
            int flags = 0;
            foreach (R.ISCRExportOptions options in Source.GetAvailableExportFormats())
                foreach (var format in s_Formats)
                    if (format.Engine == options.ExportFormatType)
                        flags |= (int)format.Flag;
            return flags;
        }

        /// <summary>
        /// The report's file, title and record selection formula, and the parameter fields and
        /// database logons to prompt for.
        /// </summary>
        public override ReportInfo GetReportInfo(RequestContext request)
        {
            ReportInfo info = new ReportInfo();
            if (m_Source == null)
            {
                info.ReportFileName = Report.FileName;
                ISCDReportClientDocument document = Report.ReportClientDocument;
                info.ReportTitle = document.SummaryInfo.Title ?? string.Empty;
                info.RecordSelectionFormula = document.DataDefController.RecordFilterController.GetFormulaText();
            }
            Source.LogOnDatabases(ReportSourceConverter.DotNetLogOnsToEromDatabaseLogOns(request.ReportState.LogOnInfo));
            R.PromptingRequestInfo prompting = ReportSourceConverter.DotNetPromptingRequestInfoToEromPromptingRequestInfo(request.PromptingRequestInfo);
            info.ParameterFieldInfo = ReportSourceConverter.EromParameterFieldsToDotNetParameterFields(Source.GetPromptParameterFields(prompting));
            info.LogOnInfo = ReportSourceConverter.EromLogOnsToDotNetDatabaseLogOns(Source.GetPromptDatabaseLogOnInfos(prompting));
            return info;
        }

        public override void Refresh(RequestContext request)
        {
            // The data is read again with the logons and parameter values of the request's report state, as a page is.
            Source.LogOnDatabases(ReportSourceConverter.DotNetLogOnsToEromDatabaseLogOns(request.ReportState.LogOnInfo));
            Source.SetParameterFieldCurrentValues(ReportSourceConverter.DotNetParameterFieldsToEromParameterFields(request.ReportState.ParameterFieldInfo));
            Source.Refresh();
        }

        public override int GetReportEngineType(RequestContext request)
        {
            return (int)ReportEngineType.ReportEngineTypeCRPE;
        }

        public override TotallerNodeID DrillGraph(DrillDownRequestContext request) { throw new NotSupportedException(); }
        public override TotallerNodeID DrillPartGraph(DrillReportPartRequestContext request) { throw new NotSupportedException(); }
        public override DataSet GetGroupLevelData(GroupLevelDataRequest request) { throw new NotSupportedException(); }

        /// <summary>The report parts that the request names (object and data context), a page of PageSize records (all when 0) at a time; an empty stream when the page holds none.</summary>
        public override Stream GetReportParts(ReportPartRequestContext request)
        {
            return ToStream(Engine(() => Source.GetReportParts(ReportSourceConverter.DotNetReportPartRequestToEromReportPartRequest(request))));
        }

        /// <summary>The parts the report names to show first.</summary>
        public override ReportPartIDs GetInitialReportParts(RequestContext request)
        {
            return ReportSourceConverter.EromReportPartIDsToDotNetReportPartIDs(Source.GetInitialReportPart());
        }

        /// <summary>
        /// Parameter prompting through the engine's prompt engine. A request with render options gets
        /// the engine's HTML prompting page for the report's parameter fields; a request with the
        /// feedback of such a page gets the parameter fields with the values answered, or the page
        /// again with the engine's message when it refuses a value.
        /// </summary>
        public override ResponseContext DoParameterPrompting(PromptingRequestContext request)
        {
            D.Fields fields = ReportSourceConverter.DotNetParameterFieldsToEromParameterFields(GetPromptParameterFields(request));
            AlraLios.ReportAppServer.Prompting.PromptEngineClass engine = new AlraLios.ReportAppServer.Prompting.PromptEngineClass();
            ResponseContext response = new ResponseContext();
            if (request.Feedback == null)
            {
                response.ReturnedObject = engine.GetHTMLPrompt(fields, ReportSourceConverter.DotNetPromptingOptionToEromPromptingOption(request.PromptingOption));
                return response;
            }
            D.Fields answered;
            string page = engine.ProcessFeedback(fields, ReportSourceConverter.DotNetPromptingHTMLFeedbackToEromPromptingHTMLFeedback((PromptingHTMLFeedback)request.Feedback), out answered);
            response.ReturnedObject = answered == null ? (object)page : ReportSourceConverter.EromParameterFieldsToDotNetParameterFields(answered);
            return response;
        }

        /// <summary>The parameter fields of the report file, or of the report source handed in, with their values.</summary>
        public override ParameterFields GetPromptParameterFields(RequestContext request)
        {
            if (m_Source != null)
                return ReportSourceConverter.EromParameterFieldsToDotNetParameterFields(m_Source.GetPromptParameterFields(
                    ReportSourceConverter.DotNetPromptingRequestInfoToEromPromptingRequestInfo(request.PromptingRequestInfo)));
            return Report.ParameterFields;
        }

        public override CultureInfo PreferredViewingLocale
        {
            get { return CultureInfo.CurrentCulture; }
        }

        public override CultureInfo ProductLocale
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        /// <summary>The folder a relative report path is found from.</summary>
        public override string ProjectDirectory
        {
            get { return m_ProjectDirectory; }
            set { m_ProjectDirectory = value; }
        }

        public override object DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; }
        }

        /// <summary>Closes the report file this source loaded.</summary>
        public override void Dispose()
        {
            if (m_FileReport != null)
                m_FileReport.Close();
            m_FileReport = null;
        }

        private static R.CrReportExportFormatEnum EngineFormat(ExportFormatType type)
        {
            foreach (var format in s_Formats)
                if (format.Type == type)
                    return format.Engine;
            throw new ArgumentException(ReportSourceSys.GetString("IDS_ERROR_INVALID_EXPORTFORMAT") + ": " + type);
        }

        private static R.PageRequestContext ToEnginePageRequest(PageRequestContext request)
        {
            R.PageRequestContextClass page = new R.PageRequestContextClass();
            page.PageNumber = request.PageNumber;
            page.RequestContext = ToEngineRequest(request);
            return page;
        }

        private static R.RequestContext ToEngineRequest(ReportPageRequestContext request)
        {
            R.RequestContextClass context = new R.RequestContextClass();
            context.TotallerNodeID = ToEngineNode(request.ViewContext);
            context.ReportStateInfo = ReportSourceConverter.DotNetReportStateToEromReportState(request.ReportState);
            context.SubreportRequestContext = ReportSourceConverter.DotNetSubreportInfoToEromSubreportInfo(request.SubreportContext);
            return context;
        }

        private static R.TotallerNodeID ToEngineNode(TotallerNodeID node)
        {
            if (node == null)
                return null;
            R.TotallerNodeIDClass engineNode = new R.TotallerNodeIDClass();
            engineNode.GroupName = node.GroupName;
            engineNode.GroupPath = ToEngineGroupPath(node.GroupPath);
            return engineNode;
        }

        private static D.GroupPath ToEngineGroupPath(int[] groupPath)
        {
            D.GroupPathClass path = new D.GroupPathClass();
            if (groupPath != null)
                foreach (int i in groupPath)
                    path.Add(i);
            return path;
        }

        /// <summary>The engine's answer; its failed database logon and missing parameter value become the viewers' exceptions.</summary>
        private static T Engine<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (COMException e) when (e.ErrorCode == (int)CrErrorCodeEnum.crErrDBLogonFailed)
            {
                throw new LogOnException(e.Message, EngineExceptionErrorID.FailedToLogOnToDataSource, e);
            }
            catch (COMException e) when (e.ErrorCode == (int)CrErrorCodeEnum.crErrMissingParameterValueError)
            {
                // The engine's prompt engine writes HTML prompting pages (DoParameterPrompting), for a
                // request of a web page.
                ParameterFieldException missing = new ParameterFieldException(e.Message, EngineExceptionErrorID.InvalidParameterField, e);
                missing.PromptEngineAvailable = System.Web.HttpContext.Current != null;
                throw missing;
            }
        }

        private static Stream ToStream(object bytes)
        {
            return new MemoryStream(((ISCRByteArray)bytes).ByteArray, false);
        }
    }
}
