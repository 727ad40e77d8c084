/*
 * Exercises the report designer. Covered here are the typed report classes and class files
 * generated for .rpt files, the file-name rules, the new-report wizard, the project migration
 * helper and the designer's dialogs, whose private handlers and controls are reached through
 * reflection. Further classes test the Server Explorer report nodes, the enterprise logon dialog,
 * and, against the example web site on port 80, the listing of a site's report folder. File tests
 * work in a new temporary folder named with a GUID and delete it at the end.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Reflection;
using AlraLios.VSDesigner.CodeGen;
using AlraLios.VSDesigner.Logging;
using AlraLios.VSDesigner.ServerExplorer;
using AlraLios.VSDesigner.Util;
using AlraLios.VSDesigner.Wizard;
using Xunit;

// Forms measure text through libgdiplus, which crashes the process when two threads do it at once;
// the test classes that build forms (these, the viewers') must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlraLios.Tests
{
    // Forms measure text through libgdiplus, which crashes when two threads do it at once.
    [Collection("WinForms")]
    public class DesignTests
    {
        /// <summary>
        /// Invokes an instance method by name, public or private, so a dialog's button handlers run
        /// without the form being shown. For an unknown name GetMethod returns null and the Invoke
        /// call throws.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        [Fact]
        public void GeneratesTheTypedReportClassOfAReportFile()
        {
            StringWriter code = new StringWriter();
            // Generates C# from the CodeDom type that ReportClassWriter builds for the file name,
            // without writing a file. The class name turns the space into an underscore, while the
            // returned resource name keeps the file name as given.
            CodeDomProvider.CreateProvider("CSharp").GenerateCodeFromType(new ReportClassWriter("Sales Report.rpt").WriteClass(), code, new CodeGeneratorOptions());
            string text = code.ToString();
            Assert.Contains("public class Sales_Report : AlraLios.FenraBex.Engine.ReportClass", text);
            Assert.Contains("return \"Sales Report.rpt\";", text);
            Assert.Contains("System.ComponentModel.BrowsableAttribute(false)", text);
        }

        [Fact]
        public void AReportGetsItsClassFileInTheProjectLanguage()
        {
            // A GUID in the folder name keeps repeated runs from meeting old files.
            string dir = Path.Combine(Path.GetTempPath(), "design-codegen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string report = Path.Combine(dir, "Sales Report.rpt");
            // The generator is given an empty report file here.
            File.WriteAllText(report, "");
            GenerateReportCodeHandler.GenerateReportCode(report, "WebApp", dir, GenerateReportCodeHandler.LANGUAGE_CSHARP);
            // The class file sits beside the report, with the language's extension. For C# it
            // holds the project namespace, the report class, a cached wrapper implementing
            // ICachedReport and code that creates the report.
            string code = File.ReadAllText(Path.ChangeExtension(report, GenerateReportCodeHandler.GetFileExtension(GenerateReportCodeHandler.LANGUAGE_CSHARP)));
            Assert.Contains("namespace WebApp", code);
            Assert.Contains("public class Sales_Report : AlraLios.FenraBex.Engine.ReportClass", code);
            Assert.Contains("public class CachedSales_Report : Component, ICachedReport", code);
            Assert.Contains("Sales_Report rpt = new Sales_Report();", code);

            // This call passes only the file name and a lower-cased language name, yet the VB file
            // appears in dir, so the language is matched regardless of case.
            GenerateReportCodeHandler.GenerateReportCode("Sales Report.rpt", "WebApp", dir, GenerateReportCodeHandler.LANGUAGE_VB.ToLowerInvariant());
            Assert.Contains("Inherits AlraLios.FenraBex.Engine.ReportClass", File.ReadAllText(Path.Combine(dir, "Sales Report.vb")));
            Assert.DoesNotContain("Namespace WebApp", File.ReadAllText(Path.Combine(dir, "Sales Report.vb"))); // the VB compiler adds the root namespace
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData("C:\\Reports\\Sales.rpt", "Sales")]
        [InlineData("2008 sales-by.region.rpt", "_2008_sales_by_region")]
        [InlineData("Über_1.rpt", "Über_1")]
        public void ReportClassNamesAreIdentifiers(string file, string className)
        {
            // Backslashes become the platform's separator so the first case drops its folder on
            // Unix too. For "2008 sales-by.region.rpt" the extension goes, spaces, dashes and dots
            // become underscores, and the leading digit gets an underscore in front, giving
            // _2008_sales_by_region. Letters such as Ü are kept.
            Assert.Equal(className, ReportCodeGenerator.MakeClassName(file.Replace('\\', Path.DirectorySeparatorChar)));
        }

        [Theory]
        [InlineData("Sales.rpt", false, true)]
        [InlineData("con.rpt", false, false)]
        [InlineData("COM3", false, false)]
        [InlineData("com10.rpt", false, true)]
        [InlineData("a*b.rpt", false, false)]
        [InlineData("a&b.rpt", false, true)]
        [InlineData("a&b.rpt", true, false)]
        public void ReportFileNamesFollowTheRules(string name, bool vsStrict, bool valid)
        {
            // Only the fourth argument varies. "a&b.rpt" passes the ordinary rules but fails the
            // strict ones. The device names con and COM3 are refused with or without an extension,
            // com10 is allowed, and * is refused either way.
            Assert.Equal(valid, FileNameValidator.Validate(name, false, false, vsStrict));
        }

        [Fact]
        public void ANameWithAFolderIsRefusedWhereOnlyANameIsAsked()
        {
            string inFolder = Path.Combine("reports", "Sales.rpt");
            // The second argument decides whether a folder may be part of the name: false refuses
            // the path, true accepts it.
            Assert.False(FileNameValidator.Validate(inFolder, false, false));
            Assert.True(FileNameValidator.Validate(inFolder, true, false));
        }

        [Fact]
        public void TheNewReportDialogAddsTheReportExtension()
        {
            using (var dialog = new AlraLios.VSDesigner.Windows.Forms.NewReportNameDialog("Sales", null))
            {
                // Runs the OK handler directly, as a click would. The dialog appends .rpt to the
                // name it was created with.
                Call(dialog, "btnOK_Click", dialog, EventArgs.Empty);
                Assert.Equal("Sales.rpt", dialog.ReportName);
            }
        }

        [Fact]
        public void AnRptAddedToTheProjectGetsItsClassFileAndReferences()
        {
            string dir = Path.Combine(Path.GetTempPath(), "design-rpt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Sales.rpt"), "");
            // A C# project whose third argument, App, is the namespace that later shows up in the
            // generated class.
            var project = new AlraLios.DesignHost.StandInProject(Path.Combine(dir, "App.csproj"), GenerateReportCodeHandler.LANGUAGE_CSHARP, "App");
            EnvDTE.ProjectItem report = project.ProjectItems.AddFromFile(Path.Combine(dir, "Sales.rpt"));

            // WriteClassFile writes Sales.cs next to the report and returns its new project item.
            EnvDTE.ProjectItem classFile = AlraLios.VSDesigner.TrackProjDocEvents.RptFileManager.WriteClassFile(report, report);
            Assert.Equal("Sales.cs", classFile.Name);
            Assert.Contains("namespace App", File.ReadAllText(Path.Combine(dir, "Sales.cs")));

            // The product's types all live in one assembly: its reference is added once, the repeats are let pass.
            AlraLios.VSDesigner.TrackProjDocEvents.RptFileManager.AddProjectReferencesForRpt(report);
            // Assert.Equal compares in order: the web services module first, then the module that
            // holds the designer types.
            Assert.Equal(new[] { Type.GetType("System.Web.Services.WebService, System.Web.Services, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a").Module.FullyQualifiedName, typeof(GenerateReportCodeHandler).Module.FullyQualifiedName }, project.ReferencedFiles);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TheNewReportWizardAddsTheReportTemplateToTheProject()
        {
            string dir = Path.Combine(Path.GetTempPath(), "design-wizard-" + Guid.NewGuid().ToString("N"));
            // For a C# project the wizard takes its template from the CSharp folder under the
            // folder given to StandInDte.Create. The file's text lets the test check that the
            // template was copied.
            Directory.CreateDirectory(Path.Combine(dir, "templates", "CSharp"));
            File.WriteAllText(Path.Combine(dir, "templates", "CSharp", "RaltaNix.rpt"), "blank report");
            var project = new AlraLios.DesignHost.StandInProject(Path.Combine(dir, "App.csproj"), GenerateReportCodeHandler.LANGUAGE_CSHARP, "App");
            project.DTE = AlraLios.DesignHost.StandInDte.Create(Path.Combine(dir, "templates"));

            Microsoft.VisualStudio.TemplateWizard.IWizard wizard = new ReportProjectItemWizard();
            // The IWizard methods are called from start to finish: RunStarted, then
            // ProjectFinishedGenerating, then RunFinished.
            wizard.RunStarted(project.DTE, new System.Collections.Generic.Dictionary<string, string>(), Microsoft.VisualStudio.TemplateWizard.WizardRunKind.AsNewItem, new object[0]);
            wizard.ProjectFinishedGenerating(project);
            wizard.RunFinished();

            // EnvDTE item collections start at index 1. The added item is named after the template
            // with 1 appended, and it keeps the template's content.
            Assert.Equal("RaltaNix1.rpt", project.ProjectItems.Item(1).Name);
            Assert.Equal("blank report", File.ReadAllText(Path.Combine(dir, "RaltaNix1.rpt")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ProjectMigrationExpandsKnownVariablesAndBacksUpFiles()
        {
            var helper = new ProjectMigrationHelper();
            Environment.SetEnvironmentVariable("DESIGN_TEST_ROOT", "/srv/reports");
            string path;
            // Every occurrence of a known variable is replaced, while an unknown one stays as
            // written, percent signs included.
            helper.ReplaceEnvironmentVariable("%DESIGN_TEST_ROOT%/a/%DESIGN_TEST_NONE%/%DESIGN_TEST_ROOT%", out path);
            Assert.Equal("/srv/reports/a/%DESIGN_TEST_NONE%//srv/reports", path);

            string dir = Path.Combine(Path.GetTempPath(), "design-migration-" + Guid.NewGuid().ToString("N"));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "report");
            // The backup folder does not exist yet. BackupFile creates it and copies the file into
            // it under the file's own name.
            helper.BackupFile(file, Path.Combine(dir, "backup"));
            Assert.Equal("report", File.ReadAllText(Path.Combine(dir, "backup", Path.GetFileName(file))));
            Directory.Delete(dir, true);
            File.Delete(file);
        }

        [Fact]
        public void PortSettingKeepsThePortWhenTheTextIsNoNumber()
        {
            using (var dialog = new PortSettingDialog())
            {
                // "port" is no number, so OK keeps the starting port, 1566. The numeric text then
                // replaces it.
                Control("m_textboxPortText", dialog).Text = "port";
                Call(dialog, "OnOK", dialog, EventArgs.Empty);
                Assert.Equal(1566, dialog.Port);
                Control("m_textboxPortText", dialog).Text = "6401";
                Call(dialog, "OnOK", dialog, EventArgs.Empty);
                Assert.Equal(6401, dialog.Port);
            }
        }

        /// <summary>
        /// Reads a private instance field by name and casts it to Control, so a test can fill a
        /// dialog's text box. A wrong name makes GetField return null, and GetValue then throws.
        /// </summary>
        static System.Windows.Forms.Control Control(string field, object form)
        {
            return (System.Windows.Forms.Control)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void TheFindDialogTakesTheTextOnlyOnOK()
        {
            using (var dialog = new FindDialog())
            {
                Control("m_textboxFindText", dialog).Text = "Sales";
                // Cancel leaves FindText empty even though the box holds text; only OK copies the
                // text across.
                Call(dialog, "OnCancelButtonClick", dialog, EventArgs.Empty);
                Assert.Equal("", dialog.FindText);
                Call(dialog, "OnOKButtonClick", dialog, EventArgs.Empty);
                Assert.Equal("Sales", dialog.FindText);
            }
        }

        [Fact]
        public void TheNativePackageLogsOnlyAfterInitializingOnce()
        {
            var wrapper = new ComLoggingWrapper();
            // The wrapper may already be initialized within the process, so Initialize is called
            // only when it is not. After that, a further call throws InvalidOperationException.
            if (!wrapper.IsInitialized)
                wrapper.Initialize("AlraLios.VSDesigner");
            Assert.True(wrapper.IsInitialized);
            Assert.Throws<InvalidOperationException>(() => wrapper.Initialize("again"));
        }
    }
}

namespace AlraLios.Tests
{
    [Collection("WinForms")]
    public class DesignServerExplorerTests
    {

        /// <summary>
        /// A node that counts how often its children are listed and returns a fixed array, so the
        /// test can see a child asking its folder to refresh.
        /// </summary>
        class Folder : Microsoft.VSDesigner.ServerExplorer.Node
        {
            public int Listings;
            public Microsoft.VSDesigner.ServerExplorer.Node[] Children;
            public override Microsoft.VSDesigner.ServerExplorer.Node[] CreateChildren() { Listings++; return Children; }
        }

        /// <summary>
        /// Wraps a ServerFileReport with the given path in the node under test.
        /// </summary>
        static AlraLios.VSDesigner.ServerExplorer.ServerFileReportNode ReportNode(string path)
        {
            var report = new AlraLios.Shared.ServerFileReport();
            report.ReportPath = path;
            return new AlraLios.VSDesigner.ServerExplorer.ServerFileReportNode(report);
        }

        [Fact]
        public void AServerFileReportIsALeafThatDragsItsReportAndRefreshesItsFolder()
        {
            var node = ReportNode(System.IO.Path.Combine("Reports", "Sales.rpt"));
            var folder = new Folder { Children = new Microsoft.VSDesigner.ServerExplorer.Node[] { node } };
            // Building the site and asking for its child sites lists the folder once and places
            // the report node in a site under it.
            var site = new Microsoft.VSDesigner.ServerExplorer.NodeSite(folder, "localhost", null);
            var child = site.GetChildSites()[0];
            Assert.Equal("Sales.rpt", node.Label);
            Assert.True(node.IsAlwaysLeaf());
            Assert.Same(node.ServerFileReport, node.CreateDragComponents(null)[0]);

            // A leaf gives null children and asks its folder to list again. That refresh does not
            // finish at once, so the loop polls up to 100 times at 20 ms, about 2 s, for the
            // second listing.
            Assert.Null(node.CreateChildren());
            for (int i = 0; i < 100 && folder.Listings < 2; i++)
                System.Threading.Thread.Sleep(20);
            Assert.Equal(2, folder.Listings);
        }

        [Fact]
        public void ServerFileReportsAreTheSameByFileNameInAnyCase()
        {
            // Nodes compare by file name without regard to case. Different folders and casing
            // still give 0, while different names do not.
            Assert.Equal(0, ReportNode("a/SALES.rpt").CompareUnique(ReportNode("b/sales.RPT")));
            Assert.NotEqual(0, ReportNode("a/Sales.rpt").CompareUnique(ReportNode("a/Stock.rpt")));
        }
        [Fact]
        public void TheLogonDialogWritesTheCredentialsBackIntoTheServerInfo()
        {
            using (var dialog = new AlraLios.VSDesigner.ServerExplorer.EnterpriseLoginDialog())
            {
                var info = new AlraLios.Shared.EnterpriseReport();
                info.Username = "Administrator";
                info.CmsServer = "localhost";
                dialog.ReportInfo = info;
                var fields = typeof(AlraLios.VSDesigner.ServerExplorer.EnterpriseLoginDialog);
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                ((System.Windows.Forms.TextBox)fields.GetField("m_textPassword", flags).GetValue(dialog)).Text = "secret";
                ((System.Windows.Forms.ComboBox)fields.GetField("m_comboAuthType", flags).GetValue(dialog)).SelectedIndex = 0;
                // OnClickOK writes the typed password and the chosen authentication type into the
                // same EnterpriseReport object that was set as ReportInfo, and leaves the user
                // name as it was.
                fields.GetMethod("OnClickOK", flags).Invoke(dialog, new object[] { dialog, System.EventArgs.Empty });
                Assert.Same(info, dialog.ReportInfo);
                Assert.Equal("secret", info.Password);
                Assert.Equal("Administrator", info.Username);
                Assert.False(string.IsNullOrEmpty(info.AuthenticationType));
            }
        }
    }
}

namespace AlraLios.Tests
{
    /// <summary>examples/WebSite on port 80, where Server Explorer asks a machine for its report manager.</summary>
    public class WebSiteOnPort80 : WebSiteFixture
    {
        /// <summary>
        /// The base fixture starts the site listening on the port it is given.
        /// </summary>
        public WebSiteOnPort80() : base(80) { }
    }

    [Collection("WinForms")]
    public class DesignServerFilesTests : IClassFixture<WebSiteOnPort80>
    {
        [Fact]
        public void TheServerFilesRootListsTheReportsOfTheSitesReportFolder()
        {
            var root = new ServerFilesNode();
            new Microsoft.VSDesigner.ServerExplorer.NodeSite(root, "127.0.0.1", null);
            var reports = root.CreateChildren().Cast<ServerFileReportNode>().OrderBy(n => n.Label).ToArray();
            // the site's report folder (web.config's rootDirectory) holds these; the paths come back relative, with Windows separators
            Assert.Equal(new[] { "\\Orders.rptx", "\\OrdersOver.rptx" }, reports.Select(n => n.ServerFileReport.ReportPath));
            // The service address is built from the site's host and port plus a fixed path.
            Assert.Equal("http://127.0.0.1:80/FenraBexWebServices2005/ServerFileReportService.asmx", reports[0].ServerFileReport.WebServiceUrl);
        }
    }
}
