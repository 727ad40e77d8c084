/*
 * One tab of the report album: it holds a label, a serialized request context string and the group
 * tree expanded paths, plus a ReportPage created with it. ReportAlbum sets ViewID to the view's
 * list index and toggles IsSelected when selection changes.
 */
using System;
using System.Collections;
using AlraLios.Shared;
using AlraLios.Shared.ViewerSupport;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
  internal class ReportView : ViewerComponentBase
  {
    private int _viewId = 0;
    public Hashtable _currentExpandedPaths;
    /// <summary>
    /// JSON text written by ReportAlbum's SerializeViewState, or null; while it is null, selecting
    /// this view leaves the agent's request context unchanged.
    /// </summary>
    public String _context;
    public String _label;
    private bool _isSelected;
    private readonly ReportPage _reportPage;

    public ReportView(String label, String context, Hashtable currentExpandedPaths, ViewerContainer container)
      : base(container) 
    {
      _label = label;
      _context = context;
      _currentExpandedPaths = currentExpandedPaths;
      _reportPage = new ReportPage(ViewerContainer);
    }

    public String Label
    {
      get { return _label; }
      set { _label = value; }
    }

    /// <summary>
    /// True only for ViewID 0, which ReportAlbum gives the first view added to its list, normally
    /// the main report added by PrepareAlbum.
    /// </summary>
    public bool isMainReport()
    {
      return (_viewId == 0 ? true : false);
    }

    public String Context
    {
      get { return _context; }
      set { _context = value; }
    }

    public Hashtable CurrentExpandedPaths
    {
      get { return _currentExpandedPaths; }
      set { _currentExpandedPaths = value; }
    }

    public int ViewID
    {
      get { return _viewId; }
      set { _viewId = value; }
    }

    public ReportPage ReportPage
    {
      get { return _reportPage; }
    }

    public bool IsSelected
    {
      get
      {
        return _isSelected;
      }
      set
      {
        this._isSelected = value;
      }
    }

    protected override IComponentRenderer GetRenderer()
    {
      return new ReportViewRenderer();
    }

    protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
    {
      return new ReportViewDesignTimeRenderer();
    }
  }
}
