/*
 * Keeps a list of report views, or tabs, each pairing a label with a serialized request context
 * and the group tree's expanded-path state. It persists that list to and from a JsonViewState,
 * builds the JSON the client uses to draw the album, and routes client events either to view
 * selection or to the owned GroupTree. LoadJsonViewState rebuilds the list and picks the current
 * view, and events may then switch the view or change the agent's request context.
 * SaveJsonViewState first folds the live agent and group tree state back into the list, then
 * writes it out. The two render flags are read while building update JSON, so that parts a
 * callback did not change can be skipped.
 */
namespace AlraLios.Web
{
  using System;
  using System.Collections;
  using System.Web;
  using AlraLios.Shared;
  using AlraLios.Web.Json;
  using System.Web.UI.WebControls;

  internal class ReportAlbum
  {
    /// <summary>
    /// Default width of the tool panel, also exposed through ToolPanelWidth; LoadJsonViewState
    /// overwrites it with the saved width.
    /// </summary>
    public Unit _toolPanelWidth = Unit.Pixel(200);
    private ToolPanelViewType _toolPanelView = ToolPanelViewType.GroupTree;
    /// <summary>
    /// Becomes true only in the DocumentView setter; GetReportPage then sends _documentView instead
    /// of SharedUtils.DocumentViewType.
    /// </summary>
    private bool _documentViewSetByAPI = false;
    private DocumentViewType _documentView = DocumentViewType.PrintLayout;
    private bool _displayDrilldownTab = true;

    private RaltaNixViewer   _viewer;
    private ReportAgent           _reportAgent;
    private bool                  _displayPage;

    /// <summary>
    /// Holds ViewListItem entries; an entry's position is also the view id written by
    /// SaveJsonViewState and sent to the client as viewStateId.
    /// </summary>
    private ArrayList             _viewList;
    /// <summary>
    /// Index into _viewList of the view whose page and tool panel are rendered; starts at 0.
    /// </summary>
    private int                   _currentViewIndex;
    /// <summary>
    /// View ids read from saved state. HandleSelectView maps a client view id to a _viewList index
    /// by its position here, which matches because the ids are saved as "0", "1", ... in list
    /// order.
    /// </summary>
    private string[]              _reportAlbumOrder = new string[0];
    private string                _reportPageViewDivID;
    private GroupTree             _groupTree;
    private ParamPanel            _paramPanel;

    // the following deals with HTML decomposition issue.
    // we use the following vars to mark if we need to generate HTML for tool panel or/
    // report page. During change page (by clicking on next page arrow, click change view,
    // page number dropdown state change), we don't need to generate the tool panel
    // (assume state didn't change. for example, group tree selection didn't change).
    private bool _renderToolPanel = true;

    // we use this to tell if the RaltaNixViewer needs to re-generate the
    // ReportPage HTML during CallBack. If nothing on ReportPage is changed (say
    // when user just click on the collapse/expand group tree node, the ReportPage
    // doesn't need to be changed). So we won't re-generate the Report Page.
    private bool _renderReportPage = true; 

    /// <summary>
    /// The group tree gets the same viewer and agent; later agent changes reach it through the
    /// ReportAgent setter.
    /// </summary>
    public ReportAlbum(RaltaNixViewer viewer, ReportAgent reportAgent)
    {      
      _viewer = viewer;
      _reportAgent = reportAgent;
      _viewList = new ArrayList();

      _groupTree = new GroupTree(viewer, _reportAgent);
      _paramPanel = new ParamPanel();
    }

    /// <summary>
    /// Scales the content size by the zoom percentage and rounds half up, e.g. width 601 at zoom
    /// 150 gives 601*150/100+0.5 = 902.0, so 902. Both outputs stay 0 when the viewer or agent is
    /// null.
    /// </summary>
    static public void GetReportPageWidthHeight(RaltaNixViewer _viewer, ReportAgent _reportAgent, out int width, out int height)
    {
      width = height = 0;
      if ((_viewer == null) || (_reportAgent == null)) return;

      width  = (int)(_reportAgent.ReportContentWidth.Value * _viewer.PageZoomFactor / 100.0 + 0.5);
      height = (int)(_reportAgent.ReportContentHeight.Value * _viewer.PageZoomFactor / 100.0 + 0.5);

    }

    /// <summary>
    /// Margins come from the agent in twips, are scaled by the zoom percentage, then turned into
    /// pixels at the viewer's rendering DPI. All four stay 0 when the viewer or agent is null.
    /// </summary>
    static public void GetReportPageMargin(RaltaNixViewer _viewer, ReportAgent _reportAgent, out int leftMargin, out int topMargin, out int rightMargin, out int bottomMargin)
    {

      bottomMargin = rightMargin = topMargin = leftMargin = 0;
      if ((_viewer == null) || (_reportAgent == null)) return;

      PageMargins actualMargins = _reportAgent.GetPageMargins();
      leftMargin = ViewerGlobal.TwipsToPixels(actualMargins.leftMargin * _viewer.PageZoomFactor / 100f, _viewer.RenderingDPI);
      topMargin = ViewerGlobal.TwipsToPixels(actualMargins.topMargin * _viewer.PageZoomFactor / 100f, _viewer.RenderingDPI);
      rightMargin = ViewerGlobal.TwipsToPixels(actualMargins.rightMargin * _viewer.PageZoomFactor / 100f, _viewer.RenderingDPI);
      bottomMargin = ViewerGlobal.TwipsToPixels(actualMargins.bottomMargin * _viewer.PageZoomFactor / 100f, _viewer.RenderingDPI);
    }

    public bool DisplayPage
    {
      get{ return _displayPage; }
      set{ _displayPage = value; }
    }

    public string GroupTreeImagesFolderUrl
    {
      get{ return _groupTree.ImagesFolderUrl; }
      set{ _groupTree.ImagesFolderUrl = value ; }
    }
    internal bool RenderToolPanel_OnCallBack
    {
      get { return this._renderToolPanel; }
      set { this._renderToolPanel = value; }
    }


    internal bool RenderReportPage_OnCallBack
    {
      get { return this._renderReportPage; }
      set { this._renderReportPage = value; }
    }

    public ToolPanelViewType ToolPanelView
    {
      get { return this._toolPanelView; }
      set { this._toolPanelView = value; }
    }

    /// <summary>
    /// Setting a view here also marks it as chosen by the API, and that choice stays in effect for
    /// this instance.
    /// </summary>
    public DocumentViewType DocumentView
    {
      get { return this._documentView; }
      set {
            this._documentView = value;
            this._documentViewSetByAPI = true;
          }
    }

    /// <summary>
    /// The setter passes the new agent to the group tree and parameter panel so all three work
    /// against the same report.
    /// </summary>
    public ReportAgent ReportAgent
    {
      get{ return _reportAgent; }
      set
      {
        _reportAgent = value;
        _groupTree.ReportAgent = value;
        _paramPanel.ReportAgent = value;
      }
    }

    public bool DisplayDrilldownTab
    {
      get { return this._displayDrilldownTab; }
      set { this._displayDrilldownTab = value; }

    }

    public GroupTree GroupTree
    { 
      get{ return _groupTree; }
    }

    public ParamPanel ParamPanel
    {
      get { return _paramPanel; }
    }

    public string ReportPageViewDivID
    {
      get{ return _reportPageViewDivID; }
      set{ _reportPageViewDivID = value; }
    }

    /// <summary>
    /// One saved view. Context is the string from RequestContextToString and is turned back into a
    /// request context by RestoreRequestContextFromString.
    /// </summary>
    private class ViewListItem
    {
      public string           Context;
      public string           Label;
      public string           LastExpandedPath;
      public Hashtable        CurrentExpandedPaths;

      public ViewListItem(string label, string context, string lastExpandedPath, Hashtable currentExpandedPaths)
      { 
        Label = label;
        Context = context;
        LastExpandedPath = lastExpandedPath;
        CurrentExpandedPaths = currentExpandedPaths;
      }
    }

    #region state save/restore

    /// <summary>
    /// Items are appended, so their indices match the album order only when the list starts empty,
    /// as after construction or ClearViewList.
    /// </summary>
    internal void LoadJsonViewState(JsonViewState jsonViewState)
    {
      try
      {
        // If the saved id does not parse, the current index keeps its earlier value.
        _currentViewIndex = Int32.Parse( jsonViewState.GetCurrentViewID() );
      }
      catch(Exception) // we'll just set to current page.
      {
      }

      _reportAlbumOrder = jsonViewState.GetReportAlbumOrder();

      _toolPanelWidth = jsonViewState.GetToolPanelWidth();
      this.ToolPanelView = jsonViewState.GetToolPanelView();

      for(int i=0; i<_reportAlbumOrder.Length; i++)
      {
        string viewID = _reportAlbumOrder[i];
        string label = jsonViewState.GetReportViewLabel(viewID);
        string lastExpandedPath = jsonViewState.GetGroupTreeLastExpandedPath(viewID);
        Hashtable currExpandedPath = jsonViewState.GetGroupTreeCurrentExpandedPaths(viewID);
        string requestContext = jsonViewState.GetViewContext(viewID);

        int idx = _viewList.Add(new ViewListItem(label,
                                                 requestContext,
                                                 lastExpandedPath,
                                                 currExpandedPath));

        // Only the saved current view seeds the group tree. The CurrentExpandedPaths setter stores
        // a shallow Clone, so later top-level keys added by the tree do not reach this item, while
        // the nested tables stay shared.
        if( jsonViewState.GetCurrentViewID() == viewID )
        {
          _currentViewIndex = idx;
          _groupTree.LastExpandedPath = lastExpandedPath;
          _groupTree.CurrentExpandedPaths = currExpandedPath;
        }
      }
    }

    internal void SaveJsonViewState(JsonViewState jsonViewState)
    {
      // Folding the current view in first makes sure the live group tree state and context are
      // written, and gives the index to save as current.
      _currentViewIndex = UpdateCurrentViewToViewList();
      jsonViewState.SetCurrentViewID(_currentViewIndex.ToString());
      jsonViewState.SetToolPanelWidth(_toolPanelWidth);
      jsonViewState.SetToolPanelView(this.ToolPanelView);
      for(int i=0; i<_viewList.Count; i++)
      {
        ViewListItem item = _viewList[i] as ViewListItem;
        // Only non-ViewListItem entries give null through the as cast; they are skipped.
        if( item == null )
          continue;

        string k = i.ToString();
        jsonViewState.SetReportViewLabel(k, item.Label);
        jsonViewState.SetGroupTreeLastExpandedPath(k, item.LastExpandedPath);
        jsonViewState.SetGroupTreeCurrentExpandedPaths(k, item.CurrentExpandedPaths);
        jsonViewState.SetViewContext(k, item.Context);
      }

      // The order is rebuilt as "0".."n-1", matching the keys written above.
      string[] reportAlbumOrder = new string[_viewList.Count];
      for(int i=0; i<reportAlbumOrder.Length;i++)
        reportAlbumOrder[i] = i.ToString();
      jsonViewState.SetReportAlbumOrder(reportAlbumOrder);
    }

    /// <summary>
    /// Every view gets a node, so the client's list of tabs stays in sync, but only the current
    /// view carries page and tool panel content.
    /// </summary>
    public JsonObject GetJsonObject(bool isUpdate)
    {
      JsonObject jsonObject = new JsonObject();
      jsonObject.Set("cons", "bratevia.crv.newReportAlbum");

      JsonObject args = new JsonObject();
      args.Set("initTabIdx", _currentViewIndex);
      // The drilldown tab is shown only when a page is displayed and the tab is enabled.
      args.Set("displayDrilldownTab", DisplayPage && DisplayDrilldownTab);

      jsonObject.Set("args", args);

      // report views
      for(int i=0; i<_viewList.Count; i++)
        jsonObject.Append("children", GetReportView(i, isUpdate));

      return jsonObject;
    }

    private JsonObject GetReportView(int index, bool isUpdate)
    {
      ViewListItem item = (ViewListItem)_viewList[index];

      JsonObject jsonObject = new JsonObject();
      jsonObject.Set("cons", "bratevia.crv.newReportView");

      JsonObject args = new JsonObject();
      args.Set("viewStateId", index.ToString()); // we use index as id.
      args.Set("label", item.Label);
      // The first entry in the list is flagged as the main report.
      args.Set("isMainReport", (index == 0));

      jsonObject.Set("args", args);

      // JSON is always created to keep the viewstate sync.
      // but we only need to output the current view contents
      // otherwise we'll do too much.
      if( _currentViewIndex == index )
      {
        JsonArray children = new JsonArray();
        // On a full render both parts are emitted. On an update a part is emitted only while its
        // flag is still true, and the page also needs DisplayPage.
        if( ((!isUpdate) || (isUpdate && RenderReportPage_OnCallBack)) && DisplayPage )
        {
          children.Add(GetReportPage());
        }
        if( (!isUpdate) || (isUpdate && RenderToolPanel_OnCallBack) )
        {
          children.Add(GetToolPanel(isUpdate));
        }

        jsonObject.Set("children", children);
      }

      return jsonObject;
    }

    private JsonObject GetReportPage()
    {
      JsonObject jsonObject = new JsonObject();
      jsonObject.Set("cons", "bratevia.crv.newReportPage");

      JsonObject args = new JsonObject();
      int contentWidth;
      int contentHeight;
      GetReportPageWidthHeight(_viewer, _reportAgent, out contentWidth, out contentHeight);

      int leftMargin;
      int topMargin;
      int rightMargin;
      int bottomMargin;
      GetReportPageMargin(_viewer, _reportAgent, out leftMargin, out topMargin, out rightMargin, out bottomMargin);

      args.Set("width", contentWidth);
      args.Set("height", contentHeight);
      args.Set("leftMargin", leftMargin);
      args.Set("topMargin", topMargin);
      args.Set("rightMargin", rightMargin);
      args.Set("bottomMargin", bottomMargin);
      args.Set("contentId", _reportPageViewDivID);
      // "G" formats the enum as its name.
      args.Set("documentView", (_documentViewSetByAPI?_documentView:SharedUtils.DocumentViewType).ToString("G"));
      // The page body is the HTML produced by the viewer's page viewer.
      args.Set("content", _viewer.PageViewer.GetHTML());

      jsonObject.Set("args", args);

      return jsonObject;
    }

    /// <summary>
    /// Builds the tool panel node, with the group tree and parameter panel as its children.
    /// </summary>
    private JsonObject GetToolPanel(bool isUpdate)
    {
      JsonObject jsonObject = new JsonObject();
      jsonObject.Set("cons", "bratevia.crv.newToolPanel");

      JsonObject args = new JsonObject();
      args.Set("display", true); // for now we always display it.

      ToolPanelViewType viewType = this.ToolPanelView;
      // Asking for the group tree while the agent hides it downgrades the initial view to None, so
      // the client does not open an empty panel.
      if(viewType==ToolPanelViewType.GroupTree && !this.ReportAgent.ShowGroupTree)
      {
        viewType = ToolPanelViewType.None;
      }

      args.Set("initialViewType", viewType.ToString());
      args.Set("width", _toolPanelWidth.ToString());

      jsonObject.Set("args", args);

      JsonArray children = new JsonArray();

      // group tree
      if(this.ReportAgent.ShowGroupTree)
      {
        // GroupTree.GetJsonObject returns null when the agent has no totaller tree, so no child is
        // added then.
        JsonObject groupTree = _groupTree.GetJsonObject(isUpdate);
        if( groupTree != null )
        {
          children.Add(groupTree);
        }
      }

      JsonObject parameterPanel = _paramPanel.GetJsonObject();
      if( parameterPanel != null)
      {
        children.Add(parameterPanel);
      }

      jsonObject.Set("children", children);

      return jsonObject;
    }

    /// <summary>
    /// Update the current view info (label, let time expanded path, current expanded paths
    /// to the view list. 
    /// 
    /// Also find if current view is already in view-list, if it is, update it with the new info.
    /// 
    /// </summary>
    /// <returns>index to the view list (current view)</returns>
    private int UpdateCurrentViewToViewList()
    {
      // The label is the key AddDistinctViewToViewList matches on, so views with equal labels
      // share one entry.
      string label = GetViewLabel(_reportAgent.PageRequestContext);
      string contextString = _reportAgent.RequestContextToString();
      return AddDistinctViewToViewList(label,
                                       contextString,
                                       _groupTree.LastExpandedPath,
                                       _groupTree.CurrentExpandedPaths,
                                       _reportAgent.PageRequestContext);
    }

    /// <summary>
    /// Builds a tab label. A null context gives null, and a context with neither a group nor a
    /// subreport gives the localized main report text. A subreport with non-empty TabText uses that
    /// text as it stands. Otherwise the subreport name and the node name are joined by a dot, e.g.
    /// subreport "Orders" drilled to group "Canada" gives "Orders.Canada". With only a group
    /// context the label is just the node name.
    /// </summary>
    private string GetViewLabel(PageRequestContext reqContext)
    {
      if(reqContext == null) return null;
      else if (reqContext.ViewContext == null && reqContext.SubreportContext == null)       // main report
      {
        return ViewerSys.GetString("ID_MainReport");
      }
      else
      {
        string rawLabel = null;
        if( reqContext.SubreportContext != null &&
          reqContext.SubreportContext.TabText != null &&
          reqContext.SubreportContext.TabText.Length > 0 )
        {
          return reqContext.SubreportContext.TabText;
        }

        // subreport context
        if(reqContext.SubreportContext != null)
        {
          rawLabel = reqContext.SubreportContext.SubreportName;
        }

        // totaller node ID context
        if(reqContext.ViewContext != null)
        {
          if( rawLabel != null )
            rawLabel = rawLabel + "." + GetNodeIDName(reqContext.ViewContext);
          else
            rawLabel = GetNodeIDName(reqContext.ViewContext);
        }

        return rawLabel;
      }
    }

    /// <summary>
    /// Prefers GroupName, then GroupNamePath, then the numeric group path turned into a string;
    /// returns null when none is set or id is null.
    /// </summary>
    private string GetNodeIDName(TotallerNodeID id)
    {
      string groupName = null;
      if( id != null )
      {
        if( id.GroupName != null && id.GroupName.Length > 0 )
          groupName = id.GroupName;
        else if (id.GroupNamePath != null &&  id.GroupNamePath.Length > 0)
          groupName = id.GroupNamePath;
        else if (id.GroupPath!=null)
          groupName = ViewerGlobal.ConvertGroupPathToString(id.GroupPath);
      }

      return groupName;
    }

    /// <summary>
    /// If the given view is alreay in the list of view, update the existing entry.
    /// If the view is not yet in the list of view, add it at the end of list; return the index to the
    /// updated/added view
    /// </summary>
    private int AddDistinctViewToViewList(string label, string contextString, string lastExpandedPath, Hashtable currentExpandedPaths, PageRequestContext reqContext)
    {
      ViewListItem viewToAdd = null;
      int existingItemIdx = -1;

      for(int i=0; i<_viewList.Count; i++)
      {
        ViewListItem item = (ViewListItem)_viewList[i];

        if(item.Label == label)
        {
          existingItemIdx = i;
          viewToAdd = item;
          break;
        }
      }

      if( existingItemIdx<0 )
      {
        ViewListItem item = new ViewListItem(label,
                                             contextString,
                                             lastExpandedPath,
                                             currentExpandedPaths);
        return _viewList.Add(item);        
      }
      else
      {
        // An existing entry is updated in place, which keeps its position and therefore its view
        // id.
        viewToAdd.Context = contextString;
        viewToAdd.LastExpandedPath = lastExpandedPath;
        viewToAdd.CurrentExpandedPaths = currentExpandedPaths;

        return existingItemIdx;
      }
    }

    /// <summary>
    /// Find the view state item that match reqContext; the match happens on the request context.
    /// </summary>
    /// <param name="reqContext">The PageRequestContext to match</param>
    /// <returns>The index of the first item that match, -1 otherwise</returns>
    private int FindViewListItemByContext( PageRequestContext reqContext )
    {    
      for(int i=0; i<_viewList.Count; i++)
      {
        ViewListItem item = (ViewListItem)_viewList[i];

        PageRequestContext itemContext = new PageRequestContext();
        _reportAgent.RestoreRequestContextFromString( itemContext, item.Context );

        bool sameGroup = false;
        // An item without group info matches a request without group info, or one at group level
        // 0, e.g. a main report context.
        if( itemContext.ViewContext == null )
        {
          // matching things w/o group info, they are the same if 
          // (1) req context has no group info
          // (2) req context has group info, and the group level is 0 (main report)
          if( reqContext.ViewContext == null || reqContext.ViewContext.GroupLevel == 0)
            sameGroup = true;
        }
        else
        {
          //matching things w/ group infos
          if( reqContext.ViewContext != null)
            sameGroup = (reqContext.ViewContext.matchID(itemContext.ViewContext)); // if yes match
        }

        // Subreport contexts match only when both are null or MatchSubreport says they are the
        // same.
        bool sameSubreport = false;
        // matching things w/o subreport info, they are the same only if both req context has no
        // subreport info.
        if(itemContext.SubreportContext == null && reqContext.SubreportContext == null)
          sameSubreport = true;
        else if (itemContext.SubreportContext != null && reqContext.SubreportContext != null)
          sameSubreport = itemContext.SubreportContext.MatchSubreport(reqContext.SubreportContext);

        // The first item matching on both group and subreport wins.
        if( sameGroup && sameSubreport )
          return i;
      }

      return -1;
    }
    #endregion state save/restore

    #region event handling
    /// <summary>
    /// A selectView event takes precedence. Any other event goes to the group tree, whose callback
    /// handler also clears render flags for grow and group navigation events.
    /// </summary>
    public void HandleCallBackEvents(JsonObject jsonEventArgs)
    {
      if( ! jsonEventArgs.IsNull("selectView") )
      {
        HandleSelectView(jsonEventArgs);
      }
      else
      {
        _groupTree.HandleCallBackEvents(jsonEventArgs);
      }
    }

    public void HandlePostBackEvents(JsonObject jsonEventArgs)
    {
      if( ! jsonEventArgs.IsNull("selectView") )
      {
        HandleSelectView(jsonEventArgs);
      }
      else
      {
        _groupTree.HandlePostBackEvents(jsonEventArgs);
      }
    }

    private void HandleSelectView(JsonObject jsonEventArgs)
    {
      string viewId = jsonEventArgs.GetStringOptional("selectView");
      // An id not found in the loaded album order gives -1 and the event is ignored.
      int viewIndex = Array.IndexOf<string>(_reportAlbumOrder, viewId);
      if( viewIndex < 0 )
        return;

      // The agent switches to the stored context of the chosen view before that view becomes
      // current.
      _reportAgent.RestoreRequestContextFromString( ((ViewListItem)_viewList[viewIndex]).Context );
      _currentViewIndex = viewIndex;   
    }

    #endregion event handling

    #region methods to be called by RaltaNixViewer

    /// <summary>
    /// Only the view list is emptied; the current index and album order keep their values until the
    /// next load or save.
    /// </summary>
    public void ClearViewList()
    {
      _viewList.Clear();
    }

    public void ClearGroupTreePaths()
    {
      if( _groupTree != null )
      {
        // Leaves the group tree with an empty last expanded path and no expanded nodes.
        _groupTree.ResetDisplayPaths();
      }
    }

    /// <summary>
    /// Makes the matching stored view current and restores its context into the agent; when no item
    /// matches, nothing changes.
    /// </summary>
    public void SwitchView(PageRequestContext reqContext)
    {
      int viewIdx = FindViewListItemByContext(reqContext);

      if( viewIdx>=0 )
      {
        _currentViewIndex = viewIdx;
        _reportAgent.RestoreRequestContextFromString( ((ViewListItem)_viewList[viewIdx]).Context );
      }
    }

    public Unit ToolPanelWidth
    {
      get { return this._toolPanelWidth; }
      set { this._toolPanelWidth = value; }
    }

    #endregion 
  }
}
