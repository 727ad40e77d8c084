// Stand-in for the report application server's client document coclass (ReportClientDocumentClass):
// opens, saves and closes report definitions in the stand-in engine's plain XML format
// (stubs/ReportAppServer/ModelXml.cs, sample: examples/ReportConsole/Orders.rptx) and hands out the
// controllers (stubs/ReportAppServer/Controllers.cs) that change it, and its report source. The report's rows live in an
// ADO.NET DataSet: inline in the definition (<Data>), in a DataSet XML file beside it
// (<Data File="orders.xml"/>; a definition read from XML without its file finds it in the folder that
// its Folder attribute names), or handed in through DatabaseController.SetDataSource.
// A subreport object of the layout holds its subreport's definition (SubreportClientDocumentClass):
//   <SubreportObject Name="..." SubreportName="Items" EnableOnDemand="false" ...>
//     <Subreport><Link Field="{Orders.Id}" SubreportField="{Items.OrderId}"/> <Database/> <DataDefinition/> <ReportDefinition/></Subreport>
//   </SubreportObject>
// the subreport reads the rows of the main report's data; each link keeps, for a row of the main
// report, the subreport's rows whose SubreportField equals the row's Field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Xml;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.StandIn;
using AlraLios.ReportAppServer.XmlSerialize;

namespace AlraLios.ReportAppServer.ClientDoc
{
    public class ReportClientDocumentClass : ReportClientDocument, ISPersistXml, IReportClientDocumentInternal
    {
        internal string FilePath;
        internal string DataFile;
        /// <summary>Where the data file lies when the document has no file of its own: the folder its definition names.</summary>
        internal string DataFolder;
        /// <summary>The name of the report's database, as the logon prompt and LogonEx give it: its data file, else its DataSet.</summary>
        internal string DatabaseName => DataFile ?? Data.DataSetName;
        internal bool IsOpen;
        /// <summary>The selection formula of the last request's report state (none: the report's own), and its view-time selection formula, which selects with it; neither is saved.</summary>
        internal string SelectionFilter, ViewTimeFilter;
        internal DataDefinitionClass Definition = new DataDefinitionClass();
        internal DatabaseClass Db = new DatabaseClass();
        internal ReportDefinitionClass Layout = new ReportDefinitionClass();
        internal SummaryInfoClass Summary = new SummaryInfoClass();
        internal ReportOptionsClass Options = new ReportOptionsClass();
        internal PrintOptionsClass Print = new PrintOptionsClass();
        System.Data.DataSet data = new System.Data.DataSet("Data");
        internal System.Data.DataSet Data { get => Parent != null ? Parent.Data : data; set { if (Parent != null) Parent.Data = value; else data = value; } }
        internal ReportClientDocumentClass Parent;
        internal readonly List<SubreportClientDocumentClass> Subreports = new List<SubreportClientDocumentClass>();
        object dataDef, database, reportDef, rowset, printOutput, cubeDef;

        public bool AutoClose { get; set; } = true;
        public string ReportAppServer { get; set; } = "inproc:stand-in";

        public void New()
        {
            Reset();
            IsOpen = true;
        }

        public void Open(ref object DocumentPath, int Options = 0)
        {
            var path = Convert.ToString(DocumentPath);
            if (path.StartsWith("rassdk://", StringComparison.OrdinalIgnoreCase)) path = path.Substring(9);
            var doc = new XmlDocument { XmlResolver = null };
            doc.Load(path);
            Reset();
            FilePath = Path.GetFullPath(path);
            Load(doc.DocumentElement, null);
        }

        public void Close()
        {
            Reset();
            IsOpen = false;
        }

        public void Save()
        {
            if (FilePath == null) throw new InvalidOperationException("The document has no file yet; use SaveAs.");
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("ReportClientDocument"));
            Save(doc.DocumentElement, 1, null);
            doc.Save(FilePath);
            if (DataFile != null) Data.WriteXml(Path.Combine(Path.GetDirectoryName(FilePath), DataFile), XmlWriteMode.WriteSchema);
        }

        public void SaveAs(string DisplayName, ref object ParentFolderPath, int Options = 0)
        {
            var folder = Convert.ToString(ParentFolderPath);
            // Save writes the data file beside the new definition too.
            FilePath = Path.GetFullPath(Path.Combine(folder ?? "", DisplayName));
            Save();
        }

        void Reset()
        {
            FilePath = DataFile = null;
            Definition = new DataDefinitionClass();
            Db = new DatabaseClass();
            Layout = new ReportDefinitionClass();
            Summary = new SummaryInfoClass();
            Options = new ReportOptionsClass();
            Print = new PrintOptionsClass();
            Data = new System.Data.DataSet("Data");
            Subreports.Clear();
        }

        // ISPersistXml: the document's part of the report format.
        public void Save(object pXmlElement, int bResetDirtyFlag, ISXmlSerializationContext pContext)
        {
            var e = (XmlElement)pXmlElement;
            var doc = e.OwnerDocument;
            foreach (var part in new object[] { Summary, Options, Print, Db, Definition, Layout })
                e.AppendChild(ModelXml.Save(doc, part));
            foreach (var o in e.GetElementsByTagName("SubreportObject").Cast<XmlElement>().ToList())
            {
                var sub = Subreports.FirstOrDefault(r => r.Name == o.GetAttribute("SubreportName"));
                if (sub == null) continue;
                var se = doc.CreateElement("Subreport");
                foreach (var link in sub.Links)
                {
                    var le = doc.CreateElement("Link");
                    le.SetAttribute("Field", link.Key);
                    le.SetAttribute("SubreportField", link.Value);
                    se.AppendChild(le);
                }
                sub.Save(se, bResetDirtyFlag, pContext);
                o.AppendChild(se);
            }
            if (Parent != null) return;
            var data = doc.CreateElement("Data");
            if (DataFile != null)
            {
                data.SetAttribute("File", DataFile);
                data.SetAttribute("Folder", FilePath != null ? Path.GetDirectoryName(FilePath) : DataFolder);
            }
            else
            {
                var sw = new StringWriter();
                Data.WriteXml(sw, XmlWriteMode.WriteSchema);
                var inline = new XmlDocument();
                inline.LoadXml(sw.ToString());
                data.AppendChild(doc.ImportNode(inline.DocumentElement, true));
            }
            e.AppendChild(data);
        }

        public void Load(object pXmlElement, ISXmlSerializationContext pContext)
        {
            foreach (XmlNode n in ((XmlElement)pXmlElement).ChildNodes)
            {
                if (!(n is XmlElement c) || c.Name == "Link") continue;
                if (c.Name == "Data")
                {
                    Data = new System.Data.DataSet("Data");
                    var file = c.GetAttribute("File");
                    if (file != "")
                    {
                        DataFile = file;
                        DataFolder = c.HasAttribute("Folder") ? c.GetAttribute("Folder") : Directory.GetCurrentDirectory();
                        ReadData();
                    }
                    else if (c.FirstChild is XmlElement inline)
                        Data.ReadXml(new XmlNodeReader(inline));
                    continue;
                }
                var o = ModelXml.Load(c);
                switch (o)
                {
                    case SummaryInfoClass s: Summary = s; break;
                    case ReportOptionsClass r: Options = r; break;
                    case PrintOptionsClass p: Print = p; break;
                    case DatabaseClass d: Db = d; break;
                    case DataDefinitionClass d: Definition = d; break;
                    case ReportDefinitionClass l: Layout = l; LoadSubreports(c); break;
                }
            }
            IsOpen = true;
            if (Parent == null) StandInServer.Register(this);
        }

        void LoadSubreports(XmlElement layout)
        {
            foreach (XmlElement o in layout.GetElementsByTagName("SubreportObject"))
                if (o["Subreport"] is XmlElement se)
                {
                    var sub = new SubreportClientDocumentClass { Parent = this, FilePath = FilePath, SubreportName = o.GetAttribute("SubreportName") };
                    foreach (XmlElement link in se.GetElementsByTagName("Link"))
                        sub.Links.Add(new KeyValuePair<string, string>(link.GetAttribute("Field"), link.GetAttribute("SubreportField")));
                    sub.Load(se, null);
                    foreach (var p in sub.Definition.ParameterFields.Cast<ISCRField>().OfType<ISCRParameterField>()) p.ReportName = sub.Name;
                    Subreports.Add(sub);
                }
        }

        // IReportClientDocumentInternal: the report source over this document, for the in-process report
        // sources of AlraLios.ReportSource; the subreport bookkeeping is not asked of the stand-in.
        void IReportClientDocumentInternal.GetInternalReportSource(out AlraLios.ReportAppServer.Controllers.ReportSource pVal) =>
            pVal = (AlraLios.ReportAppServer.Controllers.ReportSource)StandInProxy.Wrap(new ReportSourceHandler(this));
        void IReportClientDocumentInternal.HoldDocument(bool holdClientDoc) => throw new NotSupportedException();
        bool IReportClientDocumentInternal.HasSubreports() => throw new NotSupportedException();
        void IReportClientDocumentInternal.UpdateSubreportStatus(bool HasSubreports) => throw new NotSupportedException();
        void IReportClientDocumentInternal.OnSubreportDatabaseChange(string reportName) => throw new NotSupportedException();
        void IReportClientDocumentInternal.OnSubreportDataDefinitionChange(string reportName) => throw new NotSupportedException();
        void IReportClientDocumentInternal.OnSubreportReportDefinitionChange(string reportName) => throw new NotSupportedException();
        void IReportClientDocumentInternal.OnSubreportRowsetCacheStatusChanged(string reportName, int eventType, ISCRGroupPath groupPath) => throw new NotSupportedException();
        void IReportClientDocumentInternal.UpdateDatabaseObjectModel(Database pDatabase) => throw new NotSupportedException();

        void ISPersistXml.GetIIDs(out int pIIDCount, out Guid ppIIDs) { pIIDCount = 0; ppIIDs = Guid.Empty; }
        string ISPersistXml.GetTypeName() => "ReportClientDocument";
        int ISPersistXml.IsDirty() => 1;

        internal void CheckOpen()
        {
            if (!IsOpen) throw new InvalidOperationException("No report is open in this document.");
        }

        // Controllers: one per document, each a handler behind the controller interfaces.
        public DataDefController DataDefController => (DataDefController)(dataDef ?? (dataDef = StandInProxy.Wrap(new DataDefHandler(this))));
        public DatabaseController DatabaseController => (DatabaseController)(database ?? (database = StandInProxy.Wrap(new DatabaseHandler(this))));
        public ReportDefController ReportDefController => (ReportDefController)(reportDef ?? (reportDef = StandInProxy.Wrap(new ReportDefHandler(this))));
        public RowsetController RowsetController => (RowsetController)(rowset ?? (rowset = StandInProxy.Wrap(new RowsetHandler(this))));
        public PrintOutputController PrintOutputController => (PrintOutputController)(printOutput ?? (printOutput = StandInProxy.Wrap(new PrintOutputHandler(this))));
        public CubeDefController CubeDefController => (CubeDefController)(cubeDef ?? (cubeDef = StandInProxy.Wrap(new CubeDefHandler(this))));
        public SubreportController SubreportController => (SubreportController)StandInProxy.Wrap(new SubreportHandler(this));

        public DataDefinition DataDefinition => Definition;
        public Database Database => Db;
        public SummaryInfo SummaryInfo => Summary;
        public ReportOptions ReportOptions => Options;

        public void ModifySummaryInfo(SummaryInfo newVal) => Summary = (SummaryInfoClass)((ISCRSummaryInfo)newVal).Clone(true);
        public void ModifyReportOptions(ReportOptions newVal) => Options = (ReportOptionsClass)((ISCRReportOptions)newVal).Clone(true);

        public ExportOptionsList GetAvailableExportFormats()
        {
            var list = new ExportOptionsListClass();
            foreach (var f in ReportExport.Formats)
                list.Add(new ExportOptionsClass { ExportFormatType = f });
            return list;
        }

        /// <summary>Checks that every table of the report has its rows and every linked field is there.</summary>
        public void VerifyDatabase() => ReportEngine.Join(this);

        public void ReadRecords() => ReportEngine.Run(this);
        public void RefreshReportDocument()
        {
            if (DataFile != null) ReadData();
            ReportEngine.Run(this);
        }

        /// <summary>Reads the data file, beside the report file (else in DataFolder); a report that a typed report
        /// class took out of its assembly into a folder of its own in the temporary folder (ReportClass, named by a
        /// Guid) finds it beside the application.</summary>
        void ReadData()
        {
            Data = new System.Data.DataSet("Data");
            var folder = FilePath == null ? DataFolder : Path.GetDirectoryName(FilePath);
            var file = Path.Combine(folder, DataFile);
            bool typed = Path.Combine(Path.GetTempPath(), Path.GetFileName(folder)) == folder && Guid.TryParseExact(Path.GetFileName(folder), "N", out _);
            Data.ReadXml(File.Exists(file) || !typed ? file : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataFile));
        }

        // What the stand-in doesn't do: undo history, cubes built on a server, request logs,
        // function catalogues and the native format callbacks.
        public void Undo() => throw new NotSupportedException("The stand-in report engine keeps no undo history.");
        public void Redo() => throw new NotSupportedException("The stand-in report engine keeps no undo history.");
        public void BuildCube() => throw new NotSupportedException("The stand-in report engine builds no cubes.");
        public FormulaFunctionCatalog GetFormulaFunctionCatalog() => throw new NotSupportedException("The stand-in report engine has no function catalogue.");
        public SQLFunctionCatalog GetSQLFunctionCatalog() => throw new NotSupportedException("The stand-in report engine has no SQL function catalogue.");
        public void PlayBackRequests(string bsFilePath, string bsLogFilePath) => throw new NotSupportedException("The stand-in report engine records no requests.");
        public void CancelProcessing() { }
        public void FlushRequests() { }
        public void EnableEvent(EnableEventData enableEventData) => throw new NotSupportedException("The stand-in report engine raises no format events.");
        public void AddFormatSectionEventCallBack(ISCRFormatSectionEventCallBack c) => throw new NotSupportedException("The stand-in report engine raises no format events.");
        public void RemoveFormatSectionEventCallBack(ISCRFormatSectionEventCallBack c) { }
        public void AddFieldMappingEventCallBack(ISCRFieldMappingEventCallBack c) => throw new NotSupportedException("The stand-in report engine raises no field mapping events.");
        public void RemoveFieldMappingEventCallBack(ISCRFieldMappingEventCallBack c) { }
        public void AddBeforeFormatPageEventCallBack(ISCRBeforeFormatPageEventCallBack c) => throw new NotSupportedException("The stand-in report engine raises no format events.");
        public void RemoveBeforeFormatPageEventCallBack(ISCRBeforeFormatPageEventCallBack c) { }
        public void AddAfterFormatPageEventCallBack(ISCRAfterFormatPageEventCallBack c) => throw new NotSupportedException("The stand-in report engine raises no format events.");
        public void RemoveAfterFormatPageEventCallBack(ISCRAfterFormatPageEventCallBack c) { }
        public void AddFormatPageNoDataEventCallBack(ISCRFormatPageNoDataEventCallBack c) => throw new NotSupportedException("The stand-in report engine raises no format events.");
        public void RemoveFormatPageNoDataEventCallBack(ISCRFormatPageNoDataEventCallBack c) { }
        public void reserved1() { }
        public void reserved2() { }
        public void reserved3() { }
        public void reserved4() { }
        public void reserved5() { }
        public void reserved10() { }
        public void reserved11() { }
    }

    /// <summary>
    /// A subreport of a report: a client document of its own (its database, data definition and
    /// layout) over the main report's rows, handed out by the main document's subreport controller.
    /// </summary>
    public class SubreportClientDocumentClass : ReportClientDocumentClass, ISCRSubreportClientDocument
    {
        internal string SubreportName;
        internal readonly List<KeyValuePair<string, string>> Links = new List<KeyValuePair<string, string>>();
        public string Name => SubreportName;

        /// <summary>The subreport's rows that belong to a row of the main report.</summary>
        internal DataRow[] Linked(DataRow[] rows, DataRow main)
        {
            // A field's formula form without its braces names its column ({Orders.Id}: Orders.Id, {@Total}: @Total).
            foreach (var link in Links)
            {
                var value = main[link.Key.Trim('{', '}')];
                rows = rows.Where(r => ReportEngine.Same(r[link.Value.Trim('{', '}')], value)).ToArray();
            }
            return rows;
        }
    }
}
