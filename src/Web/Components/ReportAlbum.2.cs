/*
 * Keeps an ordered list of report views (tabs) for one viewer: the main report plus each drilled
 * group or subreport view. It keeps the report agent's PageRequestContext in step with the
 * selected view. Each drill handler first raises onDrill or onSubreportDrill. If no subscriber
 * sets Handled, it snapshots the agent into the current view, changes the agent's context, then
 * snapshots again so the new context becomes a view and is selected. Views are matched by label,
 * and selecting one loads its stored JSON context back into the agent. The agent's reset events
 * clear the list and then rebuild the main view.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Drawing;
using log4net;
using AlraLios.Shared;
using AlraLios.Shared.ViewerSupport;
using AlraLios.Shared.Json;
using AlraLios.Shared.DocumentAPI;
using AlraLios.ReportAppServer;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
  internal class ReportAlbum : ViewerComponentBase
  {
    public static readonly int REPORT_ALBUM_TABBAR_HEIGHT               = 23;

    private static readonly ILog log = LogManager.GetLogger(typeof(ReportAlbum));
    /// <summary>
    /// JSON keys inside each view's Context string; SerializeViewState writes them and
    /// UpdateRequestContext reads them, so renaming one stops stored contexts from being read back.
    /// </summary>
    private static readonly String LAST_PAGE_NUMBER                     = "lpn";
    private static readonly String IS_LAST_PAGE_NUMBER_KNOWN            = "islpnn";
    private static readonly String PAGE_REQUEST_CONTEXT                 = "prc";

    /// <summary>
    /// Holds ReportView objects whose ViewID equals their list index, as set by AddReportView;
    /// entries are only ever appended or cleared all at once.
    /// </summary>
    private ArrayList _viewList;
    /// <summary>
    /// -1 means no view is selected, and ActiveView then returns null.
    /// </summary>
    private int _currentViewIndex                                       = -1;
    private bool _displayDrilldownTab                                   = true;
    /// <summary>
    /// View IDs in saved order, filled by LoadJsonViewState.
    /// </summary>
    private String [] _reportAlbumOrder                                 = new String [0];

    /// <summary>
    /// A subscriber that sets Handled on the event args takes over the drill: the album then
    /// changes neither the agent's context nor its views.
    /// </summary>
    internal event DrillEventHandler onDrill;
    internal event DrillSubreportEventHandler onSubreportDrill;

    public ReportAlbum(ViewerContainer viewerContainer)
      : base(viewerContainer)
    {
      _viewList = new ArrayList();
      // A reset of the agent's request context empties the album; the after-reset handler then
      // re-creates and selects the main report view.
      viewerContainer.ReportAgentBase.ResetRequestContextEventHandler += new ResetRequestContextEventHandler(OnResetRequestContext);
      viewerContainer.ReportAgentBase.AfterResetRequestContextEventHandler += new AfterResetRequestContextEventHandler(AfterResetRequestContext);
    }

    /// <summary>
    /// Acts only on an empty list: it adds the main report view with a null context and selects it.
    /// A null context leaves the agent untouched during selection.
    /// </summary>
    public void PrepareAlbum()
    {
      if (_viewList.Count == 0)
      {
        // Set before the ViewerSys.GetString lookup, as GetViewLabel also does.
        AlraLios.Shared.SharedUtils.CurrentControl = ViewerContainer.ViewerControl;
        CurrentViewIndex = AddDistinctViewToViewList(ViewerSys.GetString("ID_MainReport"), null, new Hashtable());
      }
    }

    private void OnResetRequestContext(Object src, ViewerEventArgs args)
    {
      ResetAlbum();
    }

    private void AfterResetRequestContext(Object src, ViewerEventArgs args)
    {
      PrepareAlbum();
    }

    /// <summary>
    /// Ensures the main view exists first, so index 0 is filled when this returns.
    /// </summary>
    public ReportView GetMainReportView()
    {
      PrepareAlbum();
      return ReportViews[0] as ReportView;
    }

    /// <summary>
    /// Gets and sets the index of the current view being displayed to the user
    /// </summary>
    public int CurrentViewIndex
    {
      get { return _currentViewIndex; }
      // Order matters: the old view is deselected before the index changes. The new view's stored
      // context is then pushed into the agent before the toolbar reads the agent's ViewContext. An
      // out-of-range value is stored, but nothing else changes.
      set
      {
        if (_currentViewIndex >= 0 && _currentViewIndex < _viewList.Count && _viewList[_currentViewIndex] != null)
        {
          ReportView view = _viewList[_currentViewIndex] as ReportView;
          view.IsSelected = false;
        }
        _currentViewIndex = value;
        if (_currentViewIndex >= 0 && _currentViewIndex < _viewList.Count && _viewList[_currentViewIndex] != null)
        {
          ReportView view = _viewList[_currentViewIndex] as ReportView;
          view.IsSelected = true;
          if (view.Context != null)
          {
            JsonObject viewContext = new JsonObject(view.Context);
            UpdateRequestContext(viewContext);
          }
          if (ViewerContainer.LeftPanel != null)
            ViewerContainer.LeftPanel.UpdateGroupTreeCurrentExpandedPaths(view.CurrentExpandedPaths);
          if (ViewerContainer.Toolbar != null)
          {
            // Read after UpdateRequestContext, so it reflects the selected view's stored context
            // whenever that view has one.
            TotallerNodeID viewContext = ReportAgent.PageRequestContext.ViewContext;
            // Drill-up is enabled only for a non-main view whose drill node is below the top group
            // level (GroupLevel > 0).
            ViewerContainer.Toolbar.IsDrillUpButtonDisabled = view.isMainReport() == false &&  viewContext != null && viewContext.GroupLevel > 0 ? false : true;
            ViewerContainer.Toolbar.IsRefreshButtonDisabled = ViewerContainer.IsReportSourceChangedByNavigation || !view.isMainReport();
          }
        }
      }
    }

    /// <summary>
    /// Records the agent's current page, context and expanded paths into the view being left, so
    /// returning to it restores them.
    /// </summary>
    private void BeforeDrillEvent()
    {
      UpdateCurrentViewToViewList();
    }

    /// <summary>
    /// Adds or updates the view for the context the drill just set, and selects it.
    /// </summary>
    private void AfterDrillEvent()
    {
      UpdateCurrentViewToViewList();
    }

    /// <summary>
    /// Gets the array list of available report views
    /// </summary>
    public ArrayList ReportViews
    {
      get { return _viewList; }
    }

    /// <summary>
    /// Gets and sets whether the tabs showing available views are displayed
    /// </summary>
    public bool DisplayDrilldownTab
    {
      get { return _displayDrilldownTab; }
      set { _displayDrilldownTab = value; }
    }

    /// <summary>
    /// Re-adds the saved views in their saved order. If the list already holds a view with the same
    /// label, that view is updated in place rather than appended, so indexes can differ from the
    /// saved IDs.
    /// </summary>
    public override void LoadJsonViewState(JsonViewState jsonViewState)
    {
      _reportAlbumOrder = jsonViewState.GetReportAlbumOrder();
      for (int i = 0; i < _reportAlbumOrder.Length; i++)
      {
        String viewID = _reportAlbumOrder[i];
        String viewLabel = jsonViewState.GetReportViewLabel(viewID);
        Hashtable currentExpandedPaths = jsonViewState.GetGroupTreeCurrentExpandedPaths(viewID);
        String viewContext = jsonViewState.GetViewContext(viewID);
        int index = AddDistinctViewToViewList(viewLabel,viewContext,currentExpandedPaths);
        if (jsonViewState.GetCurrentViewID() == viewID)
        {
          CurrentViewIndex = index;
        }
      }
    }

    /// <summary>
    /// ArrayList.Add returns the new position, which becomes the ViewID; the first view added
    /// therefore gets ID 0, which ReportView.isMainReport treats as the main report.
    /// </summary>
    private int AddReportView(ReportView view)
    {
      int index = _viewList.Add(view);
      view.ViewID = index;
      return index;
    }
  
    /// <summary>
    /// Snapshots the agent into the current view first, so the saved state includes the latest page
    /// and expanded paths.
    /// </summary>
    public override void SaveJsonViewState(JsonViewState jsonViewState)
    {
      UpdateCurrentViewToViewList();
      jsonViewState.SetCurrentViewID(CurrentViewIndex.ToString());

      for (int i = 0; i < _viewList.Count;i++)
      {
        ReportView reportView = _viewList[i] as ReportView;
        if (reportView == null)
          continue;
        String viewID = reportView.ViewID.ToString();
        jsonViewState.SetReportViewLabel(viewID, reportView.Label);
        jsonViewState.SetGroupTreeCurrentExpandedPaths(viewID, reportView.CurrentExpandedPaths);
        jsonViewState.SetViewContext(viewID, reportView.Context);
      }
      // The order is simply the list indexes as strings, e.g. three views give "0", "1", "2",
      // matching the ViewIDs written above.
      String[] keyList = new String[_viewList.Count];
      for (int i = 0; i < keyList.Length; i++)
        keyList[i] = i.ToString();
      jsonViewState.SetReportAlbumOrder(keyList);
    }

    /// <summary>
    /// Gets the current report view
    /// </summary>
    public ReportView ActiveView
    {
      get
      {
        if (CurrentViewIndex >= 0 && CurrentViewIndex < _viewList.Count)
          return _viewList[CurrentViewIndex] as ReportView;
        else
          return null;
      }
    }

    /// <summary>
    /// Builds a label and a serialized context from the agent. The last page number is -1 when it
    /// is unknown. Expanded paths come from the group tree, or an empty table when there is no left
    /// panel. The view with that label is then added or updated and selected, and selecting it
    /// pushes the just-serialized context back into the agent.
    /// </summary>
    private void UpdateCurrentViewToViewList()
    {
      String viewLabel = GetViewLabel(ReportAgent.PageRequestContext);
      int lastPageNumber = -1;
      if (this.ReportAgent.IsLastPageNumberKnown())
        lastPageNumber = ReportAgent.LastPageNumber;
      String context = SerializeViewState(ReportAgent.PageRequestContext, lastPageNumber, this.ReportAgent.IsLastPageNumberKnown());
      Hashtable currentExpandedPaths;
      if (ViewerContainer.LeftPanel != null)
        currentExpandedPaths = ViewerContainer.LeftPanel.GetGroupTreeCurrentExpandedPaths();
      else
        currentExpandedPaths = new Hashtable();
      CurrentViewIndex = AddDistinctViewToViewList(viewLabel, context, currentExpandedPaths);
    }

    /// <summary>
    /// Returns the main report label when there is no drill path and no subreport. It returns the
    /// subreport's TabText when that is non-empty and there is no drill node. Otherwise it joins
    /// the subreport name and group name with a dot, e.g. SubreportName "S" and GroupName "G" give
    /// "S.G". It returns null when neither name is non-empty.
    /// </summary>
    private String GetViewLabel(PageRequestContext reqContext)
    {
      if (reqContext == null)
        return null;

      TotallerNodeID drillNodeID = reqContext.ViewContext;
      SubreportContext subreportcontext = reqContext.SubreportContext;
      // A node whose GroupPath is empty counts as no drill here, unless a subreport context is
      // present.
      if ((drillNodeID == null ||(drillNodeID.GroupPath == null || drillNodeID.GroupPath.Length == 0)) &&
          subreportcontext == null)
      {
        AlraLios.Shared.SharedUtils.CurrentControl = ViewerContainer.ViewerControl;
        return ViewerSys.GetString("ID_MainReport");
      }
      else if (subreportcontext != null && subreportcontext.TabText != null && subreportcontext.TabText.Length > 0
          && drillNodeID == null)
      {
        return subreportcontext.TabText;
      }
      else
      {
        String viewLabel = null;
        String subReportName = null, groupName = null;
        if (subreportcontext != null)
        {
          subReportName = subreportcontext.SubreportName;
        }
        if (drillNodeID != null)
        {
          groupName = this.GetNodeIDName(drillNodeID);
        }
        // subreport
        if (subReportName != null && subReportName.Length > 0)
        {
          viewLabel = subReportName;
          if (groupName != null && groupName.Length > 0)
          {
            viewLabel = viewLabel + "." + groupName;
          }
        }
        else // main report
        {
          if (groupName != null && groupName.Length > 0)
            viewLabel = groupName;
        }
        return viewLabel;
      }
    }

    /// <summary>
    /// Priority is GroupName, then GroupPath converted to a string (even an empty array), then
    /// GroupNamePath. It returns null when the node is null or has none of these.
    /// </summary>
    private String GetNodeIDName(TotallerNodeID id)
    {
      String name = null;
      if (id != null)
      {
        if (id.GroupName != null && id.GroupName.Length > 0)
          name = id.GroupName;
        else if (id.GroupPath != null)
          name = SharedUtils.ConvertIntArrayToString(id.GroupPath);
        else if (id.GroupNamePath != null && id.GroupNamePath.Length > 0)
          name = id.GroupNamePath;
      }
      return name;
    }

    /// <summary>
    /// Linear search by label; == on strings compares by value, and a null label matches a null
    /// label. The first match keeps its label but takes the new context and paths. Without a match,
    /// a new view is appended. The result is the index either way.
    /// </summary>
    private int AddDistinctViewToViewList(string label, string contextString, Hashtable currentExpandedPaths)
    {
      ReportView view = null;
      int index = -1;

      for (int i = 0; i < _viewList.Count; i++)
      {
        ReportView viewContext = (ReportView)_viewList[i];

        if (viewContext.Label == label)
        {
          index = i;
          view = viewContext;
          break;
        }
      }
      
      // add new view if there is no matching context
      if (index < 0)
      {
        int returnIndex = AddReportView(new ReportView(label, contextString, currentExpandedPaths, ViewerContainer));
        return returnIndex;
      }

      view.CurrentExpandedPaths = currentExpandedPaths;
      view.Context = contextString;
      return index;
    }

    /// <summary>
    /// Parses each view's stored Context with PageRequestContext.FromJSON; a view with no context
    /// is compared as an empty PageRequestContext. A view with no drill node matches a request with
    /// none or at GroupLevel 0. Subreport contexts match when both are null or MatchSubreport
    /// agrees. Returns the first match, or -1.
    /// </summary>
    private int FindReportViewByContext(PageRequestContext reqContext)
    {
      if (reqContext != null)
      {
        for (int i = 0; i < _viewList.Count; i++)
        {
          ReportView view = (ReportView)_viewList[i];
          PageRequestContext viewContext = new PageRequestContext();
          if (view.Context != null)
          {
            viewContext = PageRequestContext.FromJSON(new JsonObject(view.Context));
          }
          bool matchViewContext = false;
          if (viewContext.ViewContext == null)
          {
            if (reqContext.ViewContext == null || reqContext.ViewContext.GroupLevel == 0)
              matchViewContext = true;
          }
          else
          {
            if (reqContext.ViewContext != null)
              matchViewContext = reqContext.ViewContext.matchID(viewContext.ViewContext);
          }
          bool matchSubreportContext = false;
          if (viewContext.SubreportContext == null &&
            reqContext.SubreportContext == null)
            matchSubreportContext = true;
          else if (viewContext.SubreportContext != null &&
            reqContext.SubreportContext != null)
            matchSubreportContext = viewContext.SubreportContext.MatchSubreport(reqContext.SubreportContext);

          if (matchViewContext && matchSubreportContext)
            return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// The container's agent cast with as, so it is null when the agent is another type.
    /// </summary>
    private ReportAgent ReportAgent
    {
    get { return this.ViewerContainer.ReportAgentBase as ReportAgent; }
    }

    /// <summary>
    /// Leaves _currentViewIndex as it is; PrepareAlbum, run after the reset, sets it to 0 again.
    /// </summary>
    private void ResetAlbum()
    {
      _viewList.Clear();
    }

    /// <summary>
    /// Does nothing when no stored view matches.
    /// </summary>
    public void SwitchView(PageRequestContext reqContext)
    {
      int index = FindReportViewByContext(reqContext);
      if (index >= 0)
      {
        CurrentViewIndex = index;
      }
    }

    protected override IComponentRenderer GetRenderer()
    {
      return new ReportAlbumRenderer();
    }

    protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
    {
      return new ReportAlbumDesignTimeRenderer();
    }

    /// <summary>
    /// The "subrpt" value is colon-separated. Token 1 is the Base64 UTF-8 subreport name, token 3
    /// the page number, token 4 the position, and token 5 the Base64 UTF-8 tab text.
    /// </summary>
    internal void HandleSubreportDrillDown(Hashtable argumentTable)
    {
      String subreportArgs = (String)argumentTable["subrpt"];

      if (!subreportArgs.Equals(String.Empty))
      {
        String[] tokens = subreportArgs.Split(ViewerGlobal.COLON_SPLIT_CHAR);
        int positionX = 0;
        int positionY = 0;
        // Position is "x-y", optionally followed by '&' and more text; "120-45&z" and "120-45"
        // both give (120, 45), and a token without a dash gives (0, 0).
        int dashIndex = tokens[4].IndexOf('-');
        int ampersandIndex = tokens[4].IndexOf('&');
        if (dashIndex != -1)
        {
          positionX = int.Parse(tokens[4].Substring(0, dashIndex));
          if (ampersandIndex == -1)
            positionY = int.Parse(tokens[4].Substring(dashIndex + 1));
          else
            positionY = int.Parse(tokens[4].Substring(dashIndex + 1, ampersandIndex - dashIndex - 1));
        }

        String tabText = String.Empty;
        if (tokens[5] != null)
          tabText = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(tokens[5]));
        // A single space means no tab text.
        if (tabText != null && tabText.Equals(" "))
          tabText = String.Empty;

        SubreportContext newSubreportContext = new SubreportContext();
        // The new subreport keeps the group the user was drilled into as its containing group.
        newSubreportContext.ContainingGroupInfo = this.ReportAgent.PageRequestContext.ViewContext;
        newSubreportContext.SubreportName = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(tokens[1]));
        newSubreportContext.PageNumber = int.Parse(tokens[3]);
        newSubreportContext.Position = new Point(positionX, positionY);
        newSubreportContext.TabText = tabText;

        DrillSubreportEventArgs e = new DrillSubreportEventArgs(
          this.ReportAgent.PageRequestContext.SubreportContext,
          newSubreportContext);

        // Raised before any state changes; the name, page number and position applied below are
        // taken back from the event args, so a subscriber can alter them.
        FireSubreportDrillEvent(e);

        if (!e.Handled)
        {
          BeforeDrillEvent();

          // The drill node is cleared and the page goes to 1, so the subreport opens at its top.
          // The last page number is reset because it belonged to the previous view.
          this.ReportAgent.PageRequestContext.SubreportContext = newSubreportContext;
          this.ReportAgent.PageRequestContext.SubreportContext.SubreportName = e.NewSubreportName;
          this.ReportAgent.PageRequestContext.SubreportContext.PageNumber = e.NewSubreportPageNumber;
          this.ReportAgent.PageRequestContext.SubreportContext.Position = e.NewSubreportPosition;
          this.ReportAgent.PageRequestContext.ViewContext = null;
          this.ReportAgent.PageRequestContext.PageNumber = 1;
          this.ReportAgent.ResetLastPageNumber();

          if (ViewerContainer.LeftPanel != null)
            ViewerContainer.LeftPanel.ResetGroupTreeDisplayPaths();
          if (ViewerContainer.Statusbar != null)
            ViewerContainer.Statusbar.ResetLastUpdated();
          AfterDrillEvent();
        }
      }
    }

    /// <summary>
    /// Only acts below the top level. The new path keeps the first GroupLevel-1 entries, e.g.
    /// GroupLevel 3 with GroupPath [0,4,1] gives level 2 and path [0,4]. GroupPath must have at
    /// least GroupLevel entries.
    /// </summary>
    internal void HandleDrillUp()
    {
      TotallerNodeID viewContext = this.ReportAgent.PageRequestContext.ViewContext;
      if (viewContext != null && viewContext.GroupLevel > 0)
      {
        short drillUpLevel = (short)(viewContext.GroupLevel - 1);
        int[] drillUpPath = new int[drillUpLevel];
        for (short i = 0; i < drillUpLevel; ++i)
          drillUpPath[i] = viewContext.GroupPath[i];
        TotallerNodeID newDrillContext = new TotallerNodeID();
        newDrillContext.GroupPath = drillUpPath;
        newDrillContext.GroupLevel = drillUpLevel;
        String path = SharedUtils.ConvertIntArrayToString(drillUpPath);
        // Default name built from the path; it is replaced below when a group name path is
        // available.
        newDrillContext.GroupName = String.Format(ViewerSys.GetString("ID_UnknownView"), path);
        if (viewContext.GroupNamePath != null && viewContext.GroupNamePath != string.Empty)
        {
          string groupNamePath = viewContext.GroupNamePath;
          // Splits on a leading slash or a slash right after ']', e.g. "/A[x]/B[y]" gives "",
          // "A[x]", "B[y]". The second-to-last token "A[x]" then yields GroupName "x", and the
          // path is trimmed to "/A[x]".
          string[] groupNamePathTokens = System.Text.RegularExpressions.Regex.Split(
            groupNamePath, @"^/|(?<=\])/");

          if (groupNamePathTokens.Length > 0)
          {
            if (groupNamePathTokens.Length == 1)
              newDrillContext.GroupName = String.Empty;
            else
            {
              string newGroupName = groupNamePathTokens[groupNamePathTokens.Length - 2];
              int begin = newGroupName.IndexOf('[');
              int end = newGroupName.IndexOf(']');
              if (begin != -1 && end != -1)
                newDrillContext.GroupName = newGroupName.Substring(begin + 1, end - begin - 1);
            }
            int lastSlash = groupNamePath.LastIndexOf('/');
            if (lastSlash != -1)
              newDrillContext.GroupNamePath = groupNamePath.Substring(0, lastSlash);
          }
        }
        DrillEventArgs e = new DrillEventArgs(viewContext, newDrillContext);
        FireDrillEvent(e);

        if (!e.Handled)
        {
          BeforeDrillEvent();
          // Changes the agent's existing drill node in place, the same object passed as the old
          // context in the event args.
          this.ReportAgent.PageRequestContext.ViewContext.GroupLevel = e.NewGroupLevel;
          this.ReportAgent.PageRequestContext.ViewContext.GroupName = e.NewGroupName;
          this.ReportAgent.PageRequestContext.ViewContext.GroupPath = SharedUtils.ConvertStringToIntArray(e.NewGroupPath);
          this.ReportAgent.PageRequestContext.ViewContext.GroupNamePath = e.NewGroupNamePath;
          this.ReportAgent.PageRequestContext.PageNumber = 1;
          this.ReportAgent.ResetLastPageNumber();
          // If a stored view matches the new context, selecting it loads that view's stored
          // context into the agent before AfterDrillEvent snapshots it.
          SwitchView(this.ReportAgent.PageRequestContext);
          AfterDrillEvent();
        }
      }
    }

    /// <summary>
    /// Callers check Handled too. Group fields are copied only when NewGroupPath is non-empty,
    /// creating a drill node if none exists. The page always goes to 1, and the last page number
    /// and group tree display paths are reset.
    /// </summary>
    private void UpdateViewContextFromDrillEvent(DrillEventArgs e)
    {
      if (!e.Handled )
      {
        if (e.NewGroupPath != null && e.NewGroupPath.Length > 0)
        {
          if (this.ReportAgent.PageRequestContext.ViewContext == null)
            this.ReportAgent.PageRequestContext.ViewContext = new TotallerNodeID();
          this.ReportAgent.PageRequestContext.ViewContext.GroupLevel = e.NewGroupLevel;
          this.ReportAgent.PageRequestContext.ViewContext.GroupName = e.NewGroupName;
          this.ReportAgent.PageRequestContext.ViewContext.GroupPath = SharedUtils.ConvertStringToIntArray(e.NewGroupPath);
          this.ReportAgent.PageRequestContext.ViewContext.GroupNamePath = e.NewGroupNamePath;
        }
        this.ReportAgent.PageRequestContext.PageNumber = 1;

        this.ReportAgent.ResetLastPageNumber();

        if (ViewerContainer.LeftPanel != null)
          ViewerContainer.LeftPanel.ResetGroupTreeDisplayPaths();
      }
    }
    
    /// <summary>
    /// The "coord" value is dash-separated numbers truncated to int, e.g. "12.7-30.2" gives (12,
    /// 30). More than two parts would overrun the two-slot array.
    /// </summary>
    internal void HandleChartDrillDown(JsonObject eventObject)
    {
      String coord = eventObject.GetString("coord");
      if (!coord.Equals(String.Empty))
      {
        String[] args = coord.Split(ViewerGlobal.DASH_SPLIT_CHAR);
        int[] mapCoords = new int[2];
        for (int i = 0; i < args.Length; i++)
          mapCoords[i] = (int)Double.Parse(args[i]);

        String pageNumberString = eventObject.GetString("pagenumber");
        int pageNumber = int.Parse(pageNumberString);
        // Set on the agent before DrillGraph runs; if DrillGraph throws, the error is logged and
        // this page number stays in place.
        this.ReportAgent.PageRequestContext.PageNumber = pageNumber;

        PageRequestContext newContext = null;
        try
        {
          newContext = this.ReportAgent.DrillGraph(mapCoords[0], mapCoords[1]);
          
        }
        catch (Exception ex)
        {
          log.Error("Unable to drilldown on area", ex);
          return;
        }

        if (newContext.SubreportContext != null)
            newContext.ViewContext.GroupNamePath = null;

        DrillEventArgs e = new DrillEventArgs(this.ReportAgent.PageRequestContext.ViewContext, newContext.ViewContext);
        FireDrillEvent(e);

          if (!e.Handled)
          {
            BeforeDrillEvent();
            this.ReportAgent.PageRequestContext.PageNumber = newContext.PageNumber;
            UpdateViewContextFromDrillEvent(e);
            AfterDrillEvent();
          }
        
      }
    }

    /// <summary>
    /// Snapshots the current view so the newly expanded group tree paths are stored with it.
    /// </summary>
    internal void HandleGroupTreeGrow()
    {
      UpdateCurrentViewToViewList();
    }

    /// <summary>
    /// An empty path is ignored. The level is the number of entries in the parsed path, and the
    /// drill name is URL-decoded.
    /// </summary>
    internal void HandleGroupTreeDrillDown(String groupPath, String drillName)
    {
      if (groupPath == null || groupPath.Length == 0)
        return;

      TotallerNodeID newDrillContext = new TotallerNodeID();
      newDrillContext.GroupPath = SharedUtils.ConvertStringToIntArray(groupPath);
      newDrillContext.GroupLevel = (short)newDrillContext.GroupPath.Length;

      if (drillName != null && drillName.Length > 0)
        newDrillContext.GroupName = System.Web.HttpUtility.UrlDecode(drillName);
      else
        newDrillContext.GroupName = "";

      DrillEventArgs e = new DrillEventArgs(this.ReportAgent.PageRequestContext.ViewContext, newDrillContext);
      FireDrillEvent(e);

      if (!e.Handled)
      {
        BeforeDrillEvent();
        UpdateViewContextFromDrillEvent(e);
        AfterDrillEvent();
      }
    }

    /// <summary>
    /// Public drill with no onDrill event: the agent's drill node is replaced outright and the page
    /// goes to 1.
    /// </summary>
    public void DrillDown(TotallerNodeID groupPath)
    {
      BeforeDrillEvent();
      this.ReportAgent.PageRequestContext.ViewContext = groupPath;
      this.ReportAgent.PageRequestContext.PageNumber = 1;
      this.ReportAgent.ResetLastPageNumber();

      if (ViewerContainer.LeftPanel != null)
        ViewerContainer.LeftPanel.ResetGroupTreeDisplayPaths();
      AfterDrillEvent();
    }

    /// <summary>
    /// A "subrpt" argument takes precedence over "brch".
    /// </summary>
    public void HandleEvents(Hashtable argumentTable)
    {
      if (argumentTable.ContainsKey("subrpt"))
      {
        HandleSubreportDrillDown(argumentTable);
      }
      else if (argumentTable.ContainsKey("brch"))
      {
        HandlePageDrillDown(argumentTable);
      }
    }

    /// <summary>
    /// Only events carrying "coord", meaning chart drills, are handled here.
    /// </summary>
    public override void HandleEvents(JsonObject jsonEventArgs)
    {
     if (!jsonEventArgs.IsNull("coord"))
      {
        HandleChartDrillDown(jsonEventArgs);
      }
    }

    /// <summary>
    /// Raises no drill event and resets neither the page nor the group tree; it only assigns the
    /// agent's RequestContext between the two snapshots.
    /// </summary>
    public void DrillDown(PageRequestContext context)
    {
      BeforeDrillEvent();
      if (ReportAgent != null)
        ReportAgent.RequestContext = context;
      AfterDrillEvent();
    }

    /// <summary>
    /// "brch" holds the group path. "gnpath" and "drillname" are optional, and unlike the group
    /// tree drill the name is not URL-decoded.
    /// </summary>
    internal void HandlePageDrillDown(Hashtable argumentTable)
    {
      String sValue = (String)argumentTable["brch"];
      TotallerNodeID newDrillContext = new TotallerNodeID();
      newDrillContext.GroupPath = SharedUtils.ConvertStringToIntArray(sValue);
      newDrillContext.GroupLevel = (short)newDrillContext.GroupPath.Length;

      String groupNamePath = null;
      if (argumentTable.ContainsKey("gnpath"))
        groupNamePath = (String)argumentTable["gnpath"];
      newDrillContext.GroupNamePath = groupNamePath;

      if (argumentTable.ContainsKey("drillname"))
        newDrillContext.GroupName = (String)argumentTable["drillname"];
      DrillEventArgs e = new DrillEventArgs(this.ReportAgent.PageRequestContext.ViewContext, newDrillContext);
      FireDrillEvent(e);


    if (!e.Handled)
      {
        BeforeDrillEvent();
        UpdateViewContextFromDrillEvent(e);
        AfterDrillEvent();
      }
    }

    protected virtual void FireDrillEvent(DrillEventArgs e)
    {
      // Copying the delegate to a local before the null check keeps an unsubscribe between the
      // check and the call from causing a null invocation.
      DrillEventHandler handler = onDrill;
      if (handler != null)
        handler(this, e);
    }

    protected virtual void FireSubreportDrillEvent(DrillSubreportEventArgs e)
    {
      DrillSubreportEventHandler handler = onSubreportDrill;
      if (handler != null)
        handler(this, e);
    }

    /// <summary>
    /// Produces a JSON object with the last page number, whether it is known, and the request
    /// context. With no context it returns null, and a view holding null leaves the agent untouched
    /// when selected.
    /// </summary>
    private static String SerializeViewState(PageRequestContext pageRequestContext, int lastPageNumber, bool isKnown)
    {
      if (pageRequestContext != null)
      {
        JsonObject state = new JsonObject();
        state.Set(LAST_PAGE_NUMBER, lastPageNumber);
        state.Set(IS_LAST_PAGE_NUMBER_KNOWN, isKnown);
        state.Set(PAGE_REQUEST_CONTEXT, pageRequestContext.ToJSON());
        return state.ToString();
      }
      else
        return null;
    }

    /// <summary>
    /// Missing keys default to -1 and false, and the last page number is applied only when known.
    /// The three context fields are copied onto the agent's existing PageRequestContext rather than
    /// replacing it, so its other fields stay as they were.
    /// </summary>
    private void UpdateRequestContext(JsonObject state)
    {
      ReportAgent reportAgent = this.ViewerContainer.ReportAgentBase as ReportAgent;
      if (state != null && reportAgent != null)
      {
        int lastPageNumber = state.GetIntOptional(LAST_PAGE_NUMBER, -1);
        bool isLastPageNumberKnown = state.GetBooleanOptional(IS_LAST_PAGE_NUMBER_KNOWN, false);
        reportAgent.SetIsLastPageNumberKnown(isLastPageNumberKnown);
        if (isLastPageNumberKnown)
          reportAgent.LastPageNumber = lastPageNumber;

        JsonObject pageRequestContextJSONObject = state.GetJsonObjectOptional(PAGE_REQUEST_CONTEXT);
        if (pageRequestContextJSONObject != null)
        {
          PageRequestContext newPageRequestContext = PageRequestContext.FromJSON(pageRequestContextJSONObject);
          reportAgent.PageRequestContext.SubreportContext = newPageRequestContext.SubreportContext;
          reportAgent.PageRequestContext.ViewContext = newPageRequestContext.ViewContext;
          reportAgent.PageRequestContext.PageNumber = newPageRequestContext.PageNumber;
        }
      }
    }
  }
}
