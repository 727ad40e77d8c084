/*
 * Tests design-time parts of the report tooling. They cover the web viewer's design-time render,
 * the toolbox items added by two packages, the report source dialog, and the UITypeEditors behind
 * a web Report component's Parameters and DataSources. Dialog tests play the user from the
 * dialog's Shown event, so ShowDialog returns once the handler has filled fields and clicked OK.
 * EditorHost is both the service provider and the type descriptor context passed to EditValue, and
 * shows the editor's form through the same Shown hook. Example reports are copied into a fresh
 * folder from Folder for each test that needs files.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using HtmlTextWriter = System.Web.UI.HtmlTextWriter;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AlraLios.Web;
using Xunit;

namespace AlraLios.Tests
{
    // Forms measure text through libgdiplus, which crashes when two threads do it at once.
    [Collection("WinForms")]
    public class DesignWebTests
    {
        /// <summary>
        /// Each call makes a new GUID-named folder under the temp path, which the tests do not
        /// delete.
        /// </summary>
        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DesignWebTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void TheWebViewerDesignTimeRenderShowsTheReportOfTheFormsFolder()
        {
            string dir = Folder();
            // Example reports sit four levels above the test binaries, in
            // examples/WebSite/Reports.
            foreach (string file in new[] { "Orders.rptx", "Orders.data.xml", "logo.png" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/WebSite/Reports", file), Path.Combine(dir, file));
            var viewer = new RaltaNixViewer();
            viewer.ID = "CrystalReportViewer1";
            // With DesignTime on, the viewer resolves the relative ReportSource against
            // DesignTimeWebFormPhysicalPath, the folder the copies went into.
            viewer.DesignTime = true;
            viewer.DesignTimeWebFormPhysicalPath = dir;
            viewer.ReportSource = "Orders.rptx";

            var html = new StringWriter();
            // Renders into the StringWriter, so the page text and the group tree can be searched
            // as one string.
            viewer.DesignTimeRender(new HtmlTextWriter(html));
            Assert.Contains("Orders by country", html.ToString());   // the page
            Assert.Contains(">Canada<", html.ToString());            // the group tree
        }

        [Fact]
        public void ThePackageFillsTheToolboxsReportingTab()
        {
            var toolbox = new AlraLios.DesignHost.ToolboxService();
            // Loads the package and resets its toolbox items into this toolbox service.
            AlraLios.DesignHost.PackageHost.LoadAndResetToolbox(new AlraLios.VSDesigner.CRPackage(), toolbox);
            var items = toolbox.GetToolboxItems(AlraLios.VSDesigner.CRPackage.sm_sReportingCategory).Cast<System.Drawing.Design.ToolboxItem>().ToArray();
            // The web viewer, parts viewer and report source, the Windows Forms viewer and the
            // report item; the mobile viewer is added only where its type resolves (its base, in
            // System.Web.Mobile, is not in Mono's copy; in this test host it does not), and the
            // enterprise report item is only taken out.
            Assert.Equal(5, items.Length);
            // The Windows Forms viewer is matched by type name, since toolbox items carry names
            // rather than types.
            Assert.Contains(items, i => i.TypeName == typeof(AlraLios.Windows.Forms.RaltaNixViewer).FullName);
            Assert.Contains(items, i => i is AlraLios.VSDesigner.ReportToolboxItem);
            // The enterprise report item must not stay in the tab.
            Assert.DoesNotContain(items, i => i is AlraLios.VSDesigner.EromReportToolboxItem);
        }

        [Fact]
        public void TheEnterprisePackageFillsTheWebFormsTabOnceForEachReset()
        {
            var toolbox = new AlraLios.DesignHost.ToolboxService();
            // The package is sited on a container that offers only the toolbox service.
            var services = new System.ComponentModel.Design.ServiceContainer();
            services.AddService(typeof(System.Drawing.Design.IToolboxService), toolbox);
            var package = new AlraLios.Enterprise.Integration.CEVsPackage();
            package.SetSite(services);
            // The category name is read from the package's resources, the same place its items'
            // tab name comes from.
            string webForms = AlraLios.Enterprise.ResourceManager.GetString("IDS_CATEGORY_TOOLBOX_WEBFORMS");
            package.ResetDefaults(1);
            package.ResetDefaults(1);
            // After two resets the tab still holds 16 items, so a second reset does not add items
            // again.
            var items = toolbox.GetToolboxItems(webForms).Cast<System.Drawing.Design.ToolboxItem>().ToArray();
            // The fourteen enterprise web controls and the two web viewers, each once.
            Assert.Equal(16, items.Length);
            Assert.Contains(items, i => i.TypeName == typeof(AlraLios.Enterprise.WebControls.Identity).FullName);
        }

        // The editor service of the designer: it shows the editor's dialog, and here a user
        // fills it in once it is shown.
        class EditorHost : IServiceProvider, IWindowsFormsEditorService, ITypeDescriptorContext
        {
            /// <summary>
            /// Runs once the dialog is shown and stands for the user.
            /// </summary>
            public Action<Form> User;
            public object Instance { get; set; }
            /// <summary>
            /// Returns itself for the editor service only; any other service gives null.
            /// </summary>
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public DialogResult ShowDialog(Form dialog)
            {
                // The handler must be attached before ShowDialog, which blocks until the dialog
                // closes.
                dialog.Shown += delegate { User(dialog); };
                return dialog.ShowDialog();
            }
            /// <summary>
            /// The remaining members are no-ops or nulls. OnComponentChanging returns true, so an
            /// editor may always go ahead with its change.
            /// </summary>
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            public IContainer Container { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public void OnComponentChanged() { }
            public bool OnComponentChanging() { return true; }
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls by name. Single throws unless exactly one matches.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheReportSourceDialogWithoutADesignerHandsBackTheFileChosen()
        {
            // The dialog is shown with no designer behind it, so it hands its result back only
            // through FileName.
            using (var dialog = new AlraLios.Web.Design.Microsoft.ConfigureReportSourceDialog())
            {
                dialog.Shown += delegate
                {
                    Find<ComboBox>(dialog, "m_ReportFileList").Text = "Orders.rptx";
                    Find<Button>(dialog, "m_OKButton").PerformClick();
                };
                // Shown fills the file list's text and clicks OK, so ShowDialog returns OK with
                // that name.
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal("Orders.rptx", dialog.FileName);
            }
        }

        [Fact]
        public void TheParametersEditorOffersTheReportsDiscreteParametersInUseAndKeepsWhatIsSet()
        {
            string report = Path.Combine(Folder(), "Params.rptx");
            // Three number parameters: discrete "Least" and range "Span" with Usage 1, and
            // discrete "Spare" with Usage 2. Only "Least" may be offered.
            File.WriteAllText(report, "<ReportClientDocument><DataDefinition><ParameterFields>"
                + "<ParameterField Name=\"Least\" Type=\"crFieldValueTypeNumberField\" Usage=\"1\" ValueRangeKind=\"crParameterValueRangeKindDiscrete\" />"
                + "<ParameterField Name=\"Span\" Type=\"crFieldValueTypeNumberField\" Usage=\"1\" ValueRangeKind=\"crParameterValueRangeKindRange\" />"
                + "<ParameterField Name=\"Spare\" Type=\"crFieldValueTypeNumberField\" Usage=\"2\" ValueRangeKind=\"crParameterValueRangeKindDiscrete\" />"
                + "</ParameterFields></DataDefinition></ReportClientDocument>");
            var host = new EditorHost();
            var web = new Report();
            web.FileName = report;
            // The editor finds the report through the context's Instance and reads its FileName.
            host.Instance = web;
            string[] offered = null;
            host.User = form =>
            {
                // A parameter row is added first; the name list is read after that.
                Find<Button>(form, "btnAddParameter").PerformClick();
                ComboBox names = Find<ComboBox>(form, "cmbParameterName");
                offered = names.Items.Cast<string>().ToArray();
                names.Text = "Least";
                Find<TextBox>(form, "txtDefaultValue").Text = "100";
                Find<Button>(form, "btnOK").PerformClick();
            };

            var editor = (System.Drawing.Design.UITypeEditor)TypeDescriptor.GetProperties(web)["Parameters"].GetEditor(typeof(System.Drawing.Design.UITypeEditor));
            // The host is both context and provider. With a null starting value the editor builds
            // the collection it returns.
            var edited = (ParameterCollection)editor.EditValue(host, host, null);
            // The range parameter and the one with Usage 2 are both left out of the list.
            Assert.Equal(new[] { "Least" }, offered);
            Parameter parameter = edited.Cast<Parameter>().Single();
            Assert.Equal("Least", parameter.Name);
            Assert.Equal("100", parameter.DefaultValue);
        }

        [Fact]
        public void TheEditorsOpenOverAReportThatFailsToLoad()
        {
            // This user only clicks OK.
            var host = new EditorHost { User = form => Find<Button>(form, "btnOK").PerformClick() };
            var web = new Report();
            web.FileName = Path.Combine(Folder(), "Unread.rptx");
            // The report names a data file that does not exist. The test passes if neither editor
            // throws while opening over it.
            File.WriteAllText(web.FileName, "<ReportClientDocument><Data File=\"Gone.xml\" /></ReportClientDocument>");
            host.Instance = web;
            foreach (string property in new[] { "Parameters", "DataSources" })
                ((System.Drawing.Design.UITypeEditor)TypeDescriptor.GetProperties(web)[property].GetEditor(typeof(System.Drawing.Design.UITypeEditor))).EditValue(host, host, null);
        }

        [Fact]
        public void TheDataSourcesEditorOffersTheReportsTablesAndKeepsTheDataSourceSet()
        {
            string dir = Folder();
            foreach (string file in new[] { "Orders.rptx", "Orders.data.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/WebSite/Reports", file), Path.Combine(dir, file));
            var host = new EditorHost();
            var web = new Report();
            web.FileName = Path.Combine(dir, "Orders.rptx");
            host.Instance = web;
            string[] tables = null;
            host.User = form =>
            {
                Find<Button>(form, "btnAddDataSource").PerformClick();
                ComboBox tableNames = Find<ComboBox>(form, "cmbTableName");
                tables = tableNames.Items.Cast<string>().ToArray();
                // Checking the box comes before the table name is typed.
                Find<CheckBox>(form, "checkBoxTableName").Checked = true;
                tableNames.Text = "Orders";
                Find<ComboBox>(form, "cmbDataSourceID").Text = "OrdersSource";
                Find<Button>(form, "btnOK").PerformClick();
            };

            var editor = (System.Drawing.Design.UITypeEditor)TypeDescriptor.GetProperties(web)["DataSources"].GetEditor(typeof(System.Drawing.Design.UITypeEditor));
            var edited = (DataSources)editor.EditValue(host, host, null);
            // The list holds the example report's two tables.
            Assert.Equal(new[] { "Customers", "Orders" }, tables);
            DataSourceRef source = edited.Cast<DataSourceRef>().Single();
            // An empty ReportName marks a table of the main report rather than of a subreport.
            Assert.Equal("", source.ReportName);
            Assert.Equal("Orders", source.TableName);
            Assert.Equal("OrdersSource", source.DataSourceID);
        }
    }
}

namespace AlraLios.Tests
{
    /// <summary>
    /// In the WinForms collection, so it never runs at the same time as the other form tests.
    /// </summary>
    [Collection("WinForms")]
    public class DesignReportAppServerTests
    {
        /// <summary>
        /// Labels of a site's children in order, without filtering.
        /// </summary>
        static string[] Labels(Microsoft.VSDesigner.ServerExplorer.NodeSite site)
        {
            return site.GetChildSites().Select(s => s.Node.Label).ToArray();
        }

        [Fact]
        public void BrowsesTheServersFoldersAndAReportsGroupTree()
        {
            // Builds root/Sales holding a copied report and its data file.
            string root = Path.Combine(Path.GetTempPath(), "DesignRasTests", Guid.NewGuid().ToString("N"));
            string sales = Path.Combine(root, "Sales");
            Directory.CreateDirectory(sales);
            foreach (string file in new[] { "Orders.rptx", "Orders.data.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/WebSite/Reports", file), Path.Combine(sales, file));
            // The server node reads its root folder from this variable. Clearing it in finally
            // keeps it from leaking into later tests.
            Environment.SetEnvironmentVariable("ALRALIOS_RAS_REPORTS", root);
            try
            {
                var server = new Microsoft.VSDesigner.ServerExplorer.NodeSite(new AlraLios.VSDesigner.ServerExplorer.ReportAppServerNode(), "localhost", null);
                Assert.Equal(new[] { "Sales" }, Labels(server));
                var folder = server.GetChildSites()[0];
                // The folder lists only the report, not its data file.
                Assert.Equal(new[] { "Orders.rptx" }, Labels(folder));
                var report = folder.GetChildSites()[0];
                Assert.IsType<AlraLios.VSDesigner.ServerExplorer.ReportAppServerReportNode>(report.Node);
                // A report's children are its group names, and the second group (Canada) has no
                // children.
                Assert.Equal(new[] { "Austria", "Canada", "UK" }, Labels(report));
                Assert.Empty(Labels(report.GetChildSites()[1]));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALRALIOS_RAS_REPORTS", null);
            }
        }

        [Fact]
        public void AReportNodeComesBackWholeFromItsSerializedState()
        {
            // An absolute path, so the round-tripped node can be compared with it exactly.
            string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/WebSite/Reports/Orders.rptx"));
            // The UID property bag carries the document's path and marks it as local.
            var uid = new AlraLios.ReportAppServer.DataDefModel.PropertyBagClass();
            uid[AlraLios.ReportAppServer.EromPropertyBagConstants.DOCUMENT_PATH] = path;
            uid[AlraLios.ReportAppServer.EromPropertyBagConstants.DOCUMENT_IS_REMOTE] = false;
            var node = new AlraLios.VSDesigner.ServerExplorer.ReportAppServerReportNode { MachineName = "localhost" };
            node.DirectoryItem = new AlraLios.ReportAppServer.DataDefModel.DirectoryItemClass
            {
                Name = "Orders.rptx", Type = AlraLios.ReportAppServer.DataDefModel.CrDirectoryItemTypeEnum.CrDirectoryItemTypeReport, IsLeaf = true, UserName = "sales", UID = uid
            };

            // Round-trips the node through BinaryFormatter. The copy must rebuild its label,
            // directory item and report document from the stored state.
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, node);
            // The stream is rewound so Deserialize reads from the start.
            stream.Position = 0;
            var copy = (AlraLios.VSDesigner.ServerExplorer.ReportAppServerReportNode)formatter.Deserialize(stream);

            Assert.Equal("Orders.rptx", copy.Label);
            Assert.True(copy.DirectoryItem.IsLeaf);
            Assert.Equal(AlraLios.ReportAppServer.DataDefModel.CrDirectoryItemTypeEnum.CrDirectoryItemTypeReport, copy.DirectoryItem.Type);
            Assert.Equal("sales", copy.DirectoryItem.UserName);
            Assert.Equal(path, copy.ReportDocument.FileName);
        }
    }
}
