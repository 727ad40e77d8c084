/*
 * Computes pixel geometry for the design-time preview of a report viewer, and loads the HTML
 * templates that the renderers fill in. Album width and height can follow the report page scaled
 * by the zoom percentage plus a gray margin. That happens when the container has no explicit size
 * or best-fit is on. Otherwise they start from the container's explicit size and subtract the
 * chrome around the album: left panel, resize grabber, toolbar, status bar and margins. Left panel
 * height reuses the album height whenever a page is displayed, so both columns line up. Album
 * sizes are 0 when the container does not display a page.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web.UI.WebControls;

using AlraLios.Web.Components;

using AlraLios.ReportAppServer.DataDefModel;

using log4net;

namespace AlraLios.Web.DesignTimeRender {
internal class DesignTimeHelper
{
  #region constants

  private static readonly string RESOURCES_NAMESPACE = "AlraLios.Web.DesignTimeRender.Resources";
  /// <summary>
  /// Pixels added to the zoomed page size in the automatic sizing branches.
  /// </summary>
  private static readonly int GRAY_AREA_SPACING = 50;
  private static readonly ILog log = LogManager.GetLogger(typeof(DesignTimeHelper));
  #endregion

  #region public static functions

  /// <summary>
  /// Reads the HTML resource with the given name and returns the content in string.
  /// </summary>
  internal static String ReadHtmlResource(string resourceName)
  {
    // A null name yields an empty template, so the renderer then has no placeholders to replace.
    if (resourceName == null) return string.Empty;

    // Manifest resource names are namespace-qualified; for example, "Viewer.html" becomes
    // "AlraLios.Web.DesignTimeRender.Resources.Viewer.html".
    string resourceLocation = RESOURCES_NAMESPACE + "." + resourceName;
    Type type = typeof(DesignTimeHelper);
    Assembly assembly = type.Assembly;
    StreamReader reader = new StreamReader(assembly.GetManifestResourceStream(resourceLocation));
    if (reader != null) {
      return reader.ReadToEnd();
    }
    return string.Empty;
  }

  /// <summary>
  /// Folder paths are built by appending to the static web files folder with backslash separators;
  /// callers append file names to them or pass them to ViewerGlobal.GetIconUrl.
  /// </summary>
  internal static String CrvImagePath {
    get { 
      return ViewerGlobal.CrystalTempStaticWebFilesFolder + "js\\crviewer\\images\\";
    }
  }

  internal static String DhtmlLibImagePath {
    get {
      return ViewerGlobal.CrystalTempStaticWebFilesFolder + "js\\dhtmllib\\images\\skin_standard\\";
    }
  }
  #endregion

  #region Geometry calcultions

  #region report album geometry calcultions

  /// <summary>
  /// Returns 0 px when the container does not display a page.
  /// </summary>
  internal static Unit GetReportAlbumWidth(ReportAlbum album)
  {
    ViewerContainer viewerContainer = album.ViewerContainer;
    double width = 0;

    if (viewerContainer.DisplayPage){
      if (viewerContainer.Width.IsEmpty || viewerContainer.BestFitPage){
        ReportAgent ra =  viewerContainer.ReportAgentBase as ReportAgent ;  
        // Example: content width 800 at zoom 75 gives 800*75/100 = 600; the +0.5 rounds to nearest
        // before the int cast, and the spacing makes 650 px.
        width =  (int)(ra.ReportContentWidth * viewerContainer.PageZoomFactor/100 +0.5);        
        width += GRAY_AREA_SPACING;
      } else if (!viewerContainer.Width.IsEmpty){
        // if viewer.width is set, use it and subtract left panel's width from it
        width = viewerContainer.Width.Value - GetLeftPanelWidth(viewerContainer.LeftPanel).Value - GetLeftPanelResizeGrabberWidth().Value;
        width = Math.Max(0, width);
      }
    }

    return new Unit(width, UnitType.Pixel);
  }

  /// <summary>
  /// Height of the report view inside the album: the album height, minus the drill-down tab bar
  /// when that bar is shown.
  /// </summary>
  internal static Unit GetReportViewHeight(ReportAlbum album)
  {
    double height = GetReportAlbumHeight(album).Value;
    if (album.DisplayDrilldownTab)
      height -= ReportAlbum.REPORT_ALBUM_TABBAR_HEIGHT;
    return new Unit(height, UnitType.Pixel);
  }

  internal static Unit GetReportAlbumHeight(ReportAlbum album)
  {
    ViewerContainer viewerContainer = album.ViewerContainer;
    double height = 0;

    if (viewerContainer.DisplayPage) {
      if (viewerContainer.Height.IsEmpty || viewerContainer.BestFitPage) {
        ReportAgent ra = viewerContainer.ReportAgentBase as ReportAgent;
        height = (int)(ra.ReportContentHeight * viewerContainer.PageZoomFactor/100 + 0.5);
        height += GRAY_AREA_SPACING;

        // In the automatic branch, room for the drill-down tab bar is added on top, so the tab bar
        // does not eat into the space for the page.
        if (album.DisplayDrilldownTab)
          height += 28;
      }
      else if (!viewerContainer.Height.IsEmpty){
        // if container.Height is set, use it, minus status bar height and toolbar height.        
        height = viewerContainer.Height.Value;
        if (viewerContainer.Statusbar.Display) {
          height -= Statusbar.STATUSBAR_HEIGHT;
        }    
        if (viewerContainer.Toolbar.Display) {
          height -= 28; // toolbar height
          height -= 4; // toolbar's borderline
        }            
        height -= 15; // viewer margins, paddings and borders
        height = Math.Max(0, height);
      }
    }       
    
    // Unit rejects values above 32767, so a very large zoomed page is clamped; the single-argument
    // constructor yields a pixel unit.
    return new Unit(Math.Min(32767, height));
  }
  #endregion

  #region left panel geometry calcultions

  /// <summary>
  /// Sums the navigator strip (35 px when toggle buttons show, else 0) and, unless the tool panel
  /// view is None, the tool panel width plus a 1 px border.
  /// </summary>
  internal static Unit GetLeftPanelWidth(LeftPanel leftPanel)
  {      
    double width = 0; 
    width += GetPanelNavigatorOuterWidth(leftPanel).Value;
    if (leftPanel.ToolPanel.ToolPanelView != ToolPanelViewType.None){            
      width += leftPanel.ToolPanel.Width.Value;
      width += 1; // left panel's borderline
    }
    return new Unit(width, UnitType.Pixel);
  }

  internal static Unit GetLeftPanelHeight(LeftPanel leftPanel)
  {    
    ViewerContainer viewerContainer = leftPanel.ViewerContainer;
    if (viewerContainer.DisplayPage)
      return GetReportAlbumHeight(viewerContainer.ReportAlbum);
    else {
      // Without a displayed page there is no album height to follow, so the container height minus
      // the status bar and 3 px is used; the cast drops any fraction.
      int height = (int)viewerContainer.Height.Value;
      if (viewerContainer.Statusbar.Display)
      	height -= Statusbar.STATUSBAR_HEIGHT;
      height -= 3; // last three pixels
      return Unit.Pixel(height);
    }
  }
  #endregion

  /// <summary>
  /// 33 px navigator plus a 2 px border, or 0 when toggle buttons are hidden.
  /// </summary>
  internal static Unit GetPanelNavigatorOuterWidth(LeftPanel leftPanel)
  {
    double width = 0;       
    if (leftPanel.IsDisplayToggleButtons)
    {
      width = 33; // panel navigator's width;
      width += 2; // border line
    }
    return new Unit(width, UnitType.Pixel);
  }
  /// <summary>
  /// Fixed 2 px, subtracted from the container width in GetReportAlbumWidth.
  /// </summary>
  internal static Unit GetLeftPanelResizeGrabberWidth()
  {
    return new Unit(2, UnitType.Pixel);
  }
  #endregion
}
}
