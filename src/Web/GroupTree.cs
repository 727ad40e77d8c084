namespace AlraLios.Web
{
  using System;
  using System.Collections;
  using System.Web;
  using AlraLios.Shared;
  using AlraLios.Web.Json;
  using AlraLios.FenraBex.ViewerObjectModel;

  /// <summary>
  /// GroupTree manages the display and event handling of the GroupTree. 
  /// </summary> 
  internal class GroupTree
  {
    private RaltaNixViewer _viewer;
    private string              _lastExpandedPath = "";
    /// <summary>
    /// Nested tables keyed by child-index strings, where each value holds that node's expanded
    /// children. For example, the paths "0-2" and "1" give {"0": {"2": {}}, "1": {}}.
    /// </summary>
    private Hashtable           _currentExpandedPaths = new Hashtable();
    private ReportAgent         _reportAgent = null;  
    private string              _imagesFolderUrl = "";
    private GroupTreeStyle      _groupTreeStyle = new GroupTreeStyle();
    // initial number of children per node. For each group
    // instance, there is at least
    // one total, sum, or a count.
    private static int          INITIAL_NODE_CAPACITY = 3;

    public event DrillEventHandler DrillDown;
    public event NavigateEventHandler Navigate;

    public GroupTree(RaltaNixViewer viewer, ReportAgent reportAgent)
    {
      _viewer = viewer;
      _reportAgent = reportAgent;
    }

    /// <summary>
    /// Gets or sets the path to root directory of the images used for the Group Tree.
    /// </summary>
    public string ImagesFolderUrl
    {
      get{ return _imagesFolderUrl; }
      set
      { 
        // Null is stored as "" so the length checks elsewhere need no null test.
        if( value == null )
          _imagesFolderUrl = ""; 
        else
          _imagesFolderUrl = value;
      }
    }

    /// <summary>
    /// Gets or sets the report agent used by the group tree.
    /// </summary>
    public ReportAgent ReportAgent
    {
      get{ return _reportAgent; }
      set{ _reportAgent = value; }
    }

    /// <summary>
    ///  groups
    ///  this is the string that needs to be sent when making this 
    ///  group currently visible.  This is a string with hypens dividing the
    ///  indices into the list of current subgroups at each successive level of the tree.
    ///  each hyphen (except for the last) represents moving down the tree.
    /// </summary>
    public virtual string LastExpandedPath 
    { 
      get
      {
        return _lastExpandedPath;
      }
      set
      {
        _lastExpandedPath = value;
        // The setter adds the path to the expanded tables and never removes anything, so
        // previously expanded siblings stay open.
        UpdateCurrentExpandedPaths();
      }
    }

    /// <summary>
    /// Reset all node paths i.e. none of the nodes are expanded on the group tree.
    /// </summary>
    public void ResetDisplayPaths()
    {
      // The empty path is set first, which makes the merge a no-op, and only then are the tables
      // emptied.
      LastExpandedPath = String.Empty;
      CurrentExpandedPaths.Clear();
    }

    /// <summary>
    /// This sets the last expanded node inside the current expanded path, without removing
    /// its neighbor signature.
    /// Use basically when a node should be re-expanded (as in tab switching)
    /// </summary>
    private void UpdateCurrentExpandedPaths()
    {
      if(LastExpandedPath != null && !LastExpandedPath.Equals(String.Empty))
      {
        Hashtable currentHashTable = null;
        String hyphen = "-";
        // For example, "0-2" splits into "0" and "2". Missing levels are created along the way,
        // and existing ones are reused.
        String[] groupPaths = LastExpandedPath.Split(hyphen.ToCharArray());
        currentHashTable = CurrentExpandedPaths;
        for (int index=0; index< groupPaths.Length; index++)
        {
          if(!currentHashTable.Contains(groupPaths[index]))
          {
            currentHashTable.Add(groupPaths[index],  new Hashtable(INITIAL_NODE_CAPACITY));
          }
          currentHashTable = (Hashtable)currentHashTable[groupPaths[index]];
        }
      }
    }

    /// <summary>
    /// This is the hashtable containing the paths currently expanded in the tree.
    /// </summary>
    public virtual Hashtable CurrentExpandedPaths 
    { 
      get
      {
        return _currentExpandedPaths;
      }
      set 
      {
        // Only the top-level table is copied, so nested tables stay shared with the caller. A null
        // value throws.
        _currentExpandedPaths = (Hashtable)value.Clone();
      }
    } 


    /// <summary>
    /// For advanced users.
    /// </summary>
    public GroupTreeStyle CustomStyle
    {
      get{ return _groupTreeStyle; }
      set{ _groupTreeStyle = value; }
    }

    /// <summary>
    /// Asks the report agent to prepare the totaller down to the depth of the expanded paths.
    /// </summary>
    internal void PrepareTotaller() 
    {
      _reportAgent.GetTotaller( GetCurrentExpandedPathsDepth() );
    }

    /// <summary>
    /// Depth of the path (number of levels is the path depth)
    /// </summary>
    /// <returns></returns>
    private short GetCurrentExpandedPathsDepth()
    {
      return GetCurrentExpandedPathsDepth(CurrentExpandedPaths);
    }
    
    /// <summary>
    /// The depth counts the level itself. An empty table gives 1, {"0": {}} gives 2, and the path
    /// "0-2" gives 3.
    /// </summary>
    private short GetCurrentExpandedPathsDepth(Hashtable table) 
    {
      short maxDepth = 0;
      foreach(Object key in table.Keys)    
      {
        Hashtable subPath = (Hashtable)table[key];
        short subDepth = GetCurrentExpandedPathsDepth(subPath);
        if(subDepth > maxDepth)
        {
          maxDepth = subDepth;
        }
      }
      return (short)(maxDepth + 1);
    } 

    /// <summary>
    /// Handles group tree events sent during a callback.
    /// </summary>
    /// <param name="jsonEventArgs">The event arguments sent by the client</param>
    public void HandleCallBackEvents(JsonObject jsonEventArgs)
    {
      // if it is a bookmark or a grow event, and we call those
      // event from the dropdown list, ie, via JS onchange, we need
      // to tell the CRV that we only need to render the tool panel
      // the page is basically unchanged.
      if( ! jsonEventArgs.IsNull("grow") )
      {
        _viewer.RenderReportPage_OnCallBack = false;
        _viewer.RenderToolbar_OnCallBack = false;
      }
      else if( !jsonEventArgs.IsNull("grp") )
      {
        _viewer.RenderToolPanel_OnCallBack = false;
      }

      HandleEvents(jsonEventArgs);
    }

    public void HandlePostBackEvents(JsonObject jsonEventArgs)
    {
      HandleEvents(jsonEventArgs);
    }

    private void HandleEvents(JsonObject jsonEventArgs)
    {
      // Only one event is handled per request, in the order grp, then brch, then grow.
      if( ! jsonEventArgs.IsNull("grp") )
        HandleGroupTreeNavigate(jsonEventArgs.GetString("grp"), 
                                jsonEventArgs.GetStringOptional("drillname") );
      else if ( ! jsonEventArgs.IsNull("brch") )
        HandleGroupTreeDrillDown(jsonEventArgs.GetString("brch"), 
                                 jsonEventArgs.GetStringOptional("drillname"));
      else if ( ! jsonEventArgs.IsNull("grow") )
        HandleGroupTreeGrow(jsonEventArgs.GetString("grow") );
    }

    /// <summary>
    /// Calls each of the drilldown event handlers for this report viewer.
    /// </summary>
    private void FireDrillDownEvent(DrillEventArgs e)
    {
      if ( DrillDown != null )
        DrillDown( this, e );
    }

    /// <summary>
    /// Calls each of the Navigate event handlers for this report viewer.
    /// </summary>
    private void FireNavigateEvent(NavigateEventArgs e)
    {
      if ( Navigate != null )
        Navigate(this, e);
    }

    private void HandleGroupTreeDrillDown( string groupPath, string drillName )
    {
      // An empty or null path is ignored and no event fires.
      if ( groupPath == null || groupPath.Length==0 )
        return;

      // fire drill down event
      TotallerNodeID nodeId = new TotallerNodeID();
      nodeId.GroupPath = ViewerGlobal.ConvertStringToIntArray( groupPath );
      // The level is the number of elements in the converted path.
      nodeId.GroupLevel = (short)nodeId.GroupPath.Length;

      // Hyperlink drill down contains drill name
      if( drillName!=null && drillName.Length>0 )
        nodeId.GroupName = HttpUtility.UrlDecode( drillName );
      else
        nodeId.GroupName = "";

      DrillEventArgs args = new DrillEventArgs(_reportAgent.PageRequestContext.ViewContext, nodeId);
      FireDrillDownEvent( args );

      // A handler can set Handled to skip the default below. Otherwise the view context takes the
      // New* values from the args, which handlers may have changed.
      if(!args.Handled)
      {
        // The main report can have no view context yet, so one is created before it is filled in.
        if( _reportAgent.PageRequestContext.ViewContext == null )
          _reportAgent.PageRequestContext.ViewContext = new TotallerNodeID();

        _reportAgent.PageRequestContext.ViewContext.GroupLevel = args.NewGroupLevel;
        _reportAgent.PageRequestContext.ViewContext.GroupName = args.NewGroupName;
        _reportAgent.PageRequestContext.ViewContext.GroupPath = 
          ViewerGlobal.ConvertStringToIntArray( args.NewGroupPath );
        _reportAgent.PageRequestContext.ViewContext.GroupNamePath = args.NewGroupNamePath;

        // force it to go to 1st page of new view
        _reportAgent.PageRequestContext.PageNumber = 1; 

        // reset display path because we use totaller tree as our toggle/expand logic.
        ResetDisplayPaths();

        // reset _hasLast Page etc since we are in a new view.
        _reportAgent.ResetLastPageNumber();
      }      
    }

    private void HandleGroupTreeNavigate( string groupPath, string drillName )
    { 
      string gp = groupPath;
      int[] gpNumberPath = ViewerGlobal.ConvertStringToIntArray(gp);
      PageRequestContext groupContext;
      try
      {
        groupContext = _reportAgent.FindGroup(gpNumberPath);
      }
      catch(AlraLios.FenraBex.Engine.InvalidArgumentException)
      {
        return; // an invalid group path is ignored.
      }

      string value = String.Empty;
      
      // A null drill name leaves the highlight value empty.
      if(drillName != null)
        value = HttpUtility.UrlDecode(drillName);

      //Update the Highlight Context
      HighlightContent highlightcontext = new HighlightContent();
      // The highlight is set before the event fires, so it applies even if a handler marks the
      // event handled.
      highlightcontext.DataContext = gp;
      highlightcontext.Value = value;

      if(_reportAgent!=null)
        _reportAgent.Highlight = highlightcontext;
      
      NavigateEventArgs args = new NavigateEventArgs(_reportAgent.PageRequestContext.PageNumber, 
                                 groupContext.PageNumber, gp); 
      FireNavigateEvent(args);
      if(!args.Handled)
      {
        // The page moves to the found group's page unless a handler handled the event. A handler
        // may also have changed NewPageNumber.
        _reportAgent.PageRequestContext.PageNumber = args.NewPageNumber;
      }
    }

    private void HandleGroupTreeGrow( string groupPath )
    {
      // This only records the path. The setter merges it into the expanded tables.
      LastExpandedPath = groupPath;
    }

    private string GetIconUrl( string fileName )
    {
      string rootUrl = _imagesFolderUrl;
      // With no folder configured, the bare file name is returned.
      if (rootUrl == null || rootUrl.Length == 0)
        return fileName;

      // A slash is added only when missing. For example, "images" and "min.gif" give
      // "images/min.gif" before it is made relative.
      if (rootUrl[rootUrl.Length-1] != '/')
        rootUrl+="/";

      string absUrl = rootUrl + fileName;
      string iconUrl =ViewerGlobal.ToRelativeUrl(absUrl); 
      return iconUrl;
    }

    #region JSON 
    public JsonObject GetJsonObject(bool isUpdate)
    {
      TotallerTree tree = _reportAgent.TotallerTree;
      // Null here is what makes GetToolPanel leave the group tree out.
      if( tree == null )
        return null;

      JsonObject jsonObject = new JsonObject();
      jsonObject.Set("cons","bratevia.crv.newGroupTree");

      JsonObject args = new JsonObject();
      args.Set("visualStyle", ViewerGlobal.GetVisualStyle(this.CustomStyle));
      args.Set("toolPanelType", ToolPanelViewType.GroupTree.ToString());
      args.Set("enableDrilldown",  _viewer.EnableDrillDown);
      args.Set("enableNavigation", true);
      args.Set("label",  ViewerSys.GetString("ID_Tool_Panel_Group_Tree"));
      // Icon urls are sent only when a folder is configured.
      if (_imagesFolderUrl != null && _imagesFolderUrl.Length > 0) 
      {
        args.Set("icns",    GetIconUrl( "magnify.gif") );
        args.Set("minIcon", GetIconUrl( "min.gif") );
        args.Set("plusIcon",GetIconUrl( "plus.gif") );
      }
      jsonObject.Set("args", args);

      TotallerTreeNode rootNode = tree.TreeRoot;
      int[] selectedGroupPath = ViewerGlobal.ConvertStringToIntArray(LastExpandedPath);

      if( selectedGroupPath == null )
        selectedGroupPath = new int[0];

      // A full render walks every expanded path. An update sends only the chain along
      // LastExpandedPath plus the children of its last node.
      if(isUpdate)
      {
        GetJsonObjectUpdate(rootNode, jsonObject);
      }
      else 
      {
        GetJsonObject(rootNode, CurrentExpandedPaths, jsonObject);
      }

      return jsonObject;
    }

    /// <summary>
    /// Generate an JavaScript array object to represent a totaller node.
    /// num of children
    /// group path, eg "0", "0-0"
    /// group name, eg "Canada", "EMEA1"
    /// isleaf
    /// isvisible
    /// </summary>
    private void GetJsonObject(TotallerTreeNode node , Hashtable displayGroupPaths, JsonObject jsonObject)
    {
      if( node != null )
      {     
        int subGroupIndex = 0;
        JsonArray childNodeArray = new JsonArray();

        foreach (TotallerTreeNode subNode in node.SubGroupNodes)
        {
          JsonObject jsonNode = GetJsonNode(subNode);
       
          // Keys are child positions as strings, matching the order of SubGroupNodes. Nodes that
          // are not expanded are sent without children.
          if (displayGroupPaths.ContainsKey(subGroupIndex.ToString()))
          {
            Hashtable expandedSubGroupPaths = (Hashtable)displayGroupPaths[subGroupIndex.ToString()];
            GetJsonObject(subNode, expandedSubGroupPaths, jsonNode);
          }

          childNodeArray.Add(jsonNode);
          subGroupIndex++;
        }

        // append child node array to myself
        jsonObject.Set("children", childNodeArray);
      }
    }

    private void GetJsonObjectUpdate(TotallerTreeNode node , JsonObject jsonObject)
    {
      // With an empty LastExpandedPath, nothing is appended and the object gets no children.
      if( node != null && LastExpandedPath.Length > 0)
      {
        TotallerTreeNode rootNode = node;
        JsonObject rootJsonNode = jsonObject;
        String hyphen = "-";
        String[] groupPaths = LastExpandedPath.Split( hyphen.ToCharArray() );
        for (int gpIdx=0; gpIdx< groupPaths.Length; gpIdx++)
        {
          // int.Parse throws on a segment that is not a number.
          int groupIndex = int.Parse(groupPaths[gpIdx]);
          TotallerTreeNode subNode = rootNode.SubGroupNodes[groupIndex];

          JsonObject jsonNode = GetJsonNode(subNode);
          // Each node on the path gets only the next path node as its child. For example, "0-2"
          // yields root, then node 0, then node 2, and node 2 then lists all its children.
          rootJsonNode.Append("children", jsonNode);

          rootJsonNode = jsonNode;
          rootNode = subNode;
        }

        // traverse its child nodes
        TotallerTreeNodes childNodes = rootNode.SubGroupNodes;
        for (int gpIdx=0; gpIdx < childNodes.Count; gpIdx++) 
        {
          rootNode = childNodes[gpIdx];
          rootJsonNode.Append("children", GetJsonNode(rootNode));
        }
      }
    }

    private JsonObject GetJsonNode(TotallerTreeNode node)
    {
      if( node != null )
      {
        JsonObject jsonObject = new JsonObject();
        jsonObject.Set("cons", "bratevia.crv.newGroupTreeNode");

        JsonObject args = new JsonObject();
        string groupPath = ViewerGlobal.ConvertGroupPathToString(node.GroupPath);
        args.Set("groupPath",groupPath);
        args.Set("isVisible", node.Visible);
        // A node counts as a leaf only when it reports no children and has no loaded subgroup
        // nodes.
        bool hasChild = (node.NumberOfChildren > 0  || (node.SubGroupNodes!=null && node.SubGroupNodes.Count>0) );
        args.Set("leaf",!hasChild);
        args.Set("groupName",node.GroupName);
        jsonObject.Set("args", args);

        return jsonObject;
      }
      else
      {
        return null;
      }
    }
    #endregion JSON
  }
}
