/*
 * Tests the Server Explorer nodes of the enterprise server and the enterprise report manager web
 * service end to end. The WinForms tests wrap a root node in a NodeSite, walk child sites by
 * label, and play the user at each modal logon, find or message box through a polling timer. That
 * timer is armed before the call that opens the dialog, because the dialog blocks until it is
 * closed. The web service tests share a WebSiteFixture. They call the asmx test methods by GET and
 * post a hand-built SOAP envelope, then read the answer back with XmlSerializer under the same
 * namespace.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.VSDesigner.ServerExplorer;
using Microsoft.VSDesigner.ServerExplorer;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>The enterprise server in Server Explorer, on the stand-in server and design host.</summary>
    [Collection("WinForms")]
    public class DesignEnterpriseExplorerTests
    {
        /// <summary>The user's part in the next dialog: type into its text box, press Enter.</summary>
        static void Answer(string text)
        {
            // Ticks every 50 ms on the Windows Forms message loop, which a modal dialog keeps
            // pumping. Call Answer before the action that shows the dialog: ShowDialog does not
            // return until the tick has closed it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Until a modal form is visible the tick finds nothing and returns, and the timer
                // keeps polling.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null)
                    return;
                // Disposing stops the timer, so one Answer fills exactly one dialog.
                timer.Dispose();
                (form.ActiveControl as TextBox ?? form.Controls.OfType<TextBox>().First()).Text = text;
                ((IButtonControl)form.AcceptButton).PerformClick();
            };
            timer.Start();
        }

        static NodeSite Child(NodeSite site, string label)
        {
            // First throws when no child carries the label, so a missing node fails the test at
            // this lookup.
            return site.GetChildSites().First(s => s.Node.Label == label);
        }

        static string[] Labels(NodeSite site)
        {
            return site.GetChildSites().Select(s => s.Node.Label).ToArray();
        }

        [Fact]
        public void LogsOnListsTheFoldersAndFindsAnObject()
        {
            // The machine name is "localhost". The enterprise server is the first child of the
            // services node.
            var site = new NodeSite(new CrystalServicesNode(), "localhost", null);
            NodeSite enterprise = site.GetChildSites()[0];
            // The empty answer goes to the logon dialog that listing the enterprise node's
            // children brings up.
            Answer("");
            // Checks that "Administrator" occurs exactly once among the labels.
            Assert.Single(Labels(enterprise), "Administrator"); // the favorites folder, once
            NodeSite sales = Child(Child(enterprise, "Root Folder"), "Sales");
            Assert.Equal(new[] { "Customer List", "World Sales Report" }, Labels(sales));
            Assert.IsType<EnterpriseReportNode>(Child(sales, "World Sales Report").Node);

            // Arms the find dialog with "W". Afterwards Sales lists only "World Sales Report"
            // instead of both reports.
            Answer("W");
            sales.Node.GetContextMenuItems()[4].Click(sales.Node); // Find
            Assert.Equal(new[] { "World Sales Report" }, Labels(sales));
        }

        [Fact]
        public void ARefreshAfterFindShowsTheSamePage()
        {
            // Here the server node itself is the root, so "Root Folder" is its direct child.
            var site = new NodeSite(new WeltaRenNode(), "localhost", null);
            Answer("");
            NodeSite sales = Child(Child(site, "Root Folder"), "Sales");
            Answer("W");
            sales.Node.GetContextMenuItems()[4].Click(sales.Node); // Find
            // The refresh must keep the find's result rather than list every child again.
            sales.StartRefresh();
            sales.WaitForRefreshCompletion();
            Assert.Equal(new[] { "World Sales Report" }, Labels(sales));
        }

        [Fact]
        public void AReportDraggedOntoAFormOpensFromTheServer()
        {
            var site = new NodeSite(new WeltaRenNode(), "localhost", null);
            Answer("");
            // Walks Root Folder, then Sales, then World Sales Report, and casts the node to its
            // report type.
            var report = (EnterpriseReportNode)Child(Child(Child(site, "Root Folder"), "Sales"), "World Sales Report").Node;

            // A GUID-named folder under the temp path keeps runs from sharing project files.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ExplorerDrag" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // A C# project named App in that folder. Form1.cs is written empty so AddFromFile has
            // a file to add.
            var project = new AlraLios.DesignHost.StandInProject(System.IO.Path.Combine(folder, "App.csproj"), VSLangProj.PrjKind.prjKindCSharpProject, "App");
            System.IO.File.WriteAllText(System.IO.Path.Combine(folder, "Form1.cs"), "");
            using (var surface = new System.ComponentModel.Design.DesignSurface())
            {
                ((System.ComponentModel.Design.IServiceContainer)surface.GetService(typeof(System.ComponentModel.Design.IServiceContainer)))
                    .AddService(typeof(EnvDTE.ProjectItem), project.ProjectItems.AddFromFile(System.IO.Path.Combine(folder, "Form1.cs")));
                // The ProjectItem service is already registered when the surface loads a Form as
                // its root component.
                surface.BeginLoad(typeof(Form));
                var host = (System.ComponentModel.Design.IDesignerHost)surface.GetService(typeof(System.ComponentModel.Design.IDesignerHost));

                // The first drag component is the report document opened from the server. It has a
                // table named Sales, and its CSV export holds the row text "Norway".
                var document = (AlraLios.FenraBex.Engine.ReportDocument)report.CreateDragComponents(host)[0];
                Assert.Equal("Sales", document.Database.Tables[0].Name);
                string rows = new System.IO.StreamReader(document.ExportToStream(ExportFormatType.CharacterSeparatedValues)).ReadToEnd();
                Assert.Contains("Norway", rows);
            }
        }

        [Fact]
        public void CopyCUIDOnACloneCopiesTheClonesCUID()
        {
            // The original's info carries one CUID. The clone is then given a new report info with
            // another CUID, so Copy CUID (menu item 5) must read the clone's own info to pass.
            var folder = new EnterpriseFolderNode();
            folder.EnterpriseObjectInfo.ObjectCUID = "AaFolderCuid";
            var clone = (EnterpriseFolderNode)folder.Clone();
            clone.EnterpriseObjectInfo = new EnterpriseReport { ObjectCUID = "AbCloneCuid" };

            clone.GetContextMenuItems()[5].Click(clone); // Copy CUID
            // Reads back what Copy CUID put on the clipboard.
            Assert.Equal("AbCloneCuid", Clipboard.GetText());
        }

        /// <summary>The user reads the next message box (its caption and Mono's text field) and closes it.</summary>
        static Func<string> ReadMessageBox()
        {
            // Captured by the closure. The returned function gives null until the box has been
            // seen and closed.
            string read = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Matching on the runtime type name MessageBoxForm keeps this timer off the logon
                // dialog.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Dispose();
                // Caption and text are joined with ": ". The text comes from the form's private
                // msgbox_text field through reflection, giving for example
                // "IDS_SERVEREXPLORER_WELTAREN: IDS_EXCEPTION_ENTERPRISELOGONFAILED".
                read = box.Text + ": " + box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                ((IButtonControl)box.AcceptButton).PerformClick();
            };
            timer.Start();
            return () => read;
        }

        [Fact]
        public void AFailedLogonAsksAgainOnTheNextExpansion()
        {
            var site = new NodeSite(new WeltaRenNode(), "localhost", null);
            // Both timers run before Expand. The logon dialog shows first, so Answer takes it with
            // "wrong" and stops, and ReadMessageBox then catches the error box that follows.
            Answer("wrong");
            Func<string> message = ReadMessageBox();
            site.Expand(); // the tree shows the logon error and leaves the node empty
            Assert.Equal("IDS_SERVEREXPLORER_WELTAREN: IDS_EXCEPTION_ENTERPRISELOGONFAILED", message());
            // A failed logon leaves no child nodes behind.
            Assert.Empty(site.GetChildNodes());
            // Labels expands the node again. That asks for a logon once more, and this empty
            // answer succeeds.
            Answer("");
            Assert.Contains("Root Folder", Labels(site));
        }
    }

    /// <summary>010's enterprise report manager web service on examples/WebSite.</summary>
    [Collection("WebSite")]
    public class DesignEnterpriseWebServiceTests
    {
        /// <summary>
        /// Namespace of the manager's SOAP messages. The report service's answer elements use a
        /// different one.
        /// </summary>
        const string Ns = "http://reports.example/reportwebservicemanager/9.1/";
        private readonly WebSiteFixture _site;
        /// <summary>
        /// xUnit passes in the fixture shared by the "WebSite" collection.
        /// </summary>
        public DesignEnterpriseWebServiceTests(WebSiteFixture site) { _site = site; }

        [Fact]
        public void TheReportServiceGivesAPageOfAReportOnTheServer()
        {
            // Asks for page 1 of object 201, one of the two reports listed under folder 200 in the
            // last test.
            var page = _site.Get("EnterpriseReportService.asmx/TestGetPage?sApsServer=localhost&webServer=localhost&username=alice&password=secret&authType=secEnterprise&objID=201&pageNumber=1");
            Assert.Equal(200, page.Status);
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(System.Text.Encoding.UTF8.GetString(page.Body));
            // An ErrorInfo element would mean the service failed to give the page.
            Assert.Empty(doc.GetElementsByTagName("ErrorInfo", "http://reports.example/reportwebservice/9.1/"));
            // ReturnedString holds the page as base64. The bytes and the expected UTF-16 text are
            // both compared as BitConverter hex strings, so a byte run can be found inside binary
            // data.
            string epf = doc.GetElementsByTagName("ReturnedString", "http://reports.example/reportwebservice/9.1/")[0].InnerText;
            // the page's texts are UTF-16
            Assert.Contains(BitConverter.ToString(System.Text.Encoding.Unicode.GetBytes("Norway")), BitConverter.ToString(Convert.FromBase64String(epf)));
        }

        [Fact]
        public void TheReportServiceSaysWhyAnObjectOpensNoReport()
        {
            // Object 350 has no report file, and the response body carries the reason.
            var page = _site.Get("EnterpriseReportService.asmx/TestGetPage?sApsServer=localhost&webServer=localhost&username=alice&password=secret&authType=secEnterprise&objID=350&pageNumber=1");
            Assert.Contains("The report object 350 has no report file.", System.Text.Encoding.UTF8.GetString(page.Body));
        }

        [Fact]
        public void TheReportManagersTestMethodNamesTheReportServicesUrl()
        {
            // The WEBSERVICEURL extra data item must point at the report service under the same
            // base URL as the manager.
            string answer = new System.Net.WebClient().DownloadString(_site.BaseUrl + "EnterpriseReportManager.asmx/TestListChildObjectsEnterprise?server=localhost&parentID=200");
            Assert.Contains("<ExtraDataItem Name=\"WEBSERVICEURL\" Value=\"" + _site.BaseUrl + "EnterpriseReportService.asmx\" />", answer);
        }

        [Fact]
        public void TheReportManagerListsAFoldersObjects()
        {
            // Folder 200 with its logon details. ToUri and GetExtraData turn it into the request's
            // parent URI and extra data.
            var folder = new EnterpriseReport { CmsServer = "localhost", WebConnector = "localhost", Username = "alice", Password = "secret", AuthenticationType = "secEnterprise", ObjectID = "200" };
            var request = new ReportManagerRequest { ParentUri = folder.ToUri(), ExtraData = folder.GetExtraData() };
            var body = new System.Text.StringBuilder();
            // The XML declaration is left out because the serialized body is spliced into the
            // middle of the envelope, where a declaration would make the XML invalid.
            using (var w = System.Xml.XmlWriter.Create(body, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
                new System.Xml.Serialization.XmlSerializer(typeof(ReportManagerRequest), new System.Xml.Serialization.XmlRootAttribute("request") { Namespace = Ns }).Serialize(w, request);
            // SOAP 1.1 envelope whose ListChildObjects element wraps the request in the manager's
            // namespace.
            string soap = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ListChildObjects xmlns=\"" + Ns + "\">" + body + "</ListChildObjects></soap:Body></soap:Envelope>";

            var http = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(_site.BaseUrl + "EnterpriseReportManager.asmx");
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            // SOAP 1.1 carries the quoted action, namespace plus method name, in this header.
            http.Headers.Add("SOAPAction", "\"" + Ns + "ListChildObjects\"");
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(soap);
            using (var s = http.GetRequestStream())
                s.Write(bytes, 0, bytes.Length);
            var doc = new System.Xml.XmlDocument();
            using (var response = http.GetResponse())
                doc.Load(response.GetResponseStream());
            // The result element is deserialized straight from the loaded document, with its name
            // given as the root override.
            var result = doc.GetElementsByTagName("ListChildObjectsResult", Ns)[0];
            var answer = (ReportManagerResponse)new System.Xml.Serialization.XmlSerializer(typeof(ReportManagerResponse), new System.Xml.Serialization.XmlRootAttribute("ListChildObjectsResult") { Namespace = Ns }).Deserialize(new System.Xml.XmlNodeReader(result));

            // Each returned URI is parsed back into an object. Ids are sorted because the
            // service's order is not part of the check.
            var children = answer.ReportUris.Cast<string>().Select(EnterpriseReport.FromUri).ToArray();
            Assert.Equal(new[] { "201", "202" }, children.Select(c => c.ObjectID).OrderBy(id => id).ToArray());
            Assert.All(children, c => Assert.Equal(EnumEnterpriseObjectType.REPORT, c.ObjectType));
            // The answer's extra data must carry a logon token.
            Assert.NotNull(answer.ExtraData.Lookup(EnterpriseReport.TAG_LOGONTOKEN).Value);
        }
    }
}
