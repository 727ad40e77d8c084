using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// The Windows Forms report viewer: a toolbar, a tool panel with the group tree or the
	/// parameter panel, one tab per view (main report, drill-downs, subreports) and a status bar.
	/// It hands the report source to a ReportDocumentManager and shows the documents it makes.
	/// </summary>
	[ToolboxItem(true)]
	[Designer("AlraLios.VSDesigner.Windows.Forms.ReportViewerDesigner, AlraLios")]
	public class RaltaNixViewer : UserControl, IRaltaNixViewer
	{
		// zoom levels 1 and 2 are "page width" and "whole page" (see DocumentControl.ZoomLevel)
		private static readonly int[] ZoomMenuLevels = new int[] { 1, 2, 400, 300, 200, 150, 100, 75, 50, 25, 10 };

		private object reportSource = null;
		private ReportDocumentManager docManager = null;
		private LocaleManager localeManager = null;

		private ToolStrip toolStrip;
		private ToolStripButton btnExport, btnPrint, btnRefresh, btnCopy, btnGroupTree, btnParamPanel;
		private ToolStripButton btnFirst, btnPrev, btnNext, btnLast, btnGotoPage, btnClose, btnSearch;
		private ToolStripSeparator sepPanel, sepNavigate, sepClose, sepSearch;
		private CRToolStripTextBox txtPageNumber;
		private ToolStripLabel lblPageCount;
		private ToolStripDropDownButton btnZoom;
		private StatusStrip statusBar;
		private ToolStripStatusLabel lblCurrentPage, lblTotalPage, lblZoomFactor;
		private SplitContainer splitContainer;
		private ReportGroupTree groupTree;
		private InteractiveParameterPanel parameterPanel;
		private TabControl tabControl;
		private ProgressButton progressButton;

		private bool displayBackgroundEdge = true;
		private string selectionFormula = null;
		private string viewTimeSelectionFormula = null;
		private bool enableDrillDown = true;
		private bool enableToolTips = true;
		private bool enableRefresh = true;
		private bool reuseParameterValuesOnRefresh = false;
		private bool lazyLoadTotallerTree = false;
		private ToolPanelViewType toolPanelView = ToolPanelViewType.GroupTree;
		private PrintMode printMode = PrintMode.PrintOutputController;
		private int allowedExportFormats = (int)AvailableExportFormat.All;
		private int zoomLevel = 100;
		private string designTimeWinFormDirectory = String.Empty;
		private string reportSourceClassFactoryName = null;
		/// <summary>
		/// The exception handler is registered under this id, and Dispose must remove it under the
		/// same one.
		/// </summary>
		private readonly int threadId;

		#region Events

		[CRViewerSysDescription(CRViewerSys.ID_OnPageNavigateDescr)]
		public event NavigateEventHandler Navigate;

		[CRViewerSysDescription(CRViewerSys.ID_OnSearchDescr)]
		public event SearchEventHandler Search;

		[CRViewerSysDescription(CRViewerSys.ID_OnSubreportDrillDownDescr)]
		public event DrillSubreportEventHandler DrillDownSubreport;

		[CRViewerSysDescription(CRViewerSys.ID_OnRefreshDescr)]
		public event RefreshEventHandler ReportRefresh;

		[CRViewerSysDescription(CRViewerSys.ID_OnZoomDescr)]
		public event ZoomEventHandler ViewZoom;

		[CRViewerSysDescription(CRViewerSys.ID_OnDrillDescr)]
		public event DrillEventHandler Drill;

		[CRViewerSysDescription(CRViewerSys.ID_OnHandleExceptionDescr)]
		public event ExceptionEventHandler HandleException;

		#endregion

		public RaltaNixViewer()
		{
			// Must run first: RefreshStrings and ApplyToolPanelView use the controls it creates.
			InitializeComponent();
			threadId = AppDomain.GetCurrentThreadId();
			ExceptionHelper.addExceptionEventHandler(new ExceptionEventHandler(OnRenderException), threadId);
			RefreshStrings();
			ApplyToolPanelView();
		}

		private void InitializeComponent()
		{
			SuspendLayout();

			toolStrip = new ToolStrip();
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			toolStrip.Dock = DockStyle.Top;
			btnExport = NewButton(new EventHandler(OnExportClick));
			btnPrint = NewButton(new EventHandler(OnPrintClick));
			btnRefresh = NewButton(new EventHandler(OnRefreshClick));
			btnCopy = NewButton(new EventHandler(OnCopyClick));
			sepPanel = new ToolStripSeparator();
			btnGroupTree = NewButton(new EventHandler(OnGroupTreeClick));
			btnParamPanel = NewButton(new EventHandler(OnParamPanelClick));
			sepNavigate = new ToolStripSeparator();
			btnFirst = NewButton(delegate { ShowFirstPage(); });
			btnPrev = NewButton(delegate { ShowPreviousPage(); });
			btnNext = NewButton(delegate { ShowNextPage(); });
			btnLast = NewButton(delegate { ShowLastPage(); });
			txtPageNumber = new CRToolStripTextBox();
			txtPageNumber.AutoSize = false;
			txtPageNumber.Size = new Size(40, 20);
			txtPageNumber.KeyDown += new KeyEventHandler(OnPageNumberKeyDown);
			lblPageCount = new ToolStripLabel();
			btnGotoPage = NewButton(new EventHandler(OnGotoPageClick));
			sepClose = new ToolStripSeparator();
			btnClose = NewButton(delegate { CloseView(null); });
			sepSearch = new ToolStripSeparator();
			btnSearch = NewButton(new EventHandler(OnSearchClick));
			btnZoom = new ToolStripDropDownButton();
			btnZoom.DisplayStyle = ToolStripItemDisplayStyle.Text;
			for (int i = 0; i < ZoomMenuLevels.Length; i++)
			{
				ToolStripMenuItem item = new ToolStripMenuItem();
				item.Tag = ZoomMenuLevels[i];
				item.Click += new EventHandler(OnZoomMenuClick);
				btnZoom.DropDownItems.Add(item);
			}
			toolStrip.Items.AddRange(new ToolStripItem[] {
				btnExport, btnPrint, btnRefresh, btnCopy, sepPanel, btnGroupTree, btnParamPanel, sepNavigate,
				btnFirst, btnPrev, btnNext, btnLast, txtPageNumber, lblPageCount, btnGotoPage, sepClose, btnClose,
				sepSearch, btnSearch, btnZoom });

			statusBar = new StatusStrip();
			lblCurrentPage = new ToolStripStatusLabel();
			lblTotalPage = new ToolStripStatusLabel();
			lblZoomFactor = new ToolStripStatusLabel();
			statusBar.Items.AddRange(new ToolStripItem[] { lblCurrentPage, lblTotalPage, lblZoomFactor });

			groupTree = new ReportGroupTree();
			groupTree.Dock = DockStyle.Fill;
			groupTree.Viewer = this;
			groupTree.AddOnGroupTreeNode_Clicked(new GroupTreeEventHandler(OnGroupTreeNodeClicked));
			groupTree.BeforeExpand += new TreeViewCancelEventHandler(OnGroupTreeBeforeExpand);

			parameterPanel = new InteractiveParameterPanel();
			parameterPanel.Dock = DockStyle.Fill;
			parameterPanel.ApplyButtonClicked += new EventHandler(OnParameterPanelApply);
			parameterPanel.ShowAdvancedDialogButtonClicked += new InteractiveParameterPanel.ShowAdvancedDialogEventHandler(OnParameterPanelAdvanced);

			tabControl = new TabControl();
			tabControl.Dock = DockStyle.Fill;
			tabControl.SelectedIndexChanged += new EventHandler(OnSelectedViewChanged);

			progressButton = new ProgressButton(null, String.Empty);

			splitContainer = new SplitContainer();
			splitContainer.Size = new Size(800, 550);
			splitContainer.FixedPanel = FixedPanel.Panel1;
			splitContainer.SplitterDistance = 200;
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Panel1.Controls.Add(groupTree);
			splitContainer.Panel1.Controls.Add(parameterPanel);
			splitContainer.Panel2.Controls.Add(progressButton);
			splitContainer.Panel2.Controls.Add(tabControl);

			Controls.Add(splitContainer);
			Controls.Add(statusBar);
			Controls.Add(toolStrip);
			Size = new Size(800, 600);
			ResumeLayout(false);
		}

		private ToolStripButton NewButton(EventHandler onClick)
		{
			ToolStripButton button = new ToolStripButton();
			button.DisplayStyle = ToolStripItemDisplayStyle.Text;
			button.Click += onClick;
			return button;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A new delegate for the same method and instance equals the one added in the
				// constructor.
				ExceptionHelper.removeExceptionEventHandler(new ExceptionEventHandler(OnRenderException), threadId);
				if (docManager != null)
					docManager.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Properties

		[CRViewerSysDescription(CRViewerSys.IDS_REPORT_SOURCE_DESCRIPTION)]
		[TypeConverter(typeof(ReportSourceConverter))]
		[Editor(typeof(ReportSourceEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(null)]
		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				// Every set tears down all views and loads the report again, even when the value
				// is unchanged.
				reportSource = value;
				InitReport();
			}
		}

		/// <summary>
		/// The class of the factory that turns ReportSource into the report source the views read
		/// (the product's own factory unless set); set it before ReportSource.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public string ReportSourceClassFactoryName
		{
			get { return reportSourceClassFactoryName; }
			set { reportSourceClassFactoryName = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string DesignTimeWinFormDirectory
		{
			get { return designTimeWinFormDirectory; }
			set { designTimeWinFormDirectory = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SELECTION_FORMULA_DESCRIPTION)]
		[DefaultValue(null)]
		public string SelectionFormula
		{
			get
			{
				// Once a report is loaded, the document holds the formula; before that, the value
				// stored here is applied by InitReport.
				MainReportDocument doc = MainDocument;
				return doc != null ? doc.SelectionFormula : selectionFormula;
			}
			set
			{
				selectionFormula = value;
				MainReportDocument doc = MainDocument;
				if (doc != null)
					doc.SelectionFormula = value;
			}
		}

		[CRViewerSysDescription(CRViewerSys.IDS_VIEWTIME_SELECTION_FORMULA_DESCRIPTION)]
		[DefaultValue(null)]
		public string ViewTimeSelectionFormula
		{
			get
			{
				MainReportDocument doc = MainDocument;
				return doc != null ? doc.ViewTimeSelectionFormula : viewTimeSelectionFormula;
			}
			set
			{
				viewTimeSelectionFormula = value;
				MainReportDocument doc = MainDocument;
				if (doc != null)
					doc.ViewTimeSelectionFormula = value;
			}
		}

		[CRViewerSysDescription(CRViewerSys.IDS_DISPLAY_BACKGROUNDEDGE_DESCRIPTION)]
		[DefaultValue(true)]
		public bool DisplayBackgroundEdge
		{
			get { return displayBackgroundEdge; }
			set
			{
				displayBackgroundEdge = value;
				// Every tab page is a DocumentControl, since only AddView adds pages.
				foreach (TabPage page in tabControl.TabPages)
					((DocumentControl)page).ShowBackgroundEdge = value;
			}
		}

		[CRViewerSysDescription(CRViewerSys.IDS_DISPLAY_GROUPTREE_DESCRIPTION)]
		[DefaultValue(true)]
		public bool DisplayGroupTree
		{
			get { return toolPanelView == ToolPanelViewType.GroupTree; }
			// False hides the tool panel even when the parameter panel was showing.
			set { ToolPanelView = value ? ToolPanelViewType.GroupTree : ToolPanelViewType.None; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_DISPLAY_TOOLBAR_DESCRIPTION)]
		[DefaultValue(true)]
		public bool DisplayToolbar
		{
			get { return toolStrip.Visible; }
			set { toolStrip.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_ENBALE_STATUSBAR_DESCRIPTION)]
		[DefaultValue(true)]
		public bool DisplayStatusBar
		{
			get { return statusBar.Visible; }
			set { statusBar.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_PAGENAVIGATEBUTTONS_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowPageNavigateButtons
		{
			get { return btnFirst.Visible; }
			// The getter reports only the first button; the setter changes all four.
			set { btnFirst.Visible = btnPrev.Visible = btnNext.Visible = btnLast.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_GOTOPAGEBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowGotoPageButton
		{
			get { return btnGotoPage.Visible; }
			// The page box and the page count label go with the Go To Page button.
			set { btnGotoPage.Visible = txtPageNumber.Visible = lblPageCount.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_CLOSEBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowCloseButton
		{
			get { return btnClose.Visible; }
			set { btnClose.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_PRINTBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowPrintButton
		{
			get { return btnPrint.Visible; }
			set { btnPrint.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_REFRESHBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowRefreshButton
		{
			get { return btnRefresh.Visible; }
			set { btnRefresh.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_EXPORTBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowExportButton
		{
			get { return btnExport.Visible; }
			set { btnExport.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_GROUPTREEBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowGroupTreeButton
		{
			get { return btnGroupTree.Visible; }
			set { btnGroupTree.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_PARAMPANELBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowParameterPanelButton
		{
			get { return btnParamPanel.Visible; }
			set { btnParamPanel.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_ZOOMBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowZoomButton
		{
			get { return btnZoom.Visible; }
			set { btnZoom.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_TEXTSEARCHBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowTextSearchButton
		{
			get { return btnSearch.Visible; }
			set { btnSearch.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_SHOW_COPYBUTTON_DESCRIPTION)]
		[DefaultValue(true)]
		public bool ShowCopyButton
		{
			get { return btnCopy.Visible; }
			set { btnCopy.Visible = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_ENABLE_DRILLDOWN_DESCRIPTION)]
		[DefaultValue(true)]
		public bool EnableDrillDown
		{
			get { return enableDrillDown; }
			set { enableDrillDown = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_ENABLE_TOOLTIP_DESCRIPTION)]
		[DefaultValue(true)]
		public bool EnableToolTips
		{
			get { return enableToolTips; }
			set { enableToolTips = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_ENABLE_REFRESH_DESCRIPTION)]
		[DefaultValue(true)]
		public bool EnableRefresh
		{
			get { return enableRefresh; }
			set
			{
				enableRefresh = value;
				// UpdateStatus also reads enableRefresh, so the button stays off when views
				// change.
				btnRefresh.Enabled = value;
			}
		}

		[CRViewerSysDescription(CRViewerSys.IDS_REUSE_PARAMETER_VALUES_ON_REFRESH_DESCRIPTION)]
		[DefaultValue(false)]
		public bool ReuseParameterValuesOnRefresh
		{
			get { return reuseParameterValuesOnRefresh; }
			set { reuseParameterValuesOnRefresh = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_TOOLPANEL_VIEW_DESCRIPTION)]
		[DefaultValue(ToolPanelViewType.GroupTree)]
		public ToolPanelViewType ToolPanelView
		{
			get { return toolPanelView; }
			set
			{
				toolPanelView = value;
				ApplyToolPanelView();
			}
		}

		[CRViewerSysDescription(CRViewerSys.IDS_TOOLPANEL_WIDTH_DESCRIPTION)]
		[DefaultValue(200)]
		public int ToolPanelWidth
		{
			get { return splitContainer.SplitterDistance; }
			set { splitContainer.SplitterDistance = value; }
		}

		[CRViewerSysDescription(CRViewerSys.IDS_PRINT_MODE)]
		[DefaultValue(PrintMode.PrintOutputController)]
		public PrintMode PrintMode
		{
			get { return printMode; }
			set { printMode = value; }
		}

		/// <summary>
		/// The export formats (AvailableExportFormat flags) the export dialog may offer.
		/// </summary>
		[DefaultValue((int)AvailableExportFormat.All)]
		public int AllowedExportFormats
		{
			get { return allowedExportFormats; }
			set { allowedExportFormats = value; }
		}

		/// <summary>
		/// Load the group tree level by level as nodes are expanded instead of all at once.
		/// </summary>
		[DefaultValue(false)]
		public bool LazyLoadTotallerTree
		{
			get { return lazyLoadTotallerTree; }
			set { lazyLoadTotallerTree = value; }
		}

		[Browsable(false)]
		public int ActiveViewIndex
		{
			get { return tabControl.SelectedIndex; }
			set { tabControl.SelectedIndex = value; }
		}

		[Browsable(false)]
		public int ViewCount
		{
			get { return tabControl.TabCount; }
		}

		internal LocaleManager LocaleManager
		{
			get
			{
				if (localeManager == null)
					localeManager = new LocaleManager();
				return localeManager;
			}
			set { localeManager = value; }
		}

		internal static bool IsWindowsVistaAbove
		{
			get
			{
				OperatingSystem os = Environment.OSVersion;
				// Major version 6 or later on the NT platform.
				return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
			}
		}

		private DocumentControl ActiveDocumentControl
		{
			get { return tabControl.SelectedTab as DocumentControl; }
		}

		private MainReportDocument MainDocument
		{
			get
			{
				if (docManager == null)
					return null;
				// Tab 0 is always the main report: InitReport adds it first, and neither CloseView
				// nor RefreshReport removes index 0.
				DocumentControl dc = tabControl.TabCount > 0 ? (DocumentControl)tabControl.TabPages[0] : null;
				return dc != null ? dc.Document as MainReportDocument : null;
			}
		}

		#endregion

		#region Report

		private void InitReport()
		{
			// The old views and document manager go away even when the new source is null.
			CloseAllViews();
			if (reportSource == null)
				return;

			// Reading Handle creates the window handle if it does not exist yet.
			docManager = new ReportDocumentManager(Handle);
			docManager.Viewer = this;
			docManager.LocaleManager = LocaleManager;
			// When the report cannot be added, the viewer stays without views.
			if (!docManager.AddReport(reportSource, DesignMode, designTimeWinFormDirectory))
				return;

			MainReportDocument mainDoc = docManager.GetMainReportDocument(null);
			if (reportSourceClassFactoryName != null)
				mainDoc.ReportSourceClassFactoryName = reportSourceClassFactoryName;
			if (selectionFormula != null)
				mainDoc.SelectionFormula = selectionFormula;
			if (viewTimeSelectionFormula != null)
				mainDoc.ViewTimeSelectionFormula = viewTimeSelectionFormula;
			groupTree.ReportDocumentManager = docManager;

			// The tool panel follows the first page, which prompts for what the report lacks.
			tabControl.SelectedIndexChanged -= new EventHandler(OnSelectedViewChanged);
			// With the handler detached, the tool panel is not fed while the view is half set up;
			// ShowToolPanelContent does it below.
			DocumentControl dc = AddView(mainDoc);
			tabControl.SelectedIndexChanged += new EventHandler(OnSelectedViewChanged);
			dc.RefreshStrings();
			ShowFirstPage();
			ShowToolPanelContent();
		}

		private void CloseAllViews()
		{
			// Pages are removed from the last one down so that the indexes still to be read do not
			// shift.
			while (tabControl.TabCount > 0)
			{
				TabPage page = tabControl.TabPages[tabControl.TabCount - 1];
				tabControl.TabPages.Remove(page);
				page.Dispose();
			}
			if (docManager != null)
			{
				docManager.Dispose();
				docManager = null;
			}
			groupTree.Reset();
			parameterPanel.Reset();
		}

		private DocumentControl AddView(ReportDocumentBase doc)
		{
			// A document that already has a view gets that tab selected instead of a second one.
			foreach (TabPage page in tabControl.TabPages)
			{
				if (((DocumentControl)page).Document == doc)
				{
					tabControl.SelectedTab = page;
					return (DocumentControl)page;
				}
			}

			DocumentControl dc = new DocumentControl(doc);
			dc.Viewer = this;
			dc.Text = doc.Name;
			dc.ShowBackgroundEdge = displayBackgroundEdge;
			tabControl.TabPages.Add(dc);
			tabControl.SelectedTab = dc;
			// Views share the viewer's zoom level, so new views open at the current zoom.
			dc.ZoomLevel = zoomLevel;
			return dc;
		}

		private void OnSelectedViewChanged(object sender, EventArgs e)
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc == null)
				return;
			DocumentChangeEvent change = new DocumentChangeEvent(dc.Document);
			// The group tree is fed only while it is the tool panel; the parameter panel always
			// follows.
			if (toolPanelView == ToolPanelViewType.GroupTree)
				groupTree.OnDocumentChange(this, change);
			parameterPanel.OnDocumentChange(this, change);
			UpdateStatus();
		}

		#endregion

		#region IRaltaNixViewer

		public void ShowFirstPage()
		{
			NavigateTo(1, delegate(DocumentControl dc) { return dc.ShowFirstPage(); });
		}

		public void ShowNextPage()
		{
			int cur = GetCurrentPageNumber();
			NavigateTo(cur + 1, delegate(DocumentControl dc) { return dc.ShowNextPage(); });
		}

		public void ShowPreviousPage()
		{
			int cur = GetCurrentPageNumber();
			NavigateTo(cur - 1, delegate(DocumentControl dc) { return dc.ShowPreviousPage(); });
		}

		public void ShowLastPage()
		{
			DocumentControl dc = ActiveDocumentControl;
			// 0 stands for "not known" when the page count is not final yet.
			int last = (dc != null && dc.Document.LastPageKnown) ? dc.Document.PageCount : 0;
			NavigateTo(last, delegate(DocumentControl d) { return d.ShowLastPage(); });
		}

		public void ShowNthPage(int PageNumber)
		{
			NavigateTo(PageNumber, delegate(DocumentControl dc) { return dc.ShowNthPage(PageNumber); });
		}

		private delegate bool PageMove(DocumentControl dc);

		private void NavigateTo(int newPage, PageMove move)
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc == null)
				return;
			// The page number passed to Navigate is the expected target; a handler can cancel by
			// setting Handled.
			NavigateEventArgs args = new NavigateEventArgs(GetCurrentPageNumber(), newPage);
			if (Navigate != null)
				Navigate(this, args);
			if (args.Handled)
				return;
			try
			{
				ShowProgressAnimation(true);
				move(dc);
			}
			catch (Exception e)
			{
				// Failures go to HandleException; the progress indicator is hidden and the status
				// updated either way.
				HandleExceptionEvent(this, e);
			}
			finally
			{
				ShowProgressAnimation(false);
			}
			UpdateStatus();
		}

		public int GetCurrentPageNumber()
		{
			DocumentControl dc = ActiveDocumentControl;
			return dc != null ? dc.GetCurrentPageNumber() : 0;
		}

		public void Zoom(int ZoomLevel)
		{
			// A handler sees old and new level and can cancel. Otherwise the level applies to
			// every open view and to views opened later.
			ZoomEventArgs args = new ZoomEventArgs(zoomLevel, ZoomLevel);
			if (ViewZoom != null)
				ViewZoom(this, args);
			if (args.Handled)
				return;
			zoomLevel = ZoomLevel;
			foreach (TabPage page in tabControl.TabPages)
				((DocumentControl)page).ZoomLevel = ZoomLevel;
			UpdateStatus();
		}

		public bool SearchForText(string text)
		{
			DocumentControl dc = ActiveDocumentControl;
			// Empty text returns false without raising Search.
			if (dc == null || text == null || text.Length == 0)
				return false;
			SearchEventArgs args = new SearchEventArgs(text, GetCurrentPageNumber());
			if (Search != null)
				Search(this, args);
			if (args.Handled)
				return false;
			bool found;
			try
			{
				ShowProgressAnimation(true);
				// The current page is searched before the whole report, using the text as a Search
				// handler may have changed it. Exceptions here reach the caller.
				found = dc.FindTextInCurrentPage(args.TextToSearch) || dc.FindTextInReport(args.TextToSearch);
			}
			finally
			{
				ShowProgressAnimation(false);
			}
			UpdateStatus();
			return found;
		}

		public void PrintReport()
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc != null)
				dc.Document.Print();
		}

		public void ExportReport()
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc != null)
				dc.Document.Export();
		}

		public void RefreshReport()
		{
			MainReportDocument mainDoc = MainDocument;
			if (mainDoc == null)
				return;
			if (!enableRefresh)
			{
				// A disabled refresh is reported as an exception rather than ignored.
				HandleExceptionEvent(this, new FenraBexException(CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_EXCEPTION_REFRESH_DISABLED)));
				return;
			}
			ViewerEventArgs args = new ViewerEventArgs();
			if (ReportRefresh != null)
				ReportRefresh(this, args);
			if (args.Handled)
				return;

			// drill-down and subreport views belong to the data that is being replaced; the main view is
			// selected first, as Mono's TabControl fails to remove its selected page while that page has the focus
			tabControl.SelectedIndex = 0;
			// Removes every view but the main report, last first.
			while (tabControl.TabCount > 1)
			{
				TabPage page = tabControl.TabPages[tabControl.TabCount - 1];
				tabControl.TabPages.Remove(page);
				page.Dispose();
			}
			try
			{
				ShowProgressAnimation(true);
				if (mainDoc.Refresh(reuseParameterValuesOnRefresh))
				{
					// Selected again because the refresh may have moved the selection.
					tabControl.SelectedIndex = 0;
					ActiveDocumentControl.ShowFirstPage();
					ShowToolPanelContent();
				}
			}
			catch (Exception e)
			{
				HandleExceptionEvent(this, e);
			}
			finally
			{
				ShowProgressAnimation(false);
			}
			UpdateStatus();
		}

		public void CloseView(object viewURI)
		{
			TabPage page = null;
			if (viewURI == null)
				page = tabControl.SelectedTab;
			else if (viewURI is int)
				page = (int)viewURI < tabControl.TabCount ? tabControl.TabPages[(int)viewURI] : null;
			else
			{
				foreach (TabPage p in tabControl.TabPages)
					if (((DocumentControl)p).Document.DocumentURI == viewURI.ToString())
						page = p;
			}
			// the main report's view stays open
			if (page == null || tabControl.TabPages.IndexOf(page) == 0)
				return;
			// Mono's TabControl fails to remove its selected page while that page has the focus
			if (page == tabControl.SelectedTab)
				tabControl.SelectedIndex = tabControl.TabPages.IndexOf(page) - 1;
			tabControl.TabPages.Remove(page);
			page.Dispose();
			UpdateStatus();
		}

		public void SetProductLocale(int LCID)
		{
			// CultureInfo throws for an LCID or name it does not know, leaving the locale
			// unchanged.
			LocaleManager.ProductLocale = new CultureInfo(LCID);
			RefreshStrings();
		}

		public void SetProductLocale(string langCode)
		{
			LocaleManager.ProductLocale = new CultureInfo(langCode);
			RefreshStrings();
		}

		#endregion

		#region Drill

		/// <summary>
		/// Opens the group in a view of its own (a new tab, or the one already open for it).
		/// </summary>
		public void DrillDownOnGroup(TotallerNodeID nodeID)
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc == null || nodeID == null || !enableDrillDown)
				return;
			DrillDownDocument current = dc.Document as DrillDownDocument;
			// The previous group is null when drilling from a view that is not a drill-down.
			DrillEventArgs args = new DrillEventArgs(current != null ? current.GroupInfo : null, nodeID);
			if (Drill != null)
				Drill(this, args);
			if (args.Handled)
				return;
			DrillDownDocument doc = dc.Document.DrillDownOnGroup(nodeID);
			if (doc == null)
				return;
			DocumentControl view = AddView(doc);
			// The tab is titled with the group name, also when an existing view was reused.
			view.Text = nodeID.GroupName;
			// AddView has made the drill-down the active view, so navigation acts on it.
			NavigateTo(1, delegate(DocumentControl d) { return d.ShowFirstPage(); });
		}

		/// <summary>
		/// Opens an on-demand subreport in a view of its own.
		/// </summary>
		public void DrillDownOnSubreport(SubreportContext context)
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc == null || context == null || !enableDrillDown)
				return;
			ViewerDocument current = dc.Document as ViewerDocument;
			DrillSubreportEventArgs args = new DrillSubreportEventArgs(current != null ? current.SubreportContext : null, context);
			if (DrillDownSubreport != null)
				DrillDownSubreport(this, args);
			if (args.Handled)
				return;
			// Fills in the context before the drill uses it.
			dc.Document.GetSubreportContextInfo(context);
			ViewerDocument doc = dc.Document.DrillDownOnSubreport(context);
			if (doc == null)
				return;
			AddView(doc);
			NavigateTo(1, delegate(DocumentControl d) { return d.ShowFirstPage(); });
		}

		private void OnGroupTreeNodeClicked(object sender, GroupTreeEvent e)
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc == null || e.GroupNode == null)
				return;
			TotallerNodeID nodeID = e.GroupNode.GetGroupInfo();
			// Drill-down nodes open a view of their own; other nodes go to the group within the
			// current view.
			if (e.GroupNode.IsDrillDownNode && enableDrillDown)
			{
				DrillDownOnGroup(nodeID);
				return;
			}
			DrillDownDocument current = dc.Document as DrillDownDocument;
			DrillEventArgs args = new DrillEventArgs(current != null ? current.GroupInfo : null, nodeID);
			if (Drill != null)
				Drill(this, args);
			if (args.Handled)
				return;
			if (!dc.FindGroupInCurrentPage(nodeID))
				dc.FindGroupInReport(nodeID);
			UpdateStatus();
		}

		private void OnGroupTreeBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			DocumentControl dc = ActiveDocumentControl;
			// Without lazy loading, the whole tree is already there. Calls made while
			// groupTree.expanding is set do nothing, so expanding does not restart itself.
			if (!lazyLoadTotallerTree || dc == null || groupTree.expanding)
				return;
			// Each expand loads one level deeper and rebuilds the tree for the current document.
			groupTree.ExpandLevel = groupTree.ExpandLevel + 1;
			groupTree.ShowGroupTree(dc.Document.DocumentURI);
		}

		#endregion

		#region Tool panel

		private void ApplyToolPanelView()
		{
			// None collapses the whole tool panel; otherwise exactly one of the two panels is
			// visible.
			splitContainer.Panel1Collapsed = toolPanelView == ToolPanelViewType.None;
			groupTree.Visible = toolPanelView == ToolPanelViewType.GroupTree;
			parameterPanel.Visible = toolPanelView == ToolPanelViewType.ParameterPanel;
			btnGroupTree.Checked = toolPanelView == ToolPanelViewType.GroupTree;
			btnParamPanel.Checked = toolPanelView == ToolPanelViewType.ParameterPanel;
			ShowToolPanelContent();
		}

		private void ShowToolPanelContent()
		{
			DocumentControl dc = ActiveDocumentControl;
			if (dc == null)
				return;
			if (toolPanelView == ToolPanelViewType.GroupTree)
				groupTree.OnDocumentChange(this, new DocumentChangeEvent(dc.Document));
			else if (toolPanelView == ToolPanelViewType.ParameterPanel)
			{
				MainReportDocument mainDoc = MainDocument;
				// Without a main document the panel is cleared.
				ParameterFields fields = mainDoc != null ? mainDoc.GetParameterFieldsForPrompting() : null;
				parameterPanel.ParameterFieldsInfos = fields != null ? new ParameterFieldsInfos(fields) : null;
				parameterPanel.ShowParameters();
				parameterPanel.OnDocumentChange(this, new DocumentChangeEvent(dc.Document));
			}
		}

		private void OnParameterPanelApply(object sender, EventArgs e)
		{
			MainReportDocument mainDoc = MainDocument;
			if (mainDoc == null)
				return;
			// The panel's values go into the main document, and the refresh is forced to reuse
			// them. The caller's setting comes back in finally, even when the refresh throws.
			mainDoc.ParameterFieldInfo = parameterPanel.ParameterFieldsInfos;
			bool reuse = reuseParameterValuesOnRefresh;
			reuseParameterValuesOnRefresh = true;
			try
			{
				RefreshReport();
			}
			finally
			{
				reuseParameterValuesOnRefresh = reuse;
			}
		}

		private void OnParameterPanelAdvanced(object sender, InteractiveParameterPanel.ShowAdvancedDialogEventArgs e)
		{
			MainReportDocument mainDoc = MainDocument;
			if (mainDoc == null)
				return;
			ReportPageRequestContext context = new ReportPageRequestContext();
			mainDoc.GetRequestContext(context);
			// The answer reaches the panel through e.Result.
			e.Result = mainDoc.PromptForParameterersUsingDCPromptingDlg(context, e.FieldsToPrompt);
		}

		#endregion

		#region Exceptions and progress

		internal void HandleExceptionEvent(object source, Exception e)
		{
			HandleExceptionEvent(source, e, false);
		}

		/// <summary>
		/// Raises HandleException; when no handler takes the exception it is shown in a message
		/// box, unless noMessage is set (for failures the user can simply retry, such as a drill on
		/// a chart).
		/// </summary>
		internal void HandleExceptionEvent(object source, Exception e, bool noMessage)
		{
			ExceptionEventArgs args = new ExceptionEventArgs(e);
			if (HandleException != null)
				HandleException(source, args);
			// When a handler sets Handled, or noMessage is set, nothing is shown.
			if (!args.Handled && !noMessage)
				MessageBox.Show(this, e.Message, CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_MSG_TITLE),
					MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void OnRenderException(object source, ExceptionEventArgs e)
		{
			// Render failures only reach handlers; no message box is shown for them.
			if (HandleException != null)
				HandleException(source, e);
		}

		internal void ShowProgressAnimation(bool show)
		{
			if (show)
			{
				// Centred over the views, clamped at 0 when the panel is smaller than the button.
				progressButton.Location = new Point(
					Math.Max(0, (splitContainer.Panel2.Width - progressButton.Width) / 2),
					Math.Max(0, (splitContainer.Panel2.Height - progressButton.Height) / 2));
				progressButton.BringToFront();
			}
			progressButton.Visible = show;
			// Update paints the button now, as the work that follows runs on the UI thread and
			// blocks painting.
			if (show)
				progressButton.Update();
		}

		#endregion

		#region Toolbar

		private void RefreshStrings()
		{
			CultureInfo locale = LocaleManager.ProductLocale;
			btnExport.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_EXPORT);
			btnPrint.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_PRINT);
			btnRefresh.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_REFRESH);
			btnCopy.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_COPY);
			btnGroupTree.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_VIEW_GROUPTREE);
			btnParamPanel.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_VIEW_INTERACTIVE_PARAMS);
			btnFirst.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_FIRSTPAGE);
			btnPrev.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_PREVPAGE);
			btnNext.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_NEXTPAGE);
			btnLast.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_LASTPAGE);
			txtPageNumber.ToolTipText = CRViewerSys.GetString(locale, CRViewerSys.IDS_ENTERPAGENUMBER);
			btnGotoPage.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_GOTOPAGE);
			btnClose.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_CLOSE);
			btnSearch.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_SEARCH);
			btnZoom.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_ZOOM);
			string[] zoomItems = new string[] {
				CRViewerSys.IDS_ZOOMMENU_ITEM1OF11, CRViewerSys.IDS_ZOOMMENU_ITEM2OF11, CRViewerSys.IDS_ZOOMMENU_ITEM3OF11,
				CRViewerSys.IDS_ZOOMMENU_ITEM4OF11, CRViewerSys.IDS_ZOOMMENU_ITEM5OF11, CRViewerSys.IDS_ZOOMMENU_ITEM6OF11,
				CRViewerSys.IDS_ZOOMMENU_ITEM7OF11, CRViewerSys.IDS_ZOOMMENU_ITEM8OF11, CRViewerSys.IDS_ZOOMMENU_ITEM9OF11,
				CRViewerSys.IDS_ZOOMMENU_ITEM10OF11, CRViewerSys.IDS_ZOOMMENU_ITEM11OF11 };
			// Menu items follow ZoomMenuLevels, so item i gets string i+1 of 11. UpdateStatus
			// relies on items 0 and 1 being levels 1 and 2.
			for (int i = 0; i < zoomItems.Length; i++)
				btnZoom.DropDownItems[i].Text = CRViewerSys.GetString(locale, zoomItems[i]);
			progressButton.NotifyText = CRViewerSys.GetString(locale, CRViewerSys.IDS_WAITING_NOTIFYTEXT);
			groupTree.RightToLeft = RightToLeft;
			parameterPanel.LocaleManager = LocaleManager;
			parameterPanel.RefreshStrings();
			foreach (TabPage page in tabControl.TabPages)
				((DocumentControl)page).RefreshStrings();
			UpdateStatus();
		}

		private void UpdateStatus()
		{
			CultureInfo locale = LocaleManager.ProductLocale;
			DocumentControl dc = ActiveDocumentControl;
			int current = GetCurrentPageNumber();
			string total = String.Empty;
			if (dc != null)
				total = dc.Document.PageCount.ToString() + (dc.Document.LastPageKnown ? String.Empty : "+");
			txtPageNumber.Text = current > 0 ? current.ToString() : String.Empty;
			lblPageCount.Text = CRViewerSys.GetString(locale, CRViewerSys.ID_OF) + " " + total;
			lblCurrentPage.Text = CRViewerSys.GetString(locale, CRViewerSys.IDS_CURRENT_PAGENUMBER) + " " + (current > 0 ? current.ToString() : String.Empty);
			lblTotalPage.Text = CRViewerSys.GetString(locale, CRViewerSys.IDS_TOTAL_PAGENUMBER) + " " + total;
			// Levels 1 and 2 show their menu text; other levels show a percentage, for example
			// "75%".
			lblZoomFactor.Text = CRViewerSys.GetString(locale, CRViewerSys.IDS_ZOOM_FACTOR) + " " + (zoomLevel == 1 || zoomLevel == 2 ? btnZoom.DropDownItems[zoomLevel - 1].Text : zoomLevel + "%");
			bool hasView = dc != null;
			btnExport.Enabled = btnPrint.Enabled = hasView;
			btnRefresh.Enabled = hasView && enableRefresh;
			// Only views after the main report can be closed.
			btnClose.Enabled = tabControl.SelectedIndex > 0;
		}

		private void OnExportClick(object sender, EventArgs e)
		{
			ExportReport();
		}

		private void OnPrintClick(object sender, EventArgs e)
		{
			PrintReport();
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
			RefreshReport();
		}

		private void OnCopyClick(object sender, EventArgs e)
		{
			DocumentControl dc = ActiveDocumentControl;
			PageControl pageControl = dc != null ? dc.GetPageControl() : null;
			if (pageControl != null && pageControl.SelectedObject != null)
			{
				string text = new ObjectInfo(pageControl.SelectedObject).Text;
				if (text != null && text.Length > 0)
					Clipboard.SetText(text);
			}
		}

		private void OnGroupTreeClick(object sender, EventArgs e)
		{
			ToolPanelView = toolPanelView == ToolPanelViewType.GroupTree ? ToolPanelViewType.None : ToolPanelViewType.GroupTree;
		}

		private void OnParamPanelClick(object sender, EventArgs e)
		{
			ToolPanelView = toolPanelView == ToolPanelViewType.ParameterPanel ? ToolPanelViewType.None : ToolPanelViewType.ParameterPanel;
		}

		private void OnGotoPageClick(object sender, EventArgs e)
		{
			int page;
			// Text that is not a number, or less than 1, is replaced with the current page number.
			if (Int32.TryParse(txtPageNumber.Text, out page) && page > 0)
				ShowNthPage(page);
			else
				UpdateStatus();
		}

		private void OnPageNumberKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				OnGotoPageClick(sender, e);
		}

		private void OnSearchClick(object sender, EventArgs e)
		{
			using (TextSearchDialog dialog = new TextSearchDialog())
			{
				dialog.Owner = FindForm();
				dialog.LocaleManager = LocaleManager;
				dialog.RefreshStrings();
				dialog.RightToLeft = RightToLeft;
				dialog.addEventOKHandler(delegate(string text)
				{
					if (!SearchForText(text))
						MessageBox.Show(dialog, CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_MSG_STRINGNOTFOUND),
							CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_MSG_TITLE));
				});
				dialog.addEventCancelHandler(delegate { dialog.Close(); });
				dialog.DoModal();
			}
		}

		private void OnZoomMenuClick(object sender, EventArgs e)
		{
			// Tag holds the level from ZoomMenuLevels.
			Zoom((int)((ToolStripItem)sender).Tag);
		}

		#endregion
	}
}
