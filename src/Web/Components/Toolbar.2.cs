/*
 * Runs the viewer's toolbar on the server by turning toolbar commands, which arrive as JSON event
 * arguments, into page navigation, zoom, search, refresh, drill-up and export actions on the
 * container's ReportAgent. Navigation, search, zoom and refresh first raise a public event. They
 * carry out their own step, or raise a matching internal event, only when no handler set Handled.
 * Which toolbar items show is kept as bits in one BitVector32. UpdateChildControlsBehavior builds
 * the page-count text from what the agent knows about the last page. Search state lives in fields
 * across calls, and the page, zoom level and last search text are written to and read back from
 * the JSON view state.
 */
using log4net;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;
using AlraLios.Shared.ExportOptions;
using AlraLios.Shared.Json;
using AlraLios.ReportAppServer.ReportClientDocumentProperties;
using AlraLios.Web.ExportController;
using AlraLios.Web.Globalization;
using AlraLios.Web.ResourceManager;
using AlraLios.Web.BrowserHotKeys;

namespace AlraLios.Web.Components
{
    internal class Toolbar : ViewerComponentBase
    {
        /// <summary>
        /// Unicode left-to-right and right-to-left marks; HandleSearch strips both before
        /// searching, so text made only of these marks counts as empty.
        /// </summary>
        private const char LEFT_TO_RIGHT_MARK = '\u200E';
        private const char RIGHT_TO_LEFT_MARK = '\u200F';
        protected const int DEFAULT_ZOOM_FACTOR_SEL_INDEX = 3;

        #region Toolbar UI mask
        /// <summary>
        /// The chained BitVector32.CreateMask calls give the single bits 1, 2, 4 and so on, up to
        /// 256 for LogoMask, in declaration order; each Has... property reads or writes one of them
        /// in _toolbarItemState.
        /// </summary>
        private static readonly int PageNavigationMask     = BitVector32.CreateMask();
        private static readonly int GotoPageMask           = BitVector32.CreateMask(PageNavigationMask);
        private static readonly int SearchMask             = BitVector32.CreateMask(GotoPageMask);
        private static readonly int ZoomListMask           = BitVector32.CreateMask(SearchMask);
        private static readonly int DrillUpMask            = BitVector32.CreateMask(ZoomListMask);
        private static readonly int RefreshMask            = BitVector32.CreateMask(DrillUpMask);
        private static readonly int ExportMask             = BitVector32.CreateMask(RefreshMask);
        private static readonly int PrintMask              = BitVector32.CreateMask(ExportMask);
        private static readonly int LogoMask               = BitVector32.CreateMask(PrintMask); 
        #endregion

        #region members

        private static readonly ILog log = LogManager.GetLogger( typeof(Toolbar) );

        /// <summary>
        /// A value of -1 sets every bit, so every toolbar item starts shown; the constructor then
        /// clears the refresh bit.
        /// </summary>
        private BitVector32 _toolbarItemState = new BitVector32(-1);

        protected bool m_bSeparatePages = true;

        // Whether context overflow is allowed
        protected bool m_bAllowContentOverflow = true;

        // Controls the placement of th positive magnification "+" button.
        protected int customZoomFactorItemIndex = -1;

        #region Searching ..

        /// <summary>
        /// Kept across SearchText calls: whether the current search has restarted at page 1, and
        /// the page it began on, which is compared with the shown page after the wrap.
        /// </summary>
        private bool m_searchHasWrapped = false;
        private int  m_initialSearchPageNumber;
		/// <summary>
		/// Holds the last text typed, or the localized "Search End" string after a finished search;
		/// _searching is set only by HandleSearch and gates saving the text to view state.
		/// </summary>
		private string _searchText = "";
        private bool _searching = false;
        
        #endregion

        #region Navigation

        /// <summary>
        /// Page-count text for display, set by UpdateChildControlsBehavior and null until that
        /// runs.
        /// </summary>
        private string m_NumPages;

        #endregion

        #region Refresh
        private bool _isRefreshButtonDisabled = false;        
        #endregion

        #region DrillUp
        private bool _isDrillUpButtonDisabled = false;        
        #endregion
        #region Const strings for tracking which tool bar button was pressed
        private const string CMD_FIRST     = "first";
        private const string CMD_PREV      = "prev";
        private const string CMD_NEXT      = "next";
        private const string CMD_LAST      = "last";
        private const string CMD_REFRESH   = "refresh";
        private const string CMD_ZOOM      = "zoom";
        private const string CMD_DRILLUP   = "drillUp"; 
        private const string CMD_CREXPORT  = "crexport";
        private const string CMD_SEARCH    = "search";
        private const string CMD_GOTOTEXT  = "gototext";
        private const string CMD_PDFPRINT  = "crpdfprint";
        #endregion

        #region Event Handlers
        /// <summary>
        /// Public events let user code take over an action by setting Handled; the Internal events
        /// carry the viewer's own handling and are raised after an unhandled public event, or
        /// directly for drill-up, export and zoom restored from view state.
        /// </summary>
        internal event NavigateEventHandler Navigate;
        internal event SearchEventHandler Search;
        internal event ZoomEventHandler Zoom;
        internal event RefreshEventHandler Refresh;
        
        internal event ZoomEventHandler ZoomInternal;
        internal event DrillEventHandler DrillUpInternal;
        internal event ExportEventHandler ExportInternal;
        internal event RefreshEventHandler RefreshInternal;
        #endregion

        #region Visibility Properties
        private bool _display = true;
        #endregion

        protected AlraLios.Shared.ToolbarStyle m_style = new AlraLios.Shared.ToolbarStyle();
        private string _imagesFolderUrl = "";

        #endregion members

        internal Toolbar(ViewerContainer viewerContainer) : base (viewerContainer)
        {
            // Clearing this bit hides the refresh button by default; HasRefreshButton must be set
            // to show it.
            _toolbarItemState[RefreshMask] = false;
        }

        public AlraLios.Shared.ToolbarStyle CustomStyle
        {
            get {return m_style;}
            set {m_style = value;}
        }

        public string ImagesFolderUrl
        {
            get { return _imagesFolderUrl; }
            set
            {
                if (value == null)
                    _imagesFolderUrl = "";
                else
                    _imagesFolderUrl = value;
            }
        }

        /// <summary>
        /// Null when the container's agent is of another type; many toolbar actions return early in
        /// that case.
        /// </summary>
        internal ReportAgent ReportAgent
        {
            get { return this.ViewerContainer.ReportAgentBase as ReportAgent; }
        }

        #region Visibility Properties
        internal bool Display
        {
            get { return _display; }
            set { _display = value; }
        }

        /// <summary>
        /// This and HasGotoPageButton also need SeparatePages on the container: while it is false,
        /// both getters return false whatever the stored bit.
        /// </summary>
        internal virtual bool HasPageNavigationButtons
        {
            get { return _toolbarItemState[PageNavigationMask] && this.ViewerContainer.SeparatePages; }
            set { _toolbarItemState[PageNavigationMask] = value; }
        }

        internal virtual bool HasGotoPageButton
        {
            get { return _toolbarItemState[GotoPageMask] && this.ViewerContainer.SeparatePages; }
            set { _toolbarItemState[GotoPageMask] = value; }
        }

        internal virtual bool HasSearchButton
        {
            get { return _toolbarItemState[SearchMask]; }
            set { _toolbarItemState[SearchMask] = value; }
        }

        internal virtual bool HasZoomList
        {
            get { return _toolbarItemState[ZoomListMask]; }
            set { _toolbarItemState[ZoomListMask] = value; }
        }

        internal virtual bool HasDrillUpButton
        {
            get { return _toolbarItemState[DrillUpMask]; }
            set { _toolbarItemState[DrillUpMask] = value; }
        }

        internal virtual bool IsDrillUpButtonDisabled
        {
            get { return _isDrillUpButtonDisabled; }
            set { _isDrillUpButtonDisabled = value; }
        }

        internal virtual bool HasRefreshButton
        {
            get { return _toolbarItemState[RefreshMask]; }
            set { _toolbarItemState[RefreshMask] = value; }
        }

        internal virtual bool IsRefreshButtonDisabled
        {
            get { return _isRefreshButtonDisabled; }
            set { _isRefreshButtonDisabled = value; }
        }

        internal virtual bool HasExportButton
        {
            get { return _toolbarItemState[ExportMask]; }
            set { _toolbarItemState[ExportMask] = value; }
        }

        internal virtual bool HasPrintButton
        {
            get { return _toolbarItemState[PrintMask]; }
            set { _toolbarItemState[PrintMask] = value; }
        }

        internal virtual bool HasLogo
        {
            get { return _toolbarItemState[LogoMask]; }
            set { _toolbarItemState[LogoMask] = value; }
        }
        #endregion

        /// <summary>
        /// Example: a container with ID "viewer1" gives "viewer1_toptoolbar".
        /// </summary>
        public string GetToolbarID()
        {      
            return this.ViewerContainer.ID + "_toptoolbar" ;
        }
        #region Event firing functions..

        /// <summary>
        /// Each Fire method raises its event only when a handler is attached; with none attached,
        /// the arguments are left untouched and the caller goes on to its own handling.
        /// </summary>
        protected virtual void FireNavigateEvent(AlraLios.Web.Components.NavigateEventArgs e)
        {
            if (Navigate != null)
            {
                Navigate(this, e);
            }
        }

        protected virtual void FireSearchEvent(AlraLios.Web.Components.SearchEventArgs e)
        {
            if (Search != null)
            {
                Search(this, e);
            }
        }
        
        protected virtual void FireZoomEventInternal(AlraLios.Web.Components.ZoomEventArgs e)
        {
            if (ZoomInternal != null)
            {
                ZoomInternal(this, e);
            }
        }

        protected virtual void FireZoomEvent(AlraLios.Web.Components.ZoomEventArgs e)
        {
            if (Zoom != null)
            {
                Zoom(this, e);
            }
        }
        
        protected virtual void FireDrillUpEventInternal(AlraLios.Web.Components.DrillEventArgs e)
        {
            if (DrillUpInternal != null)
            {
                DrillUpInternal(this, e);
            }
        }

        protected virtual void FireExportEventInternal(AlraLios.Web.Components.ExportEventArgs e)
        {
            if (ExportInternal != null)
            {
                ExportInternal(this, e);
            }
        }

        protected virtual void FireRefreshEvent(AlraLios.Web.Components.ViewerEventArgs e)
        {
            if (Refresh != null)
            {
                Refresh(this, e);
            }
        }

        protected virtual void FireRefreshEventInternal(AlraLios.Web.Components.ViewerEventArgs e)
        {
            if (RefreshInternal != null)
            {
                RefreshInternal(this, e);
            }
        }
        
        #endregion
        #region Abstract Function implementation

        /// <summary>
        /// Sets NumberOfPages. A page number of 0 or less is first written back as 1. With a known
        /// last page the count is LastPageNumber; otherwise it is the larger of
        /// MaxLastPageNumberKnown and the current page, followed by the localized unknown-last-page
        /// sign.
        /// </summary>
        internal virtual void UpdateChildControlsBehavior()
        {
            if (this.ReportAgent == null) return;
            
            int currentPageNumber = this.ReportAgent.PageRequestContext.PageNumber;
            int numberOfPages = 0;

            if ( currentPageNumber <= 0 )  // Just to be safe
            {
                this.ReportAgent.PageRequestContext.PageNumber = 1;
                currentPageNumber = 1;
            }

            if ( this.ReportAgent.IsLastPageNumberKnown())
            {
                numberOfPages = this.ReportAgent.LastPageNumber;
                if (currentPageNumber > numberOfPages)
                    currentPageNumber = numberOfPages;
            }
            else
            {
                // Example: on page 5 with pages known up to 3 and the end not yet known,
                // numberOfPages is 5 and the text is "5" plus the sign; with pages known up to 8
                // it is "8" plus the sign.
                if ( this.ReportAgent.MaxLastPageNumberKnown > currentPageNumber )
                    numberOfPages = this.ReportAgent.MaxLastPageNumberKnown;
                else
                    numberOfPages = currentPageNumber;
            }

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append(numberOfPages);

            if (!this.ReportAgent.IsLastPageNumberKnown())
                builder.Append( AlraLios.Web.Globalization.ViewerSys.GetString("ID_UnknownLastPageNumberSign")  );

            m_NumPages =  builder.ToString();
        }

        public string NumberOfPages { get { return m_NumPages; } }

        /// <summary>
        /// True only when every character is a digit, so signs, spaces and decimal points are
        /// rejected. An empty string returns true and a null one throws. Callers therefore check
        /// for null first and still need Int32.TryParse to reject empty text, overflow such as
        /// "99999999999", and Unicode digits that Char.IsDigit accepts but the parse does not.
        /// </summary>
        protected virtual bool isNumericValue(String str)
        {
            int length = str.Length;
            char[] chk = str.ToCharArray();
            for(int i = 0 ;i < length; i++)
            {
                if (!Char.IsDigit(chk[i]))
                {
                    return false;     
                }
            }
            return true;
        }
        internal virtual void ShowFirstPage()
        {
            ShowNthPage(1);
        }
        internal virtual void ShowNextPage()
        {
            if (this.ReportAgent == null) return;
            int cur_page =    this.ReportAgent.PageRequestContext.PageNumber;
            cur_page++;
            ShowNthPage(cur_page);
        }
        /// <summary>
        /// On page 1 the number stays 1, so Navigate still fires with an unchanged target page.
        /// </summary>
        internal virtual void ShowPreviousPage()
        {
            if (this.ReportAgent == null) return;
            int cur_page =  this.ReportAgent.PageRequestContext.PageNumber;
            if (cur_page > 1) cur_page--;
            ShowNthPage(cur_page);
        }
        internal virtual void ShowLastPage()
        {
            if (this.ReportAgent == null) return;
            ShowNthPage( this.ReportAgent.LastPageNumber );
        }
        /// <summary>
        /// Negative numbers are ignored and 0 is let through here; UpdateChildControlsBehavior
        /// later resets values below 1 to 1. The new page is read back from args.NewPageNumber, so
        /// a Navigate handler can redirect the target, or set Handled to stop this method from
        /// setting it.
        /// </summary>
        internal virtual void ShowNthPage(int pageNumber)
        {
            if (this.ReportAgent == null) return;

            if (pageNumber >= 0) //-1 is used by IDE for initial page
            {
                int currentPage = this.ReportAgent.PageRequestContext.PageNumber;
                NavigateEventArgs args = new NavigateEventArgs( currentPage , pageNumber, String.Empty);

                FireNavigateEvent(args);
                if (!args.Handled)
                {
                    this.ReportAgent.PageRequestContext.PageNumber = args.NewPageNumber;
                }
            }
        }

        /// <summary>
        /// Starts a new search when the text differs from _searchText and continues the previous
        /// one when it is the same. Because HandleSearch replaces _searchText with "Search End"
        /// after a finished search, typing the same text again then counts as new. Empty text
        /// returns true without searching.
        /// </summary>
        public bool SearchText(String searchText, AlraLios.Shared.SearchDirection direction)
        {
            if (searchText.Length == 0)
                return true;
            
			bool bSearchStringChanged = false;
			if (_searchText!=searchText) bSearchStringChanged = true;
            _searchText = searchText;
            return SearchText(searchText, direction, bSearchStringChanged);
        }

        /// <summary>
        /// A new search begins on the current page and records it as the start page with the wrap
        /// flag cleared; a continued search begins on the next page. A Search handler can change
        /// the start page, text and direction through the arguments, or set Handled, in which case
        /// this returns false without searching.
        /// </summary>
        public bool SearchText(String searchText, AlraLios.Shared.SearchDirection direction, bool isNewSearch)
        {
            if (searchText.Length == 0)
                return true;
               
            if (this.ReportAgent == null) return false;
            bool bFound = false;

            int cur_page = this.ReportAgent.PageRequestContext.PageNumber;
            int pageNumber ;
            if (isNewSearch) 
            {
                pageNumber = cur_page ;
                m_initialSearchPageNumber = pageNumber;   
                m_searchHasWrapped = false;

            }
			else
            {
                pageNumber = cur_page + 1;    
            }


            SearchEventArgs args = new SearchEventArgs( searchText, pageNumber);
            FireSearchEvent(args);

            if (!args.Handled)
            {
                bFound = this.ReportAgent.FindText(args.PageNumberToBeginSearch, args.TextToSearch, args.Direction);
                
                if (bFound & !m_searchHasWrapped)
                {
                    m_searchHasWrapped = true;
                    bFound = this.ReportAgent.FindText(1, args.TextToSearch, args.Direction);
                }

                // After a wrap, if the page now shown is at or past the page the search began on,
                // the result is forced to true and the page goes back to the one shown when this
                // call started.
                if (!bFound && m_searchHasWrapped && (this.ReportAgent.PageRequestContext.PageNumber >= m_initialSearchPageNumber ))
                {
                    bFound = true;
                    this.ReportAgent.PageRequestContext.PageNumber = cur_page;
                }

                // A false result stores on the agent a highlight of every occurrence of the text,
                // since FirstOccurrenceOnly is false.
                if (!bFound)
                {
                    // Clean any previous highlithing
                    HighlightContent singleHighlightContent = new HighlightContent();
                    singleHighlightContent.Value = searchText;
                    singleHighlightContent.FirstOccurrenceOnly = false;
                    this.ReportAgent.Highlight = singleHighlightContent;
                }
            }
            
            return bFound;

        }

        /// <summary>
        /// The same args object goes to both events, so a Refresh handler setting Handled keeps the
        /// viewer's internal refresh from running.
        /// </summary>
        internal virtual void RefreshReport()
        {
            ViewerEventArgs args = new ViewerEventArgs();
            FireRefreshEvent(args);

            if (!args.Handled)
                FireRefreshEventInternal(args);
        }

        /// <summary>
        /// Tests only the refresh bit of the agent's rights mask; any other bits set do not matter.
        /// </summary>
        internal virtual bool UserHasRefreshRights
        {
            get
            {
                int type = this.ReportAgent.UserRights;
                bool userhasrefreshrights = ((type & (int)RightsType.RIGHT_REFRESH_REPORT) != 0);
                return userhasrefreshrights;
            }
        }
        #endregion


        public override void HandleEvents(JsonObject evtArgs)
        {
            // tb names the toolbar command; a missing tb matches no case in the switch, so the
            // call does nothing.
            string tb = evtArgs.GetStringOptional("tb");
            // For Ajax requests carrying these seven commands, the group tree's NeedsRendering is
            // cleared; refresh, drill-up, export and print leave that flag as it is.
            if (this.ViewerContainer.isAjaxRequest() &&
                tb != null &&
                (tb.Equals(CMD_FIRST) ||
                tb.Equals(CMD_PREV)
                || tb.Equals(CMD_NEXT)
                || tb.Equals(CMD_LAST)
                || tb.Equals(CMD_ZOOM)
                || tb.Equals(CMD_SEARCH)
                || tb.Equals(CMD_GOTOTEXT))
               )
            {
                this.ViewerContainer.LeftPanel.ToolPanel.GroupTree.NeedsRendering = false;
            }
            switch (tb)
            {
                case CMD_FIRST:
                    ShowFirstPage();
                    break;
                case CMD_PREV:
                    ShowPreviousPage();
                    break;
                case CMD_NEXT:
                    ShowNextPage();
                    break;
                case CMD_LAST:
                    ShowLastPage();
                    break;
                case CMD_REFRESH:
                    RefreshReport();
                    break;
                case CMD_ZOOM:
                    // Reads the value with GetString, not GetStringOptional; "150" calls
                    // ZoomPage(150), while "150%" or "-5" fails isNumericValue and is ignored.
                    String value = evtArgs.GetString("value");

                    // Don't respond to event if a non numeric value was supplied.
                    int zoomFactorValue;
                    if (value == null || !isNumericValue(value) || !Int32.TryParse(value, out zoomFactorValue))
                        break;

                    ZoomPage( zoomFactorValue );
                    break;
                case CMD_DRILLUP:
                    FireDrillUpEventInternal(new DrillEventArgs());
                    break;
                case CMD_CREXPORT:
                    // The export arguments are passed through as raw strings; this method does not
                    // check them.
                    String strFormat = evtArgs.GetStringOptional("text");
                    String strRange = evtArgs.GetStringOptional("range");
                    String strFrom = evtArgs.GetStringOptional("from");
                    String strTo = evtArgs.GetStringOptional("to");

                    FireExportEventInternal( new ExportEventArgs(strFormat, strRange, strFrom, strTo, false, 1) );
                    break;
                case CMD_SEARCH:
                    String searchText = evtArgs.GetStringOptional("text"); 
                    // Don't respond to event if not search text was supplied.
                    if (searchText == null)
                        break;
                    // The text arrives URL-encoded and is decoded before HandleSearch strips
                    // direction marks and compares it with "Search End".
                    searchText = HttpUtility.UrlDecode(searchText);
                    HandleSearch(searchText);
                    break;
                case CMD_GOTOTEXT:
                    String gotoPageNumber = evtArgs.GetStringOptional("text");
                    // Don't respond to event if not text was supplied or if invalid page is supplied.
                    int gotoPageValue;
                    if (gotoPageNumber == null || !isNumericValue(gotoPageNumber) || !Int32.TryParse(gotoPageNumber, out gotoPageValue))
                        break;

                    ShowNthPage( gotoPageValue );
                    break;
                case CMD_PDFPRINT:
                    // Printing is an export of the current page to "PDF", with range "false", from
                    // and to "0", the extra flag set to true and that page number.
                    int pageNumberToPDF = this.ReportAgent.PageRequestContext.PageNumber;
                    FireExportEventInternal(new ExportEventArgs("PDF", "false", "0", "0", true, pageNumberToPDF));
                    break;
            }
        }

        internal void ZoomPage(int zoomFactor)
        {
            // The old value is the container's current zoom factor and the new value is the
            // requested one; the internal zoom runs only if no public Zoom handler set Handled.
            ZoomEventArgs args = new ZoomEventArgs(this.ViewerContainer.PageZoomFactor, zoomFactor);
            FireZoomEvent(args);

            if (!args.Handled)
                FireZoomEventInternal(args);
        }

        #region IViewStateHolder
        /// <summary>
        /// Restores the page and search text for the current view ID, and a missing text becomes
        /// "". The zoom level is applied through the internal event alone, with 0 as the old value,
        /// so public Zoom handlers are not called on load.
        /// </summary>
        public override void LoadJsonViewState(JsonViewState jsonViewState)
        {
            if(this.ReportAgent == null) return;

            var currentView = jsonViewState.GetCurrentViewID();
            _searchText = jsonViewState.GetPrevSearchText(currentView);
            if (_searchText == null)
                _searchText = "";
            this.ReportAgent.PageRequestContext.PageNumber = jsonViewState.GetPageNumber(currentView);
            FireZoomEventInternal( new ZoomEventArgs(0, jsonViewState.GetZoomLevel()) );
        }

        /// <summary>
        /// The page number is saved per view but the zoom level once for all views. The search text
        /// is saved only once HandleSearch has run on this instance and the text is not empty, and
        /// then it may be the "Search End" string.
        /// </summary>
        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            var currentView = jsonViewState.GetCurrentViewID();
            jsonViewState.SetPageNumber(currentView, this.ReportAgent.PageRequestContext.PageNumber);
            jsonViewState.SetZoomLevel(this.ViewerContainer.PageZoomFactor);
            jsonViewState.SetZoomFromUI(false);
            if (_searching && _searchText.Length > 0)
                jsonViewState.SetPrevSearchText(currentView, _searchText);
        }
        #endregion

        public bool IsSearching { get {return _searching;}}
        public string SearchTextValue { get { return _searchText; } }
        private void HandleSearch(String searchText)
        {
            // Set before any early return, so even ignored input counts as a search for
            // SaveJsonViewState.
            _searching = true;
            searchText = searchText.Replace(LEFT_TO_RIGHT_MARK.ToString(), "");
            searchText = searchText.Replace(RIGHT_TO_LEFT_MARK.ToString(), "");
            if (searchText.Length == 0)
            {
                return;
            }
            // don't search the string "Search End"
            if (searchText == Globalization.ViewerSys.GetString("ID_SearchEnd"))
            {
                return;
            }

            // Starts as true, so an exception from the search, which is only logged, leaves the
            // box showing "Search End".
            bool bFound = true;
            try
            {
                bFound = SearchText(searchText, SearchDirection.Forward);
            }
            catch (Exception e)
            {
                log.Error("Unable to search text", e);
            }
            // SearchText returns true when the search has ended (no further match, or a finished
            // wrap); then the box text becomes "Search End". After a match the text typed is kept.
            if (bFound)
                _searchText = Globalization.ViewerSys.GetString("ID_SearchEnd");
            else
                _searchText = searchText;
        }

        #region abstract implementation
        protected override AlraLios.Web.Render.IComponentRenderer GetRenderer()
        {
            return new AlraLios.Web.Render.ToolbarRenderer();
        }

        protected override DesignTimeRender.IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new DesignTimeRender.ToolbarDesignTimeRenderer();
        }
        #endregion
    }
}
