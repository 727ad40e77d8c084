/*
 * Tests of the RaltaNixViewer control on a form that each test instance builds and shows, and that
 * Dispose tears down. Open saves a report built with the RasClientDocumentTests helpers into a
 * temporary directory, swaps its ReportDefinition for the fixed Layout, and hands the file to the
 * viewer. TextOf, ActivePage and ActiveTab go through the recursive Find to reach the page of the
 * selected view. Viewer calls that open a modal dialog block until the dialog closes, so a test
 * registers a WhenShown answer first. Exceptions the viewer raises are collected in errors, which
 * many tests expect to be empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AlraLios.ReportAppServer.ClientDoc;
using GroupClass = AlraLios.ReportAppServer.DataDefModel.GroupClass;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.Windows.Forms;
using Xunit;

namespace AlraLios.Tests
{
    /// <summary>
    /// The Windows Forms viewer on a form, showing the test report: pages, zoom, drill-downs,
    /// search, export, print and the logon and parameter prompts.
    /// </summary>
    public class WinFormsViewerTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly RaltaNixViewer viewer = new RaltaNixViewer();
        /// <summary>
        /// Filled by the HandleException handler, which also marks each exception as handled.
        /// </summary>
        private readonly List<Exception> errors = new List<Exception>();
        /// <summary>
        /// Stays null until the first Open; later Opens in the same test reuse the directory, and
        /// Dispose deletes it with all its contents.
        /// </summary>
        private string reportDirectory;

        public WinFormsViewerTests()
        {
            form.Size = new System.Drawing.Size(1000, 700);
            viewer.Dock = DockStyle.Fill;
            // The handler is hooked before any report is set, so even a report file that fails to
            // load is recorded.
            viewer.HandleException += delegate(object s, AlraLios.Windows.Forms.ExceptionEventArgs e) { errors.Add(e.Exception); e.Handled = true; };
            form.Controls.Add(viewer);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            if (reportDirectory != null)
                Directory.Delete(reportDirectory, true);
        }

        /// <summary>
        /// The areas run in order: a page header with the title, a group header where
        /// EnableNewPageBefore starts a new page for each group, a detail line with the amount, and
        /// a report footer. With country as the outermost group, page 1 is UK and page 2 is US, and
        /// section 1 of a page is its group header.
        /// </summary>
        private const string Layout = @"<ReportDefinition><Areas>
  <Area Name='PH' Kind='crAreaSectionKindPageHeader'><Sections><Section Name='PH1' Kind='crAreaSectionKindPageHeader' Height='400'><ReportObjects>
    <TextObject Name='Title' Text='Orders by country' Width='4000' Height='300' />
  </ReportObjects></Section></Sections></Area>
  <Area Name='GH' Kind='crAreaSectionKindGroupHeader'><Sections><Section Name='GH1' Kind='crAreaSectionKindGroupHeader' Height='300'><Format EnableNewPageBefore='true' /><ReportObjects>
    <FieldObject Name='Country' DataSource='GroupName ({Customers.Country})' FieldValueType='crFieldValueTypeStringField' Width='2000' Height='250' />
  </ReportObjects></Section></Sections></Area>
  <Area Name='D' Kind='crAreaSectionKindDetail'><Sections><Section Name='D1' Kind='crAreaSectionKindDetail' Height='250'><ReportObjects>
    <FieldObject Name='Amount' DataSource='{Orders.Amount}' FieldValueType='crFieldValueTypeCurrencyField' Left='2000' Width='1500' Height='250' />
  </ReportObjects></Section></Sections></Area>
  <Area Name='RF' Kind='crAreaSectionKindReportFooter'><Sections><Section Name='RF1' Kind='crAreaSectionKindReportFooter' Height='300'><ReportObjects>
    <TextObject Name='End' Text='End of report' Width='4000' Height='300' />
  </ReportObjects></Section></Sections></Area>
</Areas></ReportDefinition>";

        /// <summary>
        /// Shows the shop report of the report application server tests, grouped by country with a
        /// page per country (UK, US), from its file through the stand-in engine; the fields given
        /// group it further within each country.
        /// </summary>
        private void Open(params string[] subgroups)
        {
            ReportClientDocument doc = RasClientDocumentTests.NewReport();
            // The country group is added before any subgroup, so it stays the outermost level and
            // each country keeps its own page.
            doc.DataDefController.GroupController.Add(-1, new GroupClass { ConditionField = RasClientDocumentTests.Field(doc, "{Customers.Country}") });
            foreach (string field in subgroups)
                RasClientDocumentTests.Group(doc, field);
            // The ?? keeps one directory per test. The file name carries the subgroup count, so
            // Open() writes Shop0.rptx and Open with two fields writes Shop2.rptx, with no clash
            // between them.
            string dir = reportDirectory = reportDirectory ?? Path.Combine(Path.GetTempPath(), "WinFormsViewerTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            object folder = dir;
            string name = "Shop" + subgroups.Length + ".rptx";
            doc.SaveAs(name, ref folder, 0);
            string file = Path.Combine(dir, name);
            XmlDocument x = new XmlDocument();
            x.Load(file);
            XmlDocumentFragment layout = x.CreateDocumentFragment();
            layout.InnerXml = Layout;
            // The saved file keeps its data and grouping, and only its ReportDefinition element is
            // replaced, so every report opened here has the same sections.
            x.DocumentElement.ReplaceChild(layout, x.DocumentElement["ReportDefinition"]);
            x.Save(file);
            viewer.ReportSource = file;
        }

        private string TextOf(int section)
        {
            // Returns the text of the first object in the given section of the page shown; on a
            // country page, section 1 holds the country name.
            return ActivePage.PageObject.SectionInstances[section].ReportObjectInstances[0].getObjectText();
        }

        private PageControl ActivePage
        {
            get { return ((DocumentControl)ActiveTab).GetPageControl(); }
        }

        private TabPage ActiveTab
        {
            get { return ((TabControl)Find(viewer, typeof(TabControl))).SelectedTab; }
        }

        /// <summary>
        /// Searches depth first, in Controls order, and returns null when nothing matches. GetType
        /// equality skips subclasses of the type.
        /// </summary>
        private static Control Find(Control parent, Type type)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.GetType() == type)
                    return c;
                Control inner = Find(c, type);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        /// <summary>
        /// Runs answer on the first visible form of the given type once the modal loop shows it.
        /// </summary>
        internal static void WhenShown(string typeName, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // inside a modal dialog, so this check runs every 100 ms while the blocking call
            // waits. The timer is stopped and disposed before answer runs, so the same form is not
            // answered twice and answer can register a nested WhenShown.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && f.GetType().FullName.EndsWith(typeName))
                    {
                        timer.Stop();
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        [Fact]
        public void ShowsThePagesOfAReport()
        {
            Open();
            Assert.Equal(1, viewer.GetCurrentPageNumber());
            Assert.Equal("UK", TextOf(1));
            viewer.ShowNextPage();
            Assert.Equal(2, viewer.GetCurrentPageNumber());
            Assert.Equal("US", TextOf(1));
            viewer.ShowFirstPage();
            // Going to the first page and then to the last shows that the last page is 2;
            // ShowNthPage counts from 1.
            viewer.ShowLastPage();
            Assert.Equal(2, viewer.GetCurrentPageNumber());
            viewer.ShowNthPage(1);
            Assert.Equal(1, viewer.GetCurrentPageNumber());
            Assert.Empty(errors);
        }

        [Fact]
        public void ZoomScalesThePage()
        {
            Open();
            // Here Zoom takes a percentage: 200 gives a scale of 2 and twice the unzoomed width.
            viewer.Zoom(200);
            Assert.Equal(2f, ActivePage.ZoomingScale);
            Assert.Equal(ActivePage.OriginalSize.Width * 2, ActivePage.Width);
        }

        [Fact]
        public void TheStatusBarNamesTheWholePageZoom()
        {
            Open();
            // A value of 2 is not shown as 2 percent: the third status bar item reads the zoom
            // factor label followed by a menu item text.
            viewer.Zoom(2);
            Assert.Equal("IDS_ZOOM_FACTOR IDS_ZOOMMENU_ITEM2OF11", ((StatusStrip)Find(viewer, typeof(StatusStrip))).Items[2].Text);
        }

        [Fact]
        public void DrillsIntoAGroupOfTheGroupTreeInANewView()
        {
            Open();
            TotallerTree tree = ((DocumentControl)ActiveTab).Document.GetGroupTree();
            // getNthSubgroup counts from 0, so 1 is the second country, US. The drill-down opens a
            // second view, makes it active and names its tab after the group.
            viewer.DrillDownOnGroup(tree.TreeRoot.getNthSubgroup(1).GetGroupInfo());

            Assert.Equal(2, viewer.ViewCount);
            Assert.Equal(1, viewer.ActiveViewIndex);
            Assert.Equal("US", ActiveTab.Text);
            // the US orders only: one, of 5; the report's footer stays out of the group's view
            Assert.Equal("5", TextOf(ActivePage.PageObject.SectionInstances.Count - 1));
            Assert.Empty(errors);
        }

        [Fact]
        public void DrillsIntoAnOnDemandSubreportInANewView()
        {
            // The customers report: a double click on the second customer's link to its list of orders.
            viewer.ReportSource = EngineSubreportTests.File;
            PageObject page = ActivePage.PageObject;
            SectionInstance section = page.SectionInstances[2];
            ReportObjectInstance link = section.ReportObjectInstances[2];
            // Page positions are divided by 15 to get pixels. Each coordinate adds the section's
            // offset, the link's offset and the page margin, plus 100 units so the point lands
            // inside the link rather than on its corner.
            int x = (section.OffsetInPage.X + link.Offset.X + 100 + page.Margins.leftMargin) / 15, y = (section.OffsetInPage.Y + link.Offset.Y + 100 + page.Margins.topMargin) / 15;
            // OnMouseDoubleClick is not public, so reflection invokes it with a left-button event
            // of two clicks at that point.
            typeof(PageControl).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(ActivePage, new object[] { new MouseEventArgs(MouseButtons.Left, 2, x, y, 0) });

            Assert.Equal(2, viewer.ViewCount);
            Assert.Equal("Order list", ActiveTab.Text);
            Assert.Equal(new[] { "Order list", "102", "103" }, EngineSubreportTests.Texts(ActivePage.PageObject));
            Assert.Empty(errors);
        }

        [Fact]
        public void FindsTextAndLandsOnItsPage()
        {
            Open();
            // The hit is on page 2, so the search moves there from page 1 and leaves a non-empty
            // highlight.
            Assert.True(viewer.SearchForText("US"));
            Assert.Equal(2, viewer.GetCurrentPageNumber());
            Assert.False(ActivePage.GetHighLightTextRect().IsEmpty);
        }

        [Fact]
        public void FindsTheNextHitOnThePageWhenSearchedAgain()
        {
            Open();
            // Searching again for the same text moves to a later hit further down the same page
            // instead of starting over.
            Assert.True(viewer.SearchForText("0"));
            int first = ActivePage.GetHighLightTextRect().Top;
            Assert.True(viewer.SearchForText("0"));
            Assert.Equal(1, viewer.GetCurrentPageNumber());
            Assert.True(ActivePage.GetHighLightTextRect().Top > first);
        }

        [Fact]
        public void ExportsThroughTheExportDialogToAFile()
        {
            Open();
            string file = Path.Combine(Path.GetTempPath(), "viewer-export-" + Guid.NewGuid().ToString("N") + ".pdf");
            // The answer is registered before ExportReport, which blocks until the dialog closes.
            WhenShown("DialogForm", delegate(Form dialog)
            {
                List<ComboBox> boxes = new List<ComboBox>();
                foreach (Control c in dialog.Controls)
                    if (c.GetType() == typeof(ComboBox))
                        boxes.Add((ComboBox)c);
                boxes[0].SelectedIndex = 2;     // RPT, RPTR, PDF, ...
                // The second combo box takes the output path; the first picks the format.
                boxes[1].Text = file;
                // Closes the message box that follows the save; ExportReport returns only after it
                // closes.
                WhenShown("MessageBoxForm", delegate(Form box) { box.Close(); });
                foreach (Control c in dialog.Controls)
                    if (c is Button && c.Text == "Save")
                        ((Button)c).PerformClick();
            });
            viewer.ExportReport();

            Assert.StartsWith("%PDF", File.ReadAllText(file));
            File.Delete(file);
            Assert.Empty(errors);
        }

        /// <summary>
        /// The print button, printing through the report source: its print dialog is answered with
        /// pages 2 to 2 and two copies, and the stand-in printer gets page 2 (the US orders) twice.
        /// </summary>
        [Fact]
        public void PrintsTheChosenPagesThroughTheReportSourcesPrintDialog()
        {
            Open();
            string folder = Path.Combine(Path.GetTempPath(), "viewer-printer-" + Guid.NewGuid().ToString("N"));
            // Sends printer output to a fresh folder. The finally block clears the variable and
            // removes the folder.
            Environment.SetEnvironmentVariable("ALRALIOS_PRINTER_DIR", folder);
            try
            {
                WhenShown("DialogForm", delegate(Form dialog) { AnswerPrintDialog(dialog, "2", "2", 2); });
                // Printing goes through the report source and its print dialog, which is the
                // dialog the WhenShown answer fills in.
                viewer.PrintMode = PrintMode.PrintOutputController;
                viewer.PrintReport();

                string[] files = Directory.GetFiles(folder);
                // Each copy becomes its own file: two copies of page 2 give two files. Each file
                // holds the page's object texts on CRLF lines and ends in a form feed.
                Assert.Equal(2, files.Length);
                Assert.Equal("Orders by country\r\nUS\r\n5\r\nEnd of report\r\n\f", File.ReadAllText(files[0]));
                Assert.Empty(errors);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALRALIOS_PRINTER_DIR", null);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        /// <summary>Answers a print dialog with the page range and number of copies, and prints.</summary>
        internal static void AnswerPrintDialog(Form dialog, string from, string to, int copies)
        {
            // The range boxes and the copy count sit one level down, inside containers on the
            // dialog. The first text box found takes the start page and the second the end page.
            // The & in Pa&ges marks the access key, so the label is matched with it.
            List<TextBox> range = new List<TextBox>();
            foreach (Control box in dialog.Controls)
                foreach (Control c in box.Controls)
                {
                    if (c is RadioButton && c.Text == "Pa&ges")
                        ((RadioButton)c).Checked = true;
                    if (c is TextBox)
                        range.Add((TextBox)c);
                    if (c is NumericUpDown)
                        ((NumericUpDown)c).Value = copies;
                }
            range[0].Text = from;
            range[1].Text = to;
            foreach (Control c in dialog.Controls)
                if (c is Button && c.Text == "OK")
                    ((Button)c).PerformClick();
        }

        /// <summary>
        /// The report of examples/WebSite/Reports/OrdersOver.rptx: its database asks for a logon and
        /// its record filter for the parameter Least. The viewer asks for both, refusing an empty
        /// user ID and an empty value, and shows the orders of at least the amount given.
        /// </summary>
        [Fact]
        public void AsksForTheDatabaseLogonAndAParameterValueRefusingEmptyOnes()
        {
            string logonRefusal = null, valueRefusal = null;
            // The answers nest in the order the dialogs appear. OK is first clicked with empty
            // fields to capture the user ID refusal, and then the fields are filled. The prompt's
            // answer is registered before the second OK, and there an empty submit is refused
            // before 200 is entered.
            WhenShown("DBLoginDlg", delegate(Form dialog)
            {
                Button ok = (Button)dialog.Controls.Find("okButton", true)[0];
                ok.PerformClick();
                logonRefusal = dialog.Controls.Find("messageLabel", true)[0].Text;
                dialog.Controls.Find("userID0", true)[0].Text = "sales";
                dialog.Controls.Find("password0", true)[0].Text = "secret";
                WhenShown("PromptingDialog", delegate(Form prompt)
                {
                    Button submit = (Button)prompt.Controls.Find("submitButton", true)[0];
                    submit.PerformClick();
                    valueRefusal = prompt.Controls.Find("messageLabel", true)[0].Text;
                    TextBox box = (TextBox)Find(prompt, typeof(TextBox));
                    box.Focus();
                    box.Text = "200";
                    submit.PerformClick();
                });
                ok.PerformClick();
            });
            // Setting the source brings up the logon dialog and then the parameter prompt, which
            // the handlers above answer.
            viewer.ReportSource = Path.Combine(WebSiteFixture.Root, "examples/WebSite/Reports/OrdersOver.rptx");

            Assert.Equal("IDS_USER_ID_PROMPT", logonRefusal);
            Assert.StartsWith("Least: ", valueRefusal);
            Assert.Equal(1, viewer.GetCurrentPageNumber());
            // the orders 101 and 105, of 250.00 and 610.00
            Assert.Equal(3, ActivePage.PageObject.SectionInstances.Count);
            Assert.Equal("610.00", ActivePage.PageObject.SectionInstances[2].ReportObjectInstances[1].getObjectText());
            Assert.Empty(errors);
        }

        [Fact]
        public void StaysOnTheLastPageAndOnAPageWhoseMoveAHandlerTakes()
        {
            Open();
            viewer.ShowLastPage();
            // Moving past the last page leaves the viewer on page 2.
            viewer.ShowNextPage();
            Assert.Equal(2, viewer.GetCurrentPageNumber());

            // A Navigate handler that sets Handled keeps the viewer from moving, so ShowFirstPage
            // stays on page 2.
            viewer.Navigate += delegate(object s, AlraLios.Windows.Forms.NavigateEventArgs e) { e.Handled = true; };
            viewer.ShowFirstPage();
            Assert.Equal(2, viewer.GetCurrentPageNumber());
        }

        [Fact]
        public void KeepsTheMainViewOpenAndDropsDrillDownViewsOnRefresh()
        {
            Open();
            // With only the main view open, CloseView(null) leaves that view open.
            viewer.CloseView(null);
            Assert.Equal(1, viewer.ViewCount);

            TotallerTree tree = ((DocumentControl)ActiveTab).Document.GetGroupTree();
            viewer.DrillDownOnGroup(tree.TreeRoot.getNthSubgroup(0).GetGroupInfo());
            Assert.Equal(2, viewer.ViewCount);
            // The drill-down view's page has the focus, yet RefreshReport still drops that view
            // and shows page 1 of the main view.
            ActivePage.Focus();
            viewer.RefreshReport();
            Assert.Equal(1, viewer.ViewCount);
            Assert.Equal(1, viewer.GetCurrentPageNumber());
            Assert.Empty(errors);
        }

        [Fact]
        public void ClosesTheDrillDownViewThatHasTheFocus()
        {
            Open();
            TotallerTree tree = ((DocumentControl)ActiveTab).Document.GetGroupTree();
            viewer.DrillDownOnGroup(tree.TreeRoot.getNthSubgroup(0).GetGroupInfo());
            // With null, CloseView closes the view that has the focus. Closing the focused
            // drill-down makes the main view, index 0, active again.
            ActivePage.Focus();
            viewer.CloseView(null);
            Assert.Equal(1, viewer.ViewCount);
            Assert.Equal(0, viewer.ActiveViewIndex);
        }

        [Fact]
        public void AGroupTreeWithNoBeforeExpandListenerExpandsAGroupAndKeepsItExpandedOnARebuild()
        {
            // A hand-built tree of UK with one child, London, is shown by a ReportGroupTree placed
            // on the form alone, so no viewer listens for BeforeExpand.
            TotallerTreeNode uk = new TotallerTreeNode { GroupName = "UK" };
            uk.SubGroupNodes.Add(new TotallerTreeNode { GroupName = "London" });
            TotallerTree tree = new TotallerTree { TreeRoot = new TotallerTreeNode() };
            tree.TreeRoot.SubGroupNodes.Add(uk);
            ReportGroupTree groupTree = new ReportGroupTree();
            form.Controls.Add(groupTree);
            TotallerTreeView view = (TotallerTreeView)Find(groupTree, typeof(TotallerTreeView));
            view.Update(tree);

            view.Nodes[0].Expand();
            view.Update(tree);
            Assert.True(view.Nodes[0].IsExpanded);
        }

        /// <summary>
        /// A lazily loaded group tree: a report three groups deep loads its third level when a
        /// country is expanded; the next report, two groups deep, is loaded whole, and expanding a
        /// country in it rebuilds the tree from that whole tree.
        /// </summary>
        [Fact]
        public void ALazyGroupTreeRebuildsAShallowReportShownAfterADeepOne()
        {
            // Set before Open, so both reports load their group trees lazily. The first report has
            // three levels (country, customer id, amount); expanding a country loads its third
            // level while the tree's expanding flag is set.
            viewer.LazyLoadTotallerTree = true;
            ReportGroupTree groupTree = (ReportGroupTree)Find(viewer, typeof(ReportGroupTree));
            TotallerTreeView view = (TotallerTreeView)Find(groupTree, typeof(TotallerTreeView));
            Open("{Customers.Id}", "{Orders.Amount}");
            view.Nodes[0].Expand();
            WaitForGroupTree(groupTree);

            // The second report has two levels and is loaded whole. Expanding a country rebuilds
            // the nodes from that tree, so the first node is a new object and ends up expanded.
            Open("{Customers.Id}");
            TreeNode shown = view.Nodes[0];
            view.Nodes[0].Expand();
            WaitForGroupTree(groupTree);
            Assert.NotSame(shown, view.Nodes[0]);
            Assert.True(view.Nodes[0].IsExpanded);
            Assert.Empty(errors);
        }

        private static void WaitForGroupTree(ReportGroupTree groupTree)
        {
            // Pumps messages so that work queued for the UI thread can finish, for at most 20
            // seconds; the assert fails if expanding is still set after that.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (groupTree.expanding && DateTime.Now < end)
                Application.DoEvents();
            Assert.False(groupTree.expanding);
        }

        [Fact]
        public void AReportFileNotFoundIsReportedAsSuch()
        {
            // There must be at least one recorded exception, and every recorded exception must be
            // a LoadSaveReportException.
            viewer.ReportSource = Path.Combine(Path.GetTempPath(), "no-such-report.rptx");
            Assert.NotEmpty(errors);
            Assert.All(errors, e => Assert.IsType<LoadSaveReportException>(e));
        }

        [Fact]
        public void DrawsTheTextOfATextObject()
        {
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page().Stream());
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(400, 60))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    g.Clear(System.Drawing.Color.White);
                    // Scaling by 1/15 maps the page's units to bitmap pixels, the same factor the
                    // double-click test divides by.
                    g.ScaleTransform(1 / 15f, 1 / 15f);
                    new PageRender().Render(page, g);
                }
                // the title "Sales report" stands in the page header in its red font
                int red = 0;
                // Counts strongly red pixels (red above 150, green and blue below 100) from 24 to
                // 249 across and 24 to 49 down. More than 20 of them means the text was drawn in
                // its color.
                for (int x = 24; x < 250; x++)
                    for (int y = 24; y < 50; y++)
                    {
                        System.Drawing.Color c = bitmap.GetPixel(x, y);
                        if (c.R > 150 && c.G < 100 && c.B < 100)
                            red++;
                    }
                Assert.True(red > 20);
            }
        }
    }
}
