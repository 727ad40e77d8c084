using System;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using log4net;
using AlraLios.Shared;
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender
{
    /// <summary>
    /// Computes pixel sizes for the design-time previews from the viewer's settings and fixed
    /// chrome sizes.
    /// </summary>
    internal class DesignTimeHelper
    {
        private static readonly string RESOURCES_NAMESPACE = "AlraLios.Web.DesignTimeRender.Resources";
        private static readonly int GRAY_AREA_SPACING = 50;
        private static readonly ILog log = LogManager.GetLogger(typeof(DesignTimeHelper));

        internal static string ReadHtmlResource(string resourceName)
        {
            // Names are looked up under RESOURCES_NAMESPACE in this assembly. For example,
            // "Viewer.html" becomes "AlraLios.Web.DesignTimeRender.Resources.Viewer.html",
            // and the name must match the embedded resource exactly.
            if (resourceName == null) return string.Empty;

            string htmlResourceName = RESOURCES_NAMESPACE + "." + resourceName;

            Type type = typeof(DesignTimeHelper);

            Assembly assembly = type.Assembly;

            StreamReader streamReader = new StreamReader(assembly.GetManifestResourceStream(htmlResourceName));

            if (streamReader != null)
            {
                return streamReader.ReadToEnd();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Both image paths are built under the static web files folder using backslash separators.
        /// </summary>
        internal static string CrvImagePath
        {
            get { return ViewerGlobal.CrystalTempStaticWebFilesFolder + @"js\crviewer\images\"; }
        }

        internal static string DhtmlLibImagePath
        {
            get { return ViewerGlobal.CrystalTempStaticWebFilesFolder + @"js\dhtmllib\images\skin_standard\"; }
        }
        
        /// <summary>
        /// Returns 0 when the page is hidden. With an unset width or best fit, the width is the
        /// page width scaled by zoom plus 50px: 600 at 75% gives 450 + 50 = 500. Otherwise it is
        /// the viewer width minus the left panel and the 2px grabber, floored at 0: 800 - 236 - 2 =
        /// 562.
        /// </summary>
        internal static Unit GetReportAlbumWidth(ReportAlbum album)
        {
            ViewerContainer viewerContainer = album.ViewerContainer;
            double computedWidth = 0;
            if (viewerContainer.DisplayPage)
            {
                if (viewerContainer.Width.IsEmpty || viewerContainer.BestFitPage)
                {
                    ReportAgent reportAgent = viewerContainer.ReportAgentBase as ReportAgent;
                    // Adding .5 before the int cast rounds to the nearest pixel for non-negative
                    // values.
                    computedWidth = (int)((reportAgent.ReportContentWidth * viewerContainer.PageZoomFactor / 100d) + .5);

                    //Add some margin
                    computedWidth += GRAY_AREA_SPACING;
                }
                else if (!viewerContainer.Width.IsEmpty)
                {
                    //Compute according to total viewer width
                    computedWidth = (viewerContainer.Width.Value - GetLeftPanelWidth(viewerContainer.LeftPanel).Value - GetLeftPanelResizeGrabberWidth().Value);
                    computedWidth = Math.Max(computedWidth, 0);
                }
            }

            return new Unit(computedWidth, UnitType.Pixel);
        }

        
        internal static Unit GetReportViewHeight(ReportAlbum album)
        {
            double viewHeight = GetReportAlbumHeight(album).Value;
            
            // The drilldown tab bar is removed, so the view height covers only the page area.
            if (album.DisplayDrilldownTab) viewHeight -= ReportAlbum.REPORT_ALBUM_TABBAR_HEIGHT;
            
            return new Unit(viewHeight, UnitType.Pixel);
        }


        /// <summary>
        /// Get the height of the report album taking into account the full height and the Viewer Component's height.
        /// </summary>
        internal static Unit GetReportAlbumHeight(ReportAlbum album)
        {
            // Returns 0 when the page is hidden. With best fit, 800 tall at 100% gives 800 + 50,
            // plus 28 with tabs = 878. With a fixed height, 600 with a toolbar gives 600 -
            // STATUSBAR_HEIGHT (if shown) - 32 - 15, floored at 0 and capped at Int16.MaxValue.
            ViewerContainer viewerContainer = album.ViewerContainer;
            double computedHeight = 0;
            if (viewerContainer.DisplayPage)
            {
                if (viewerContainer.Height.IsEmpty || viewerContainer.BestFitPage)
                {
                    //Compute according to page size
                    ReportAgent reportAgent = viewerContainer.ReportAgentBase as ReportAgent;
                    computedHeight = (int)((reportAgent.ReportContentHeight * viewerContainer.PageZoomFactor / 100d) + .5);
                    //Add some margin
                    computedHeight += GRAY_AREA_SPACING;

                    //Tab bar height
                    if(album.DisplayDrilldownTab) computedHeight += 28;
                }
                else if (!viewerContainer.Height.IsEmpty)
                {
                    //Compute according to total viewer height
                    computedHeight = viewerContainer.Height.Value;

                    if (viewerContainer.Statusbar.Display)
                    {
                        computedHeight -= Statusbar.STATUSBAR_HEIGHT;
                    }

                    if (viewerContainer.Toolbar.Display)
                    {
                        computedHeight -= 28;
                        computedHeight -= 4; //compensate the border-top and border-bottom for toolbar
                    }

                    computedHeight -= 15; //scrollbar height

                    computedHeight = Math.Max(computedHeight, 0);
                }
            }

            // keep the resultant height in a valid range, the range is from 0 to Max~Int16
            return new Unit(Math.Min(Int16.MaxValue, computedHeight));
        }

        /// <summary>
        /// The width is the toggle-button strip plus, when a tool panel view is shown, its width
        /// and a 1px border: 35 + 200 + 1 = 236.
        /// </summary>
        internal static Unit GetLeftPanelWidth(LeftPanel leftPanel)
        {
            double computedWidth = 0;

            computedWidth += GetPanelNavigatorOuterWidth(leftPanel).Value;

            if (leftPanel.ToolPanel.ToolPanelView != ToolPanelViewType.None)
            {
                computedWidth += leftPanel.ToolPanel.Width.Value;
                computedWidth += 1; //1 pixel border
            }

            return new Unit(computedWidth, UnitType.Pixel);
        }

        internal static Unit GetLeftPanelHeight(LeftPanel leftPanel)
        {
            ViewerContainer viewerContainer = leftPanel.ViewerContainer;
            //The computed height of the Report Album should override those of the GroupTree or PageNavigator
            if (viewerContainer.DisplayPage)
                return GetReportAlbumHeight(viewerContainer.ReportAlbum);

            // For example, a viewer height of 500 with the statusbar shown gives 500 -
            // STATUSBAR_HEIGHT - 3. The toolbar is not subtracted on this path.
            int computedHeight = (int) viewerContainer.Height.Value;
            if (viewerContainer.Statusbar.Display)
                computedHeight -= AlraLios.Web.Components.Statusbar.STATUSBAR_HEIGHT;
            computedHeight -= 3; //3 pixels due to 1 pixel borders at the bottom for both panels

            return Unit.Pixel(computedHeight);
        }

        internal static Unit GetPanelNavigatorOuterWidth(LeftPanel leftPanel)
        {
            double computedWidth = 0;

            // The strip is 35px when the toggle buttons are shown and 0 when they are not.
            if (leftPanel.IsDisplayToggleButtons)
            {
                computedWidth = 33;  //button width
                computedWidth += 2; //2 pixels left and right border for both panels
            }

            return new Unit(computedWidth, UnitType.Pixel);
        }

        /// <summary>
        /// This fixed 2px is also taken off the viewer width in GetReportAlbumWidth.
        /// </summary>
        internal static Unit GetLeftPanelResizeGrabberWidth()
        {
            return new Unit(2, UnitType.Pixel);
        }

        internal static Unit GetGroupTreeHeight(GroupTree groupTree)
        {
            ViewerContainer viewerContainer = groupTree.ViewerContainer;
            // Example: a left panel 600 high gives a tree 588 high.
            Unit leftPanelHeight = GetLeftPanelHeight(viewerContainer.LeftPanel);
            
            // Group tree height taking into account the headertextbox height plus the margins
            double computedHeight = leftPanelHeight.Value - 12;

            return new Unit(computedHeight, UnitType.Pixel);
        }

        internal static Unit GetSearchPanelResultsHeight(SearchPanel searchPanel)
        {
            ViewerContainer viewerContainer = searchPanel.ViewerContainer;
            Unit leftPanelHeight = GetLeftPanelHeight(viewerContainer.LeftPanel);

            // Search result height taking into account the findresult and progressBar height (58 pixels)
            const int FIND_PROGRESS_BAR_HEIGHT = 40;
            const int nInputSection = 18;

            // Example: a left panel 600 high gives 600 - 40 - 18 = 542.
            double computedHeight = leftPanelHeight.Value - FIND_PROGRESS_BAR_HEIGHT - nInputSection;
            return new Unit(computedHeight, UnitType.Pixel);
        }

        internal static Unit GetSearchPanelResultsWidth(SearchPanel searchPanel)
        {
            ViewerContainer viewerContainer = searchPanel.ViewerContainer;
            Unit leftPanelWidth = GetLeftPanelWidth(viewerContainer.LeftPanel);

            //33 pixels from the Buttons Width and 13 pixel from the margins
            const int FIND_TOGGLEBUTTONS_WIDTH = 46;

            // Example: a left panel 236 wide gives 190.
            double computedWidth = leftPanelWidth.Value - FIND_TOGGLEBUTTONS_WIDTH;
            return new Unit(computedWidth, UnitType.Pixel);
        }
    }
}
