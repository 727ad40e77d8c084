/*
 * Runs the viewer toolbar on the server: it decides which toolbar items exist, builds the
 * page-count text, and turns postback commands into zoom, search, export, print, refresh, drill-up
 * and history actions. HandleEvents reads the "tb" command and dispatches it. Zoom and refresh
 * first raise a public event and raise an internal one only if no handler marked it handled.
 * Search state (text, start page, wrap flag) lives in fields across calls and is carried between
 * requests through JsonViewState. Page numbers are read and written through the report agent's
 * PageRequestContext.
 */
using System;
using System.Collections.Specialized;
using System.Resources;
using System.Text;
using System.Web;
using System.Web.UI;
using AlraLios.Shared;
using AlraLios.Shared.Json ;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web;


namespace AlraLios.Web.Components
{
	using System.Collections.Specialized;

	using AlraLios.Shared;

	internal class Toolbar : ViewerComponentBase
	{ 
		// This bitvector32 keeps track of the various flags related to
		// each toolbar item
		private BitVector32 _toolbarItemState = new BitVector32(-1);

		//BitVectorMasks for ToolbarItemKeys
		private static readonly int PageNavigationMask		= BitVector32.CreateMask();
		/// <summary>
		/// CreateMask() gives 1, and each call chained on the previous mask gives the next bit, so
		/// these nine masks are bits 1, 2, 4 and so on up to 256; the vector starts at -1 with all
		/// bits set, so every item is on by default.
		/// </summary>
		private static readonly int GotoPageMask				= BitVector32.CreateMask(PageNavigationMask);
		private static readonly int ZoomListMask				= BitVector32.CreateMask(GotoPageMask);
		private static readonly int DrillUpMask				= BitVector32.CreateMask(ZoomListMask);
		private static readonly int RefreshMask				= BitVector32.CreateMask(DrillUpMask);
		private static readonly int ExportMask				= BitVector32.CreateMask(RefreshMask);
		private static readonly int PrintMask				= BitVector32.CreateMask(ExportMask);
		private static readonly int LogoMask					= BitVector32.CreateMask(PrintMask);
		private static readonly int HistoryNavigationMask	= BitVector32.CreateMask(LogoMask);

		//Zoom Factors and their Keys
		protected const int DEFAULT_ZOOM_FACTOR_SEL_INDEX = 3;
        /// <summary>
        /// These command names are compared with the "tb" value in HandleEvents; a value that
        /// matches none of them does nothing.
        /// </summary>
        private const string CMD_SELECT_HISTORY = "selectHistory";
        private const string CMD_REFRESH = "refresh";
        private const string CMD_ZOOM = "zoom";
        private const string CMD_DRILLUP = "drillUp";
        private const string CMD_CREXPORT = "crexport";
        private const string CMD_SEARCH = "search";
        private const string CMD_PDFPRINT = "crpdfprint";

		//User rights bits
		private const int RIGHT_EXPORT = 16;
		/// <summary>
		/// These rights bits are tested against ReportAgent.UserRights by the UserHas*Rights
		/// properties; each property is true when its bit is set.
		/// </summary>
		private const int RIGHT_REFRESH_DATA = 32;
		private const int RIGHT_PRINT = 64;

		// log4net logger
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Toolbar));
		
		protected bool m_bSeparatePages = true;

		protected bool m_bAllowContentOverflow = true;

		protected int customZoomFactorItemIndex = -1;

		//Variables used incase of "Find Text" button action of toolbar
		private int m_initialSearchPageNumber;
		/// <summary>
		/// Search state kept between calls: the page a new search started on, and whether that
		/// search has already wrapped back to page 1.
		/// </summary>
		private bool m_searchHasWrapped = false;
		/// <summary>
		/// Holds the last searched text, or the end-of-search string after a search ends; empty
		/// means there was no earlier search.
		/// </summary>
		private string _searchText = "";
		private bool _searching = false;
		/// <summary>
		/// Filled by UpdateChildControlsBehavior and null until that method has run.
		/// </summary>
		private string m_NumPages;

		// Toolbar style of the report viewer
		protected ToolbarStyle m_style = new ToolbarStyle();

		/// <summary>
		/// allows customization of the style of the report viewer toolbar
		/// </summary>
		public ToolbarStyle CustomStyle
		{
			get
			{
				return m_style;
			}
			set
			{
				m_style = value;
			}
		}

		private bool _isRefreshButtonDisabled = false;
		private bool _isDrillUpButtonDisabled = false;
		private bool _hasBackwardHistory = false;
		private bool _hasForwardHistory = false;
		private bool _display = true;
		private string _imagesFolderUrl="";

		/// <summary>
		/// A null value is stored as an empty string, so the getter never returns null.
		/// </summary>
		public string	ImagesFolderUrl { get { return _imagesFolderUrl;}  set { if (value == null) _imagesFolderUrl = ""; else _imagesFolderUrl = value; } }

		/// <summary>
		/// This is null when the container's agent is not a ReportAgent; the rights properties
		/// below need it to be a ReportAgent.
		/// </summary>
		internal ReportAgent ReportAgent { get{ return this.ViewerContainer.ReportAgentBase as ReportAgent;} }

		/// <summary>
		/// Example: with UserRights 48 (16|32), refresh and export rights are true and print rights
		/// are false.
		/// </summary>
		internal  virtual bool UserHasRefreshRights { get { int securityMaskValue = this.ReportAgent.UserRights; bool ret = ((securityMaskValue & RIGHT_REFRESH_DATA) != 0); return ret; } }
	
		internal virtual bool UserHasPrintRights { get { int securityMaskValue = this.ReportAgent.UserRights; bool ret = ((securityMaskValue & RIGHT_PRINT) != 0); return ret; } }
	
		internal virtual bool UserHasExportRights { get { int securityMaskValue = this.ReportAgent.UserRights; bool ret = ((securityMaskValue & RIGHT_EXPORT) != 0); return ret; } }

		/// <summary>
		/// Allows to control whether the ToolbarItem may be shown at runtime
		/// </summary>
		internal bool Display
		{
			set{ _display = value; }
			get{ return _display; }
		}
        
		////////////////////////////////////////
		// Properties that represent a toolbar   
		// item, ie. required or optional tool
		// bar features.
		//////////////////////////////////////// 
		internal virtual bool HasHistoryNavigationButtons
		{
			set { _toolbarItemState[HistoryNavigationMask] = value; }
			// The history, page and goto-page items also need the container to show separate
			// pages; with SeparatePages false, these getters return false whatever was set.
			get { return _toolbarItemState[HistoryNavigationMask] && this.ViewerContainer.SeparatePages; }
		}

		internal virtual bool HasPageNavigationButtons
		{
			set { _toolbarItemState[PageNavigationMask] = value;}
			get { return _toolbarItemState[PageNavigationMask] && this.ViewerContainer.SeparatePages; }
		}

		internal virtual bool HasGotoPageButton
		{
			set { _toolbarItemState[GotoPageMask] = value; }
			get { return _toolbarItemState[GotoPageMask] && this.ViewerContainer.SeparatePages; }
		}

		internal virtual bool HasZoomList
		{
			set { _toolbarItemState[ZoomListMask] = value; }
			get { return _toolbarItemState[ZoomListMask]; }
		}
    
		internal virtual bool HasDrillUpButton
		{
			set { _toolbarItemState[DrillUpMask] = value; }
			get { return _toolbarItemState[DrillUpMask]; }
		}

		/// <summary>
		/// The disabled flags are kept apart from the item mask, so an item can be present but
		/// disabled.
		/// </summary>
		internal virtual bool IsDrillUpButtonDisabled
		{
			set { _isDrillUpButtonDisabled = value;}
			get { return _isDrillUpButtonDisabled;}
		}

		internal virtual bool HasRefreshButton
		{
			set { _toolbarItemState[RefreshMask] = value; }
			get { return _toolbarItemState[RefreshMask]; }
		}

		internal virtual bool IsRefreshButtonDisabled
		{
			set { _isRefreshButtonDisabled = value;}
			get { return _isRefreshButtonDisabled;}
		}

		internal virtual bool HasExportButton
		{
			set { _toolbarItemState[ExportMask] = value; }
			get { return _toolbarItemState[ExportMask]; }
		}

		internal virtual bool HasPrintButton
		{
			set { _toolbarItemState[PrintMask] = value; }
			get { return _toolbarItemState[PrintMask]; }
		}

		internal virtual bool HasLogo
		{
			set { _toolbarItemState[LogoMask] = value; }
			get { return _toolbarItemState[LogoMask]; }
		}

		internal virtual bool HasBackwardHistory
		{
			set { _hasBackwardHistory = value;}
			get {return _hasBackwardHistory;}
		}

		internal virtual bool HasForwardHistory
		{
			set { _hasForwardHistory = value;}
			get {return _hasForwardHistory;}
		}
        
		
		#region Events

		/// <summary>
		/// Search, Zoom, NavigateHistory and Refresh are raised for outside handlers. ZoomInternal
		/// and RefreshInternal follow only if Handled is still false. DrillUpInternal and
		/// ExportInternal are raised directly and have no public counterpart.
		/// </summary>
		internal event SearchEventHandler Search;
		internal event ZoomEventHandler Zoom;
		internal event NavigateHistoryEventHandler NavigateHistory;
		internal event RefreshEventHandler Refresh;

		internal event ZoomEventHandler ZoomInternal;
		internal event DrillEventHandler DrillUpInternal;
		internal event ExportEventHandler ExportInternal;
		internal event RefreshEventHandler RefreshInternal;

		#endregion
		
		#region Public Methods

		internal Toolbar(ViewerContainer viewerContainer):base(viewerContainer)
		{
			// Refresh is the only item switched off here; every other item bit stays set from the
			// -1 start.
			_toolbarItemState[RefreshMask] = false;
		}

		public string GetToolbarID()
		{
			// Example: a container with ID "viewer1" gives "viewer1_toptoolbar".
			return this.ViewerContainer.ID + "_toptoolbar";
		}

		#endregion

		#region Events

		protected virtual void FireSearchEvent(SearchEventArgs e)
		{
			// Each Fire method raises its event only when a handler is attached; with none,
			// nothing happens and the args keep Handled as created.
			if (Search != null)
			{
				Search(this, e);
			}
		}

		protected virtual void FireZoomEventInternal(ZoomEventArgs e)
		{
			if (ZoomInternal != null)
			{
				ZoomInternal(this, e);
			}
		}


		protected virtual void FireZoomEvent(ZoomEventArgs e)
		{
			if (Zoom != null)
			{
				Zoom(this, e);
			}
		}

		protected virtual void FireNavigateHistoryEvent(NavigateHistoryEventArgs e)
		{
			if (NavigateHistory != null)
			{
				NavigateHistory(this, e);
			}
		}

		protected virtual void FireDrillUpEventInternal(DrillEventArgs e)
		{
			if (DrillUpInternal != null)
			{
				DrillUpInternal(this, e);
			}
		}

		protected virtual void FireExportEventInternal(ExportEventArgs e)
		{
			if (ExportInternal != null)
			{
				ExportInternal(this, e);
			}
		}

		protected virtual void FireRefreshEvent(ViewerEventArgs e)
		{
			if (Refresh != null)
			{
				Refresh(this, e);
			}
		}

		protected virtual void FireRefreshEventInternal(ViewerEventArgs e)
		{
			if (RefreshInternal != null)
			{
				RefreshInternal(this, e);
			}
		}

		#endregion

        #region Methods

        /// <summary>
        /// Builds the page-count text for the toolbar and may correct the requested page; it does
        /// nothing when the agent is not a ReportAgent.
        /// </summary>
        internal virtual void UpdateChildControlsBehavior()
		{
			if (this.ReportAgent == null)
				return;
			int currPageNum = this.ReportAgent.PageRequestContext.PageNumber;
			int lastpgnum = 0;

			if (currPageNum <= 0)
			{
				//the last page number is unknown and page 0 was requested;
				//we artificially set the page number to 1
				this.ReportAgent.PageRequestContext.PageNumber = 1;
				// The local copy is also set to 1, so the last-page logic below works from page 1.
				currPageNum = 1;
			}

			//get the last page number
			if (this.ReportAgent.IsLastPageNumberKnown())
			{
				// With the last page known, the text is just that number, for example "5".
				lastpgnum = this.ReportAgent.LastPageNumber;
				if (currPageNum > lastpgnum)
					currPageNum = lastpgnum;
			}
			else
			{
				// With an unknown last page, the larger of the highest page seen so far and the
				// current page is used. Example: MaxLastPageNumberKnown 3 and current page 4 give
				// lastpgnum 4 and the text "4" followed by the unknown-last-page sign.
				if (this.ReportAgent.MaxLastPageNumberKnown > currPageNum)
					lastpgnum = this.ReportAgent.MaxLastPageNumberKnown;
				else
					lastpgnum = currPageNum;
			}

			StringBuilder sb = new StringBuilder();

			sb.Append(lastpgnum);
			if (!this.ReportAgent.IsLastPageNumberKnown())
			{
				sb.Append(ViewerSys.GetString("ID_UnknownLastPageNumberSign"));
			}

			m_NumPages = sb.ToString();	
		}

		public string NumberOfPages
		{
			get
			{
				return m_NumPages;
			}
		}

		/// <summary>
		/// char.IsDigit accepts any Unicode decimal digit, and an empty string passes as numeric.
		/// The zoom case in HandleEvents also needs int.TryParse to succeed, which rejects "" and
		/// values too large for an int, such as "99999999999".
		/// </summary>
		protected virtual bool isNumericValue( string str )
		{
			int len = str.Length;
			char[] charStr = str.ToCharArray();

			for(int i =0 ; i< len ; i++)
			{
				if(!char.IsDigit(charStr[i]))        
				{
					return false;    
				}
			}
			return true;
		}

		// function which performs the actuall text search. 
		public bool SearchText( string searchText , SearchDirection direction )
		{
			// If nothing is entered then donot search for this
			if(searchText.Length == 0)
				return true;

			// A search counts as new when the text differs from the last stored text. Example:
			// "tax" followed by "tax" continues from the next page, while "tax" followed by "fee"
			// starts over on the current page.
			bool isNewSearch = false;
			if (_searchText != searchText)
				isNewSearch = true;
			// The text is stored before searching, so the next call compares against it.
			_searchText = searchText;
			return SearchText(searchText, direction, isNewSearch);
		}

		/// <summary>
		/// Returns true when the search has ended, and HandleSearch turns that into the
		/// end-of-search text; a false result sets the highlight for the text. Empty text counts as
		/// ended, and a missing ReportAgent returns false.
		/// </summary>
		public bool SearchText( string searchText , SearchDirection direction, bool isNewSearch)
		{
			// If nothing is entered then donot search for this
			if(searchText.Length == 0)
				return true;

			if (this.ReportAgent == null)
				return false;

			int currentPageNumber = this.ReportAgent.PageRequestContext.PageNumber;
			int pageNumberToBeginSearch;

			if(isNewSearch)
			{
				// a new search begins on the current page;
				// remember where it started for the wrapped search
				pageNumberToBeginSearch = currentPageNumber;
				m_initialSearchPageNumber = pageNumberToBeginSearch;
				m_searchHasWrapped = false;
			}
			else
			{
				// A continued search starts on the page after the current one instead of the
				// current page itself.
				pageNumberToBeginSearch = currentPageNumber + 1; // need to add one to currentPage to continue searching for the text
			}

			// The event args carry the text and the start page; FindText below reads its arguments
			// back from e, not from the locals.
			SearchEventArgs e = new SearchEventArgs(searchText,pageNumberToBeginSearch);
			FireSearchEvent( e );

			bool bRetVal = false;
			// search for text in page
			if(!e.Handled)
			{
				// Trace: a new search starts on page 3. If FindText returns true and no wrap has
				// happened yet, the wrap flag is set and the search runs again from page 1. If
				// that call returns false while the agent's page is 3 or later, the result becomes
				// true and the page goes back to the one the call started on.
				bRetVal = this.ReportAgent.FindText(e.PageNumberToBeginSearch , e.TextToSearch , e.Direction );

				// wrap around and search again from the first page
				if(bRetVal && !m_searchHasWrapped)
				{
					m_searchHasWrapped = true;
					bRetVal = this.ReportAgent.FindText(1 , e.TextToSearch , e.Direction );
				}

				// the wrapped search has passed the page where the search started
				if(!bRetVal && m_searchHasWrapped && this.ReportAgent.PageRequestContext.PageNumber >= m_initialSearchPageNumber)   
				{
					bRetVal = true;
					this.ReportAgent.PageRequestContext.PageNumber = currentPageNumber;
				}

				if(!bRetVal)
				{
					// The highlight marks every occurrence and is copied to the album as well as
					// the agent.
					HighlightContent content = new HighlightContent();
					content.Value = searchText;
					content.FirstOccurrenceOnly = false;
                    this.ReportAgent.Highlight = content;
                    this.ViewerContainer.ReportAlbum.Highlight = this.ReportAgent.Highlight;
				}
			} // if(!e.Handled)

			return bRetVal;
		}

		/// <summary>
		/// The internal refresh runs only when no public Refresh handler sets Handled.
		/// </summary>
		internal virtual void RefreshReport()
		{
			ViewerEventArgs e = new ViewerEventArgs();

			FireRefreshEvent(e);
			if (!e.Handled)
				FireRefreshEventInternal(e);
		}

        /*
         * Handles postback events from the toolbar
        */
		public override void HandleEvents(JsonObject evtArgs)
		{
            // "tb" is optional, so an event without it gives null, and null matches no case below.
            String cmd = evtArgs.GetStringOptional("tb");
            // This applies only to AJAX requests: after a zoom or a search, the group tree is
            // marked as not needing to be rendered again.
            if (ViewerContainer.isAjaxRequest())
            {
                // If the last event is one of these, the tree does not need to be rendered again.
                if (cmd!=null 
                    && (cmd.Equals(CMD_ZOOM) || cmd.Equals(CMD_SEARCH)))
                    this.ViewerContainer.LeftPanel.ToolPanel.GroupTree.NeedsRendering = false;
            }

            switch (cmd)
            {
                case CMD_SELECT_HISTORY:
                    {
                        // With no position, nothing is navigated; otherwise the parsed position
                        // goes to the NavigateHistory handlers.
                        String histNum = evtArgs.GetString("histPos");
                        if (histNum == null)
                            return;
                        NavigateHistoryEventArgs e = new NavigateHistoryEventArgs(int.Parse(histNum));
                        this.FireNavigateHistoryEvent(e);
                        break;
                    }
                case CMD_REFRESH:
                    RefreshReport();
                    break;
                case CMD_ZOOM:
                    {
                        String rawZoomVal = evtArgs.GetString("value");
                        int zoomFactor;
                        // Zoom is applied only for a plain digit string that fits in an int;
                        // anything else returns without zooming.
                        if (rawZoomVal == null
                            || !isNumericValue(rawZoomVal) || !int.TryParse(rawZoomVal, out zoomFactor))
                            return;
                        ZoomPage(zoomFactor);
                        break;
                    }
                case CMD_DRILLUP:
                    FireDrillUpEventInternal(new DrillEventArgs());
                    break;
                case CMD_CREXPORT:
                    {
                        // export to selected format
                        String format = evtArgs.GetStringOptional("text");
                        String range = evtArgs.GetStringOptional("range");
                        String from = evtArgs.GetStringOptional("from");
                        String to = evtArgs.GetStringOptional("to");
                        // The export values arrive as optional strings and may be null; they are
                        // passed on as received, with fixed false and 1 as the last two arguments.
                        this.FireExportEventInternal(new ExportEventArgs(format,
                            range,
                            from,
                            to,
                            false,
                            1));
                        break;
                    }
                case CMD_SEARCH:
                    {
                        String searchTxt = evtArgs.GetStringOptional("text");
                        if (searchTxt == null)
                            return;
                        // The search text arrives URL-encoded and is decoded before the search
                        // runs.
                        searchTxt = HttpUtility.UrlDecode(searchTxt);
                        HandleSearch(searchTxt);
                        break;
                    }
                case CMD_PDFPRINT:
                    {
                        // Print goes through the export path as a PDF export with fixed range
                        // values, the flag set to true, and the current page number.
                        this.FireExportEventInternal(new ExportEventArgs("PDF", "false", "0", "0", true, this.ReportAgent.PageRequestContext.PageNumber));
                        break;
                    }

            }
		}

		/// <summary>
		/// Public Zoom handlers see the current and the requested factor first. The highlight is
		/// copied from the album to the agent, and highlight rendering is switched on whether or
		/// not the event was handled; only the internal zoom is skipped when it was handled.
		/// </summary>
		internal void ZoomPage(int zoomFactor)
		{
			// notify the user that the page is zooming
			ZoomEventArgs e = new ZoomEventArgs(this.ViewerContainer.PageZoomFactor, zoomFactor);
			FireZoomEvent(e);

            this.ReportAgent.Highlight = this.ViewerContainer.ReportAlbum.Highlight;
            this.ViewerContainer.ReportAlbum.RenderHighlight = true;
            
            if (!e.Handled)
				FireZoomEventInternal(e);
		}

        /*
         * Load view state using toolbar
         */
		public override void LoadJsonViewState(JsonViewState jsonViewState)
		{
			// Without a ReportAgent nothing is restored, including the zoom level.
			if (this.ReportAgent == null)
				return;
			String currentViewID = jsonViewState.GetCurrentViewID();
			// A missing saved text becomes empty, which makes the next search count as new.
			_searchText = jsonViewState.GetPrevSearchText(currentViewID);
			if (_searchText == null)
				_searchText = "";
			this.ReportAgent.PageRequestContext.PageNumber = jsonViewState.GetPageNumber(currentViewID);
			// The saved zoom is restored through ZoomInternal only, so public Zoom handlers do not
			// see it; 0 is given as the old factor.
			this.FireZoomEventInternal(new ZoomEventArgs(0, jsonViewState.GetZoomLevel()));
		}

		public override void SaveJsonViewState(JsonViewState jsonViewState)
		{
			String currentViewID = jsonViewState.GetCurrentViewID();
			if (this.ReportAgent != null)
				jsonViewState.SetPageNumber(currentViewID, this.ReportAgent.PageRequestContext.PageNumber);
			jsonViewState.SetZoomLevel(this.ViewerContainer.PageZoomFactor);
			jsonViewState.SetZoomFromUI(false);
			// Search text is saved only when a search ran in this request and the text is not
			// empty; it may be the end-of-search string.
			if (_searching && _searchText.Length > 0)
				jsonViewState.SetPrevSearchText(currentViewID, _searchText);
		}

		public bool IsSearching
		{
			get { return _searching; }
		}

		public string SearchTextValue
		{
			get { return _searchText; }
		}

		private const char LEFT_TO_RIGHT_MARK = '\u200e';
		private const char RIGHT_TO_LEFT_MARK = '\u200f';
        
		private void HandleSearch(string searchText)
		{
			_searching = true;
			// Left-to-right and right-to-left marks are stripped so they are not part of the
			// searched text.
			searchText = searchText.Replace(LEFT_TO_RIGHT_MARK.ToString(), "");
			searchText = searchText.Replace(RIGHT_TO_LEFT_MARK.ToString(), "");
			// if input is empty or search already reached end, exit
			if (searchText.Length == 0 || searchText == ViewerSys.GetString("ID_SearchEnd"))
				return;
			// This starts as true, so an exception in SearchText is logged and treated as the end
			// of the search.
			bool bSearchEnd = true;
			try
			{
				bSearchEnd = this.SearchText(searchText, SearchDirection.Forward);
			}
			catch (Exception e)
			{
				log.Error("Unable to search text", e ); }

			// After an end, the stored text is the end-of-search string; if that string is passed
			// in again, HandleSearch returns at the check above without searching.
			if (bSearchEnd)
				_searchText = ViewerSys.GetString("ID_SearchEnd");
			else
				_searchText = searchText;
		}
    
		#endregion

        #region ComponentBase Overrides
        
        protected override IComponentRenderer GetRenderer()
        {
            return new ToolbarRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new ToolbarDesignTimeRenderer();
        }

	#endregion
}
}
