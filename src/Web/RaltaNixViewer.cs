/*
 * Shows a report in a page by building each screen part as JSON that the client script turns into
 * HTML. EnsureComponents builds the components once, in OnInit or on first property access. They
 * share one ViewerContainer, and their events go to handlers here that act internally or re-raise
 * the viewer's public events. The components' state travels in a hidden field. LoadComponentState
 * reads that field in OnLoad or before a postback event, and Render writes it back through
 * SaveComponentState. When running the report throws, the parameter or logon prompt, or a page
 * Error handler, can take over. While a prompt is active, OnPreRender skips preparing the page and
 * Render shows that prompt.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using log4net;

using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;
using AlraLios.Web.UrlReporting;

namespace AlraLios.Web
{
    /// <summary>
    /// The web viewer: shows a report page by page in an ASP.NET page, with a toolbar (pages, zoom,
    /// search, export, print, refresh, drill up), a left panel (group tree, parameters, search
    /// results), tabs for the views drilled into and a status bar. The server side builds each part
    /// as a JSON description that the client script (bobj.crv.*) turns into HTML; the client
    /// sends the user's actions back as JSON events in a postback.
    /// </summary>
    [ToolboxData("<{0}:RaltaNixViewer runat=\"server\"></{0}:RaltaNixViewer>"), Designer("AlraLios.Web.Design.ReportViewerDesigner, AlraLios")]
    public class RaltaNixViewer : RaltaNixViewerBase, IPostBackEventHandler
    {
        /// <summary>
        /// Receives the errors caught in RaisePostBackEvent and OnPreRender before they are turned
        /// into a prompt, passed to the Error event or rethrown.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(RaltaNixViewer));

        /// <summary>Suffix of the hidden field that carries the components' JSON state between requests.</summary>
        internal const string STATE_FIELD_SUFFIX = "__state";

        /// <summary>
        /// Null until EnsureComponents runs, so it also marks whether the components exist.
        /// </summary>
        private ViewerContainer m_Container = null;
        private Toolbar m_Toolbar = null;
        private Statusbar m_Statusbar = null;
        private LeftPanel m_LeftPanel = null;
        private ReportAlbum m_ReportAlbum = null;
        private ExportDialog m_ExportDialog = null;
        private NavigationHistoryManager m_NavigationHistoryManager = null;
        private RaltaNixPageViewer m_PageViewer = null;
        private PromptComponentManager m_PromptComponentManager = new PromptComponentManager();
        /// <summary>
        /// Set when a prompt replaces the report. OnPreRender then prepares nothing, and Render
        /// writes the prompt's JSON and HTML instead of the viewer.
        /// </summary>
        private IPromptComponent m_ActivePrompt = null;
        /// <summary>
        /// Set only by OnError, and only when an Error handler exists. Render shows its message
        /// when the error came from OnPreRender.
        /// </summary>
        private ErrorEventArgs m_Error = null;
        /// <summary>
        /// View state key for the logon prompt's own state. HandlePromptingException stores it, and
        /// the next crprompt postback loads it back.
        /// </summary>
        private const string VS_LOGON_PROMPT = "LogonPrompt";

        private bool m_DisplayPage = true;
        private bool m_SeparatePages = true;
        private bool m_BestFitPage = true;
        private int m_PageZoomFactor = 100;
        private bool m_UseContinuousScrolling = false;
        private DocumentViewType m_DocumentView = DocumentViewType.PrintLayout;
        private bool m_IsDocumentViewSetByAPI = false;
        private PrintMode m_PrintMode = PrintMode.Pdf;
        private bool m_PDFOneClickPrinting = false;
        private bool m_IsReloadRequest = false;
        private bool m_IsSaveStateInAsyncResponse = true;
        /// <summary>
        /// LoadComponentState runs from both OnLoad and RaisePostBackEvent; this flag lets it read
        /// the hidden field at most once per request.
        /// </summary>
        private bool m_StateLoaded = false;

        public RaltaNixViewer()
        {
        }

        protected override ReportAgentBase CreateReportAgent()
        {
            // At design time, an agent already present is passed to the design-time agent's
            // constructor; otherwise a fresh design-time agent is made.
            if (DesignTime)
                return ReportAgent is ReportAgent ? new DesignTimeReportAgent((ReportAgent)ReportAgent) : new DesignTimeReportAgent();
            return new ReportAgent();
        }

        private ReportAgent PageAgent
        {
            // Uses 'as', so this is null when the agent is some other ReportAgentBase, and members
            // that use it would then throw NullReferenceException.
            get { return ReportAgent as ReportAgent; }
        }

        #region components
        /// <summary>Creates the agent and the components once; they all reach each other through the container.</summary>
        private void EnsureComponents()
        {
            if (m_Container != null)
                return;
            // The agent must exist before the components are built on the container.
            InitProperties();
            m_Container = new ViewerContainer(this);
            m_NavigationHistoryManager = new NavigationHistoryManager(m_Container);
            m_Toolbar = new Toolbar(m_Container);
            m_Statusbar = new Statusbar(m_Container);
            m_LeftPanel = new LeftPanel(m_Container);
            m_ReportAlbum = new ReportAlbum(m_Container);
            m_ExportDialog = new ExportDialog(m_Container);
            m_PageViewer = new RaltaNixPageViewer(m_Container);
            // A fixed ID keeps the page viewer's UniqueID the same across requests, so its
            // postback data and view state find it again.
            m_PageViewer.ID = "pv";
            Controls.Add(m_PageViewer);

            // The Internal events are handled by the viewer itself. Zoom, Search and Refresh are
            // passed on to the public events; zoom raises both kinds.
            m_Toolbar.ZoomInternal += new ZoomEventHandler(OnZoomInternal);
            m_Toolbar.DrillUpInternal += new DrillEventHandler(OnDrillUpInternal);
            m_Toolbar.ExportInternal += new ExportEventHandler(OnExportInternal);
            m_Toolbar.RefreshInternal += new RefreshEventHandler(OnRefreshInternal);
            m_Toolbar.NavigateHistory += new NavigateHistoryEventHandler(OnNavigateHistory);
            m_Toolbar.Search += new SearchEventHandler(OnSearch);
            m_Toolbar.Zoom += new ZoomEventHandler(OnZoom);
            m_Toolbar.Refresh += new RefreshEventHandler(OnReportRefresh);

            // Group tree drills and node growth are handed to the album, and a change of the shown
            // page records a history entry.
            GroupTree groupTree = m_LeftPanel.ToolPanel.GroupTree;
            groupTree.DrillGroupTreeInternal += new DrillGroupTreeEventHandler(OnDrillGroupTreeInternal);
            groupTree.GrowGroupTreeNodeInternal += new GrowGroupTreeNodeEventHandler(OnGrowGroupTreeNodeInternal);
            groupTree.Navigate += new NavigateEventHandler(OnNavigate);
            groupTree.UpdateHistory += new UpdateNavigationHistoryEventHandler(OnUpdateHistory);
            m_LeftPanel.ToolPanel.SearchPanel.UpdateHistory += new UpdateNavigationHistoryEventHandler(OnUpdateHistory);

            // Navigation and drill events from the report pages reach the page's handlers with the
            // viewer as sender.
            m_ReportAlbum.Navigate += new NavigateEventHandler(OnNavigate);
            m_ReportAlbum.onDrill += new DrillEventHandler(OnDrill);
            m_ReportAlbum.onSubreportDrill += new DrillSubreportEventHandler(OnDrillDownSubreport);
            m_ReportAlbum.UpdateHistory += new UpdateNavigationHistoryEventHandler(OnUpdateHistory);
        }

        /// <summary>
        /// Each accessor builds the components on demand, so properties set before OnInit, for
        /// example from markup, have a component to write to.
        /// </summary>
        [Browsable(false)] internal Toolbar Toolbar { get { EnsureComponents(); return m_Toolbar; } }
        [Browsable(false)] internal Statusbar Statusbar { get { EnsureComponents(); return m_Statusbar; } }
        [Browsable(false)] internal LeftPanel LeftPanel { get { EnsureComponents(); return m_LeftPanel; } }
        [Browsable(false)] internal ReportAlbum ReportAlbum { get { EnsureComponents(); return m_ReportAlbum; } }
        [Browsable(false)] internal ExportDialog ExportDialog { get { EnsureComponents(); return m_ExportDialog; } }
        [Browsable(false)] internal RaltaNixPageViewer PageViewer { get { EnsureComponents(); return m_PageViewer; } }
        [Browsable(false)] internal NavigationHistoryManager NavigationHistoryManager { get { EnsureComponents(); return m_NavigationHistoryManager; } }
        #endregion

        #region properties
        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_DisplayPageDescr), DefaultValue(true)]
        public virtual bool DisplayPage
        {
            get { return m_DisplayPage; }
            set { m_DisplayPage = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_SeparatePagesDescr), DefaultValue(true)]
        public virtual bool SeparatePages
        {
            get { return m_SeparatePages; }
            // Passed on only when the page viewer already exists; until then the field alone holds
            // the value.
            set { m_SeparatePages = value; if (m_PageViewer != null) m_PageViewer.SeparatePages = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_BestFitPageDescr), DefaultValue(true)]
        public virtual bool BestFitPage
        {
            get { return m_BestFitPage; }
            set { m_BestFitPage = value; if (m_PageViewer != null) m_PageViewer.BestFitPage = value; }
        }

        /// <summary>The zoom of the page in percent.</summary>
        [Browsable(false)]
        public virtual int PageZoomFactor
        {
            get { return m_PageZoomFactor; }
            // Passed on to the page viewer only when it already exists.
            set { m_PageZoomFactor = value; if (m_PageViewer != null) m_PageViewer.ZoomFactor = value; }
        }

        [Browsable(false)]
        internal bool UseContinuousScrolling
        {
            get { return m_UseContinuousScrolling; }
        }

        [Browsable(false)]
        public virtual DocumentViewType DocumentView
        {
            get { return m_DocumentView; }
            // Any assignment, even of the current value, marks the view as chosen through code.
            set { m_DocumentView = value; m_IsDocumentViewSetByAPI = true; }
        }

        internal bool IsDocumentViewSetByAPI
        {
            get { return m_IsDocumentViewSetByAPI; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_DisplayToolbarDescr), DefaultValue(true)]
        public virtual bool DisplayToolbar
        {
            get { return Toolbar.Display; }
            set { Toolbar.Display = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_DisplayStatusbarDescr), DefaultValue(true)]
        public virtual bool DisplayStatusbar
        {
            get { return Statusbar.Display; }
            set { Statusbar.Display = value; }
        }

        [ViewerSysCategory("ID_Category_GroupTree"), ViewerSysDescription(ViewerSys.ID_ToolPanelViewDescr), DefaultValue(ToolPanelViewType.GroupTree)]
        public virtual ToolPanelViewType ToolPanelView
        {
            get { return LeftPanel.ToolPanel.ToolPanelView; }
            set { LeftPanel.ToolPanel.ToolPanelView = value; }
        }

        [ViewerSysCategory("ID_Category_GroupTree"), ViewerSysDescription(ViewerSys.ID_ToolPanelWidthDescr)]
        public virtual Unit ToolPanelWidth
        {
            get { return LeftPanel.ToolPanel.Width; }
            set { LeftPanel.ToolPanel.Width = value; }
        }

        /// <summary>Shows the group tree in the tool panel, or no tool panel.</summary>
        [ViewerSysCategory("ID_Category_GroupTree"), ViewerSysDescription(ViewerSys.ID_DisplayGroupTreeDescr),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DisplayGroupTree
        {
            // Reads false for any view other than GroupTree. Setting false picks None, so a
            // parameter panel view is replaced too.
            get { return ToolPanelView == ToolPanelViewType.GroupTree; }
            set { ToolPanelView = value ? ToolPanelViewType.GroupTree : ToolPanelViewType.None; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasToggleGroupTreeButtonDescr), DefaultValue(true)]
        public virtual bool HasToggleGroupTreeButton
        {
            get { return LeftPanel.HasToggleGroupTreeButton; }
            set { LeftPanel.HasToggleGroupTreeButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasToggleParameterPanelButtonDescr), DefaultValue(true)]
        public virtual bool HasToggleParameterPanelButton
        {
            get { return LeftPanel.HasToggleParameterPanelButton; }
            set { LeftPanel.HasToggleParameterPanelButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasPageNavigationButtonsDescr), DefaultValue(true)]
        public virtual bool HasPageNavigationButtons
        {
            get { return Toolbar.HasPageNavigationButtons; }
            set { Toolbar.HasPageNavigationButtons = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasGotoPageButtonDescr), DefaultValue(true)]
        public virtual bool HasGotoPageButton
        {
            get { return Toolbar.HasGotoPageButton; }
            set { Toolbar.HasGotoPageButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasSearchButtonDescr), DefaultValue(true)]
        public virtual bool HasSearchButton
        {
            // Maps to the left panel's search panel toggle, not to a toolbar button.
            get { return LeftPanel.HasToggleSearchPanelButton; }
            set { LeftPanel.HasToggleSearchPanelButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasLevelUpButtonDescr), DefaultValue(true)]
        public virtual bool HasDrillUpButton
        {
            get { return Toolbar.HasDrillUpButton; }
            set { Toolbar.HasDrillUpButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasRefreshButtonDescr), DefaultValue(true)]
        public virtual bool HasRefreshButton
        {
            get { return Toolbar.HasRefreshButton; }
            set { Toolbar.HasRefreshButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasPrintButtonDescr), DefaultValue(true)]
        public virtual bool HasPrintButton
        {
            get { return Toolbar.HasPrintButton; }
            set { Toolbar.HasPrintButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasExportButtonDescr), DefaultValue(true)]
        public virtual bool HasExportButton
        {
            get { return Toolbar.HasExportButton; }
            set { Toolbar.HasExportButton = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasCrystalLogoDescr), DefaultValue(true)]
        public virtual bool HasCrystalLogo
        {
            get { return Toolbar.HasLogo; }
            set { Toolbar.HasLogo = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasZoomButtonDescr), DefaultValue(true)]
        public virtual bool HasZoomFactorList
        {
            get { return Toolbar.HasZoomList; }
            set { Toolbar.HasZoomList = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_HasDrilldownTabsDescr), DefaultValue(true)]
        public virtual bool HasDrilldownTabs
        {
            get { return ReportAlbum.DisplayDrilldownTab; }
            set { ReportAlbum.DisplayDrilldownTab = value; }
        }

        [ViewerSysCategory("ID_Category_Toolbar"), ViewerSysDescription(ViewerSys.ID_ToolbarStyleDescr),
         PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual ToolbarStyle ToolbarStyle
        {
            get { return Toolbar.CustomStyle; }
        }

        [ViewerSysCategory("ID_Category_GroupTree"), ViewerSysDescription(ViewerSys.ID_GroupTreeFormatDescr),
         PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual GroupTreeStyle GroupTreeStyle
        {
            get { return LeftPanel.ToolPanel.GroupTree.CustomStyle; }
        }

        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_EnableDrillDownDescr), DefaultValue(true)]
        public virtual bool EnableDrillDown
        {
            get { return PageAgent.EnableDrillDown; }
            // The setter creates the agent first, so it also works before OnInit.
            set { InitProperties(); PageAgent.EnableDrillDown = value; }
        }

        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_EnableToolTipsDescr), DefaultValue(true)]
        public virtual bool EnableToolTips
        {
            get { return PageAgent.EnableToolTips; }
            set { InitProperties(); PageAgent.EnableToolTips = value; }
        }

        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_PrintModeDescr), DefaultValue(PrintMode.Pdf)]
        public virtual PrintMode PrintMode
        {
            get { return m_PrintMode; }
            set { m_PrintMode = value; }
        }

        [Browsable(false), DefaultValue(false)]
        public virtual bool PDFOneClickPrinting
        {
            get { return m_PDFOneClickPrinting; }
            set { m_PDFOneClickPrinting = value; }
        }

        /// <summary>The export formats offered, as AvailableExportFormat bits.</summary>
        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_ExportFormatTypeDescr)]
        public virtual int AllowedExportFormats
        {
            // A combination of AvailableExportFormat bits; which formats are offered depends on
            // the bits set.
            get { return ExportDialog.AllowedExportFormats; }
            set { ExportDialog.AllowedExportFormats = value; }
        }

        public override ReportAgentBase ReportAgent
        {
            get { return base.ReportAgent; }
            set
            {
                // A new agent takes the viewer's RenderingDPI at once; OnPreRender copies it again
                // on each request.
                base.ReportAgent = value;
                if (value is ReportAgent)
                    ((ReportAgent)value).RenderingDPI = RenderingDPI;
            }
        }

        [Browsable(false)]
        internal bool IsCallback
        {
            get { return Page != null && Page.IsCallback; }
        }

        [Browsable(false)]
        internal bool IsReloadRequest
        {
            get { return m_IsReloadRequest; }
            set { m_IsReloadRequest = value; }
        }

        [Browsable(false)]
        internal bool IsSaveStateInAsyncResponse
        {
            get { return m_IsSaveStateInAsyncResponse; }
            set { m_IsSaveStateInAsyncResponse = value; }
        }
        #endregion

        #region events
        /// <summary>
        /// Each object is a distinct key into the control's Events list, so one list holds the
        /// handlers of every event.
        /// </summary>
        private static readonly object EventNavigate = new object();
        private static readonly object EventSearch = new object();
        private static readonly object EventZoom = new object();
        private static readonly object EventDrill = new object();
        private static readonly object EventDrillDownSubreport = new object();
        private static readonly object EventReportRefresh = new object();
        private static readonly object EventError = new object();

        [ViewerSysDescription(ViewerSys.ID_OnNavigateDescr)]
        public event NavigateEventHandler Navigate { add { Events.AddHandler(EventNavigate, value); } remove { Events.RemoveHandler(EventNavigate, value); } }

        [ViewerSysDescription(ViewerSys.ID_OnSearchDescr)]
        public event SearchEventHandler Search { add { Events.AddHandler(EventSearch, value); } remove { Events.RemoveHandler(EventSearch, value); } }

        [ViewerSysDescription(ViewerSys.ID_OnZoomDescr)]
        public event ZoomEventHandler ViewZoom { add { Events.AddHandler(EventZoom, value); } remove { Events.RemoveHandler(EventZoom, value); } }

        [ViewerSysDescription(ViewerSys.ID_OnDrillDescr)]
        public event DrillEventHandler Drill { add { Events.AddHandler(EventDrill, value); } remove { Events.RemoveHandler(EventDrill, value); } }

        [ViewerSysDescription(ViewerSys.ID_OnSubreportDrillDownDescr)]
        public event DrillSubreportEventHandler DrillDownSubreport { add { Events.AddHandler(EventDrillDownSubreport, value); } remove { Events.RemoveHandler(EventDrillDownSubreport, value); } }

        [ViewerSysDescription(ViewerSys.ID_OnRefreshDescr)]
        public event RefreshEventHandler ReportRefresh { add { Events.AddHandler(EventReportRefresh, value); } remove { Events.RemoveHandler(EventReportRefresh, value); } }

        [ViewerSysDescription(ViewerSys.ID_OnEventErrorDescr)]
        public event ErrorEventHandler Error { add { Events.AddHandler(EventError, value); } remove { Events.RemoveHandler(EventError, value); } }

        /// <summary>
        /// The forwarding handlers below re-raise a component's event with the viewer as sender,
        /// and do nothing when no handler is attached.
        /// </summary>
        private void OnNavigate(object source, NavigateEventArgs e)
        {
            NavigateEventHandler handler = (NavigateEventHandler)Events[EventNavigate];
            if (handler != null)
                handler(this, e);
        }

        private void OnSearch(object source, SearchEventArgs e)
        {
            SearchEventHandler handler = (SearchEventHandler)Events[EventSearch];
            if (handler != null)
                handler(this, e);
        }

        private void OnZoom(object source, ZoomEventArgs e)
        {
            ZoomEventHandler handler = (ZoomEventHandler)Events[EventZoom];
            if (handler != null)
                handler(this, e);
        }

        private void OnDrill(object source, DrillEventArgs e)
        {
            DrillEventHandler handler = (DrillEventHandler)Events[EventDrill];
            if (handler != null)
                handler(this, e);
        }

        private void OnDrillDownSubreport(object source, DrillSubreportEventArgs e)
        {
            DrillSubreportEventHandler handler = (DrillSubreportEventHandler)Events[EventDrillDownSubreport];
            if (handler != null)
                handler(this, e);
        }

        private void OnReportRefresh(object source, ViewerEventArgs e)
        {
            RefreshEventHandler handler = (RefreshEventHandler)Events[EventReportRefresh];
            if (handler != null)
                handler(this, e);
        }

        /// <summary>Tells the page of an error; true when a handler dealt with it.</summary>
        private bool OnError(Exception ex, EnumAspNetLifeCycleStage stage)
        {
            // With no handler, false is returned and m_Error is left as it was. Otherwise the
            // arguments are kept so Render can show an OnPreRender error.
            ErrorEventHandler handler = (ErrorEventHandler)Events[EventError];
            if (handler == null)
                return false;
            ErrorEventArgs e = new ErrorEventArgs(ex, stage);
            handler(this, e);
            m_Error = e;
            return e.Handled;
        }
        #endregion

        #region what the components ask the viewer to do
        private void OnZoomInternal(object source, ZoomEventArgs e)
        {
            // A zoom of zero or less leaves the zoom unchanged.
            if (e.NewZoomFactor > 0)
                PageZoomFactor = e.NewZoomFactor;
        }

        private void OnDrillUpInternal(object source, DrillEventArgs e)
        {
            ReportAlbum.HandleDrillUp();
        }

        private void OnRefreshInternal(object source, ViewerEventArgs e)
        {
            RefreshReport();
        }

        private void OnNavigateHistory(object source, NavigateHistoryEventArgs e)
        {
            // Negative positions go back by their size and positive ones go forward. For example,
            // -2 asks for two steps back, and 0 does nothing.
            if (e.HistoryPosition < 0)
                NavigationHistoryManager.NavigateBackwardHistory(-e.HistoryPosition);
            else if (e.HistoryPosition > 0)
                NavigationHistoryManager.NavigateForwardHistory(e.HistoryPosition);
        }

        private void OnUpdateHistory(object source, UpdateNavigationHistoryEventArgs e)
        {
            // The arguments are not read; each call records the current view as a new history
            // entry.
            NavigationHistoryManager.SaveViewStateToNavigationHistory();
        }

        private void OnDrillGroupTreeInternal(object source, DrillGroupTreeEventArgs e)
        {
            ReportAlbum.HandleGroupTreeDrillDown(e.GroupPath, e.DrillName);
        }

        private void OnGrowGroupTreeNodeInternal(object source, ViewerEventArgs e)
        {
            ReportAlbum.HandleGroupTreeGrow();
        }

        /// <summary>Answers the export with the report in the chosen format, as a file.</summary>
        private void OnExportInternal(object source, ExportEventArgs e)
        {
            ExportOptions options = new ExportOptions();
            options.ExportFormatType = ReportExporter.GetExportFormatType(e.Format);
            // Only the page formats' options carry a page range.
            bool pageFormat = options.ExportFormatType == ExportFormatType.PortableDocFormat || options.ExportFormatType == ExportFormatType.RichText
                || options.ExportFormatType == ExportFormatType.WordForWindows || options.ExportFormatType == ExportFormatType.EditableRTF;
            // IsRange is compared to "true" ignoring case. Without a range, or for other formats,
            // FormatOptions stays unset.
            if (pageFormat && "true".Equals(e.IsRange, StringComparison.OrdinalIgnoreCase))
            {
                // Editable RTF needs its own options subclass; PDF, RTF and Word share the base
                // one.
                PdfRtfWordFormatOptions pageRange = options.ExportFormatType == ExportFormatType.EditableRTF ? new EditableRTFExportFormatOptions() : new PdfRtfWordFormatOptions();
                pageRange.UsePageRange = true;
                // From and To must be whole numbers, since Int32.Parse throws FormatException
                // otherwise. From "3" and To "5" export pages 3 to 5.
                pageRange.FirstPageNumber = Int32.Parse(e.From);
                pageRange.LastPageNumber = Int32.Parse(e.To);
                options.FormatOptions = pageRange;
            }
            Stream stream = PageAgent.Export(options);
            // The stream goes straight into the response under ReportExporter.ExportFileName, with
            // the negation of PrintOnLoad as the fourth argument.
            ReportExporter.WriteToResponse(Context.Response, stream, options.ExportFormatType, !e.PrintOnLoad, ReportExporter.ExportFileName);
        }
        #endregion

        #region methods for the page
        public void ShowFirstPage() { ReportAlbum.ShowNthPage(1, true); }
        /// <summary>
        /// Passes -1 as the page number and leaves it to the album to take that as the last page.
        /// </summary>
        public void ShowLastPage() { ReportAlbum.ShowNthPage(-1, true); }
        public void ShowNthPage(int pageNumber) { ReportAlbum.ShowNthPage(pageNumber, true); }

        public void ShowNextPage()
        {
            // Counts from the page in the agent's request context: on page 3 the album is asked
            // for page 4.
            ReportAlbum.ShowNthPage(PageAgent.PageRequestContext.PageNumber + 1, true);
        }

        public void ShowPreviousPage()
        {
            int page = PageAgent.PageRequestContext.PageNumber;
            // On page 1 or lower, nothing happens.
            if (page > 1)
                ReportAlbum.ShowNthPage(page - 1, true);
        }

        /// <summary>Sets the zoom in percent, as the toolbar's zoom list does.</summary>
        public void Zoom(int zoomFactor)
        {
            // Goes through the toolbar rather than setting PageZoomFactor directly.
            Toolbar.ZoomPage(zoomFactor);
        }

        /// <summary>Looks for the text from the current page on; false when it is not found.</summary>
        public bool SearchForText(string text)
        {
            // Searches forward from the current page and returns the negation of what
            // Toolbar.SearchText returns.
            return !Toolbar.SearchText(text, SearchDirection.Forward, true);
        }

        /// <summary>Shows the group with the given group path, as a click in the group tree does.</summary>
        public void DrillDown(TotallerNodeID groupPath)
        {
            ReportAlbum.DrillDown(groupPath);
        }

        /// <summary>Reads the report's data again.</summary>
        public void RefreshReport()
        {
            // When ReuseParameterValuesOnRefresh is set, the parameter values are taken before
            // Refresh and put back after it, so the user is not asked for them again.
            ParameterFields keep = ReuseParameterValuesOnRefresh ? PageAgent.RequestContext.ReportState.ParameterFieldInfo : null;
            PageAgent.Refresh();
            if (keep != null)
                PageAgent.RequestContext.ReportState.ParameterFieldInfo = keep;
        }

        /// <summary>Answers a callback by rendering the viewer again.</summary>
        public void SyncReload()
        {
            // Only sets the flag; the components read IsReloadRequest when they answer.
            m_IsReloadRequest = true;
        }
        #endregion

        #region life cycle
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Builds the components before the page's postback data and events reach them.
            EnsureComponents();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad, because LoadComponentState returns early while the report
            // source is null.
            LoadComponentState();
        }

        /// <summary>
        /// Gives the components back the state they saved in the hidden field on the last
        /// response: the page, zoom, view tabs, group tree, report state.
        /// </summary>
        private void LoadComponentState()
        {
            // State is read only on a postback with a report source set; a first request keeps the
            // components' defaults.
            if (m_StateLoaded || Page == null || !Page.IsPostBack || ReportAgent.ReportSource == null)
                return;
            m_StateLoaded = true;
            // The field's name is UniqueID plus the suffix, the same name Render gives the hidden
            // input.
            string text = Context.Request.Form[UniqueID + STATE_FIELD_SUFFIX];
            if (text == null || text.Length == 0)
                return;
            JsonObject state = new JsonObject(text);
            // "rs" holds the viewer's own state and "vs" the components' state. Both are optional,
            // so a field missing either still loads.
            LoadViewStateInternal(state.GetStringOptional("rs"));
            JsonViewState viewState = new JsonViewState(state.GetJsonObjectOptional("vs"));
            m_ReportAlbum.LoadJsonViewState(viewState);
            m_Toolbar.LoadJsonViewState(viewState);
            m_LeftPanel.LoadJsonViewState(viewState);
            m_NavigationHistoryManager.LoadJsonViewState(viewState);
        }

        private string SaveComponentState()
        {
            JsonViewState viewState = new JsonViewState();
            m_ReportAlbum.SaveJsonViewState(viewState);
            m_Toolbar.SaveJsonViewState(viewState);
            m_LeftPanel.SaveJsonViewState(viewState);
            m_NavigationHistoryManager.SaveJsonViewState(viewState);
            // Parameter values are included only when the parameter panel will be drawn.
            if (m_LeftPanel.ToolPanel.ParamPanel.NeedsRendering)
                viewState.SetParameterFields(ParametersHelper.FieldsToJson(ReportAgent.FetchParameterFields()));
            JsonObject state = new JsonObject();
            // Keeps the same "rs"/"vs" layout that LoadComponentState reads back.
            state.Set("rs", SaveViewStateInternal());
            state.Set("vs", new JsonObject(viewState.ToString()));
            return state.ToString();
        }

        /// <summary>
        /// A user action from the client script, as JSON: {"tb":...} for the toolbar, {"getPage":...}
        /// for the album, group tree, search and parameter panel events, or {"drilldown":...},
        /// {"coord":...} for links and charts in the report.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == null || eventArgument.Length == 0)
                return;
            // Makes the components hold the last response's state before they handle the event;
            // the m_StateLoaded flag turns this into nothing when OnLoad already read it.
            LoadComponentState();
            try
            {
                JsonObject evt = new JsonObject(eventArgument);
                // A drilldown argument is parsed and handled by the album alone; no other key of
                // the event is looked at.
                string drill = evt.GetStringOptional("drilldown");
                if (drill != null)
                {
                    ReportAlbum.HandleEvents(ViewerGlobal.ParseArgument(drill));
                    return;
                }
                // A toolbar event goes only to the toolbar. Any other event object is given in
                // turn to the left panel and the album, which both receive the same object.
                if (!evt.IsNull("tb"))
                    Toolbar.HandleEvents(evt);
                else
                {
                    LeftPanel.HandleEvents(evt);
                    ReportAlbum.HandleEvents(evt);
                    // A crprompt answer goes to the logon prompt, then to the parameter prompt.
                    if (!evt.IsNull("crprompt"))
                    {
                        // The logon prompt answered is the one the last response showed.
                        DatabaseLogonBase logon = m_PromptComponentManager.GetLogonComponent(m_Container);
                        logon.LoadViewState(ViewState[VS_LOGON_PROMPT]);
                        logon.HandleEvents(evt);
                        ParamComponentBase param = m_PromptComponentManager.GetParamComponent(m_Container);
                        param.HandleEvents(evt);
                        // A prompting page answered with another page (a value refused) shows that page.
                        if (param.NeedsRendering)
                            m_ActivePrompt = param;
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Response.End and Response.Redirect abort the thread, so this exception is passed
                // on rather than logged and handled as an error.
                throw;
            }
            catch (Exception ex)
            {
                log.Error("Unable to handle the viewer event", ex);
                // A failure first tries to become a prompt, then goes to the page's Error
                // handlers. It is rethrown when neither deals with it.
                if (!HandlePromptingException(ex) && !OnError(ex, EnumAspNetLifeCycleStage.RaisePostBackEventStage))
                    throw;
            }
        }

        /// <summary>
        /// A report that lacks parameter values or database logons throws when it runs: the
        /// viewer then shows the parameter or logon prompt instead of the page.
        /// </summary>
        private bool HandlePromptingException(Exception ex)
        {
            // Parameter prompting is tried before the logon prompt, and each is tried only when
            // enabled.
            if (EnableParameterPrompt)
            {
                ParamComponentBase param = m_PromptComponentManager.GetParamComponent(m_Container);
                if (param != null && param.HandleException(ex))
                {
                    m_ActivePrompt = param;
                    return true;
                }
            }
            if (EnableDatabaseLogonPrompt)
            {
                DatabaseLogonBase logon = m_PromptComponentManager.GetLogonComponent(m_Container);
                if (logon != null && logon.HandleException(ex))
                {
                    m_ActivePrompt = logon;
                    // Kept so that the postback answering this prompt can restore the same logon
                    // component.
                    ViewState[VS_LOGON_PROMPT] = logon.SaveViewState();
                    return true;
                }
            }
            return false;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                // Registering a postback reference makes ASP.NET write the __doPostBack script
                // that the client code posts through.
                Page.ClientScript.GetPostBackEventReference(this, String.Empty);
                // Keyed by type and "crv", so the script is included once per page even with
                // several viewers.
                Page.ClientScript.RegisterClientScriptInclude(typeof(RaltaNixViewer), "crv", ViewerGlobal.JSPrefix + "crviewer/crv.js");
            }
            // Without a report source, or while a prompt is shown, no report part is prepared.
            if (ReportAgent.ReportSource == null || m_ActivePrompt != null)
                return;
            PageAgent.RenderingDPI = RenderingDPI;
            try
            {
                ReportAlbum.PrepareAlbum();
                LeftPanel.ToolPanel.ParamPanel.PrepareParameters();
                // The group tree's totaller is prepared only while the group tree is the panel
                // shown.
                if (ToolPanelView == ToolPanelViewType.GroupTree)
                    LeftPanel.ToolPanel.GroupTree.PrepareTotaller();
                // The page is rendered only when DisplayPage is true.
                if (DisplayPage)
                    PageViewer.RenderPage();
            }
            catch (Exception ex)
            {
                log.Error("Unable to prepare the report page", ex);
                // An error here is handled as in RaisePostBackEvent, but under the OnPreRender
                // stage, so Render shows the message a handler left.
                if (!HandlePromptingException(ex) && !OnError(ex, EnumAspNetLifeCycleStage.OnPreRenderStage))
                    throw;
            }
        }

        /// <summary>
        /// The viewer as the designer shows it: the life cycle is driven by hand, outside a page
        /// request, and the design-time renderers draw the toolbar, panel, page and status bar.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void DesignTimeRender(HtmlTextWriter output)
        {
            // OnInit and OnPreRender are called by hand so that the components exist and the
            // report is prepared before the design-time renderer reads them.
            OnInit(EventArgs.Empty);
            OnPreRender(EventArgs.Empty);
            output.Write(new AlraLios.Web.DesignTimeRender.RaltaNixViewerDesignTimeRenderer().GetHTML(this));
        }

        /// <summary>
        /// Writes the style sheet, a place for the viewer, the hidden field of the components'
        /// state and the script that builds the viewer from its JSON description.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (ReportAgent == null || ReportAgent.ReportSource == null)
            {
                writer.Write(HttpUtility.HtmlEncode(ViewerSys.GetString(ViewerSys.ID_NoReportSource)));
                return;
            }
            // The page handled the error that left no page to show: its message stands in the viewer's place.
            if (m_Error != null && m_Error.AspNetLifeCycleStage == EnumAspNetLifeCycleStage.OnPreRenderStage)
            {
                // The message is HTML-encoded before it is written into the page.
                writer.Write(HttpUtility.HtmlEncode(m_Error.ErrorMessage));
                return;
            }

            JsonObject widget;
            if (m_ActivePrompt != null)
            {
                // The prompt's own JSON replaces the whole viewer description.
                widget = ((ComponentBase)m_ActivePrompt).GetJSONObject();
            }
            else
            {
                // Each part is added only when it needs rendering, and the status bar only when it
                // is also displayed. The export dialog is always included.
                ScriptComponent viewer = new ScriptComponent("bobj.crv.newRaltaNixViewer");
                viewer.AddArgument("id", UniqueUIID);
                viewer.AddArgument("width", Width.ToString());
                viewer.AddArgument("height", Height.ToString());
                if (Toolbar.NeedsRendering) viewer.AddChild(Toolbar.GetJSONObject());
                if (LeftPanel.NeedsRendering) viewer.AddChild(LeftPanel.GetJSONObject());
                if (ReportAlbum.NeedsRendering) viewer.AddChild(ReportAlbum.GetJSONObject());
                if (Statusbar.NeedsRendering && Statusbar.Display) viewer.AddChild(Statusbar.GetJSONObject());
                viewer.AddChild(ExportDialog.GetJSONObject());
                widget = viewer.toJSON();
            }

            writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"");
            writer.Write(ViewerGlobal.AssembleResourceUrl("/js/crviewer/style.css"));
            writer.WriteLine("\" />");

            // SaveComponentState runs here, after events and OnPreRender, so the field carries the
            // state as it ends this request. AddAttribute HTML-encodes the JSON for the value.
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + STATE_FIELD_SUFFIX);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + STATE_FIELD_SUFFIX);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, SaveComponentState());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();

            // The empty div with id ClientID + "__widget" is where the client script writes the
            // widget.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "__widget");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "crv");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();
            // A prompt's HTML follows the widget div.
            if (m_ActivePrompt != null)
                writer.Write(m_ActivePrompt.GetHTML());

            writer.Write(StaticStrings.CLIENT_SCRIPT_StART);
            // {0} in the configuration script is replaced by the product locale's name, and {1} by
            // "false".
            writer.Write(StaticStrings.CRV_CONFIG.Replace("{0}", ProductLocale.Name).Replace("{1}", "false"));
            // writeWidget receives the widget's JSON, the div to fill, and UniqueID, the name the
            // hidden state field and postbacks are keyed by.
            writer.Write("bobj.crv.writeWidget(");
            writer.Write(widget.ToString());
            writer.Write(", document.getElementById('");
            writer.Write(ClientID);
            writer.Write("__widget'), '");
            writer.Write(UniqueID);
            writer.Write("');");
            writer.Write(StaticStrings.CLIENT_SCRIPT_END);
        }
        #endregion
    }
}
