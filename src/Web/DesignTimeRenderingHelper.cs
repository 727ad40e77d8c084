/*
 * Writes a static HTML preview of the report viewer for a design surface: an outer bordered div,
 * toolbar tables, a divider image and a report album table that holds an optional view bar, a tool
 * panel beside a page view, and a framed bottom row. Each instance method writes through the
 * HtmlTextWriter assigned via Writer, and most sizes are the viewer's width or height minus fixed
 * pixel constants from the Data region. Attributes and styles queued on the writer attach to the
 * next opened tag, so call order decides which element receives them. Each RenderBeginTag needs a
 * matching RenderEndTag, and RenderStart must be balanced by RenderEnd.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.ViewerObjectModel;

using Status = AlraLios.FenraBex.ViewerObjectModel.Status;

namespace AlraLios.Web
{  
    /// <summary>
    /// Writes a static HTML preview of RaltaNixViewer for the designer, using the viewer's
    /// size, styles and tool panel settings and the toolbar's button flags.
    /// </summary>
    internal class DesignTimeRenderingHelper
    {
        /// <summary>
        /// Only the viewer and toolbar are stored here; the writer is assigned separately through
        /// Writer, and it has to be set before any Render method runs because every instance method
        /// writes through that field.
        /// </summary>
        internal DesignTimeRenderingHelper(RaltaNixViewer viewer, ViewerToolbar toolbar)
        {
            this.viewer = viewer;
            this.toolbar = toolbar;
        }

        /// <summary>
        /// Write-only; the helper never reads the writer back out. Assigning a new writer between
        /// calls sends later output to it, while tags opened on the earlier writer stay open there.
        /// </summary>
        internal HtmlTextWriter Writer
        {          
            set
            {
                this.writer = value;
            }
        }
        
        private Unit ViewerWidth
        {
            get
            {
                // The Unit(double) constructor always yields a pixel unit, so only the number is
                // kept: a 600px width stays 600px, and a width of 50% becomes 50px.
                Unit width = new Unit(viewer.Width.Value);
                return width;
            }
        }  
      
        private Unit ReportAlbumHeight
        {
            get
            {
                // Starts from the viewer height and, only when both the page and the top toolbar
                // are shown, removes the toolbar and the divider image under it. The bottom
                // toolbar is not subtracted here, unlike in MainBodyContainerHeight.
                double height = viewer.Height.Value;
                if (viewer.DisplayPage)
                {
                    if (viewer.DisplayToolbar)
                    {
                        // The toolbar is 28px and the divider takes 0px top margin, 2px bottom
                        // margin and 2px height, 32px in all, so a 600px viewer leaves 568px.
                        // These constants must stay in step with RenderHorizontalDivider, which
                        // draws the divider with the same values.
                        height = height - ToolbarHeight.Value - HorizontalDividerTopMargin.Value - HorizontalDividerBottomMargin.Value - HorizontalDividerHeight.Value;
                    }
                }
                return new Unit(height);
            }
        }

        private Unit MainBodyContainerWidth
        {
            get
            {
                // The page view width: the viewer width less the tool panel and grabber when a
                // panel is shown, then less the two 5px frame borders. Example: 800px wide with a
                // 200px panel gives 800 - 200 - 4 - 10 = 586px; with no panel, 800 - 10 = 790px.
                double width = viewer.Width.Value;

                if (viewer.ToolPanelView != ToolPanelViewType.None)
                {
                    width = width - viewer.ToolPanelWidth.Value - MainBodyGrabberWidth.Value;  
                }
                return new Unit(width - 2 * MainBodyFrameBorderWidth.Value);
            }
        }

        private Unit MainBodyContainerHeight
        {
            get
            {
                // Height for the container, tool panel, grabber and page view. Example with page
                // shown, top toolbar only and a 600px viewer: 600 - 32 - 28 (view bar) - 5 (bottom
                // divider) = 535px; adding a bottom toolbar removes another 28px, giving 507px.
                // When DisplayPage is false the full viewer height is returned.
                double height = viewer.Height.Value;
                if (viewer.DisplayPage)
                {
                    if (viewer.DisplayToolbar)
                    {
                        height = height - ToolbarHeight.Value - HorizontalDividerTopMargin.Value - HorizontalDividerBottomMargin.Value - HorizontalDividerHeight.Value;
                    }
                    if (viewer.DisplayBottomToolbar)
                    {
                        height = height - ToolbarHeight.Value;
                    }
                    // The 28px view bar height is removed here even when no drilldown tabs are
                    // drawn.
                    height = height - ViewbarHeight.Value - BottomDividerHeight.Value;
                }                  
                return new Unit(height);
            }
        }       

        private Unit MainBodyGroupTreeWidth
        {
            get
            {
                // The tool panel width is reused as the width of the parameter panel and group
                // tree, as the left edge of the grabber, and as part of the page view's left
                // offset.
                return viewer.ToolPanelWidth;
            }
        }

        private Unit MainBodyPageViewWidth
        {
            get
            {
                // Same value as MainBodyContainerWidth, so the panel, grabber and page view fill
                // the container exactly: 200 + 4 + 586 = 790, the container div width for an 800px
                // viewer.
                return MainBodyContainerWidth;
            }
        }

        private Unit MainBodyToolPanelContentWidth
        {
            get
            {
                // Content inside the tool panel is 2px narrower than the panel, e.g. 200px gives
                // 198px; a panel width of 2px or less gives 0, so the result is never negative.
                Unit ToolPanelContentWidth = new Unit((float)MainBodyGroupTreeWidth.Value > 2 ? (float)MainBodyGroupTreeWidth.Value - 2 : 0 );
                return ToolPanelContentWidth;
            }
        }
        
        private ReportAgent ReportAgent
        {
            get
            {
                // Yields null when the viewer's agent is of another type; the group tree,
                // parameter panel and page size code read members from this result directly.
                return (viewer.ReportAgent is ReportAgent) ? (ReportAgent) viewer.ReportAgent : null;
            }
        }

        internal void RenderTopToolbar()
        {
            // Top and bottom toolbars share one renderer; only the top one may show the logo.
            RenderToolbar(true);
        }

        internal void RenderBottomToolbar()
        {
            RenderToolbar(false);
        }

        private string GetDesignTimeImageUserSpecifiedPathPrefix()
        {
            return viewer.ToolbarImagesFolderUrl;
        }

        private string GetDesignTimeImagePathPrefix()
        {
            // A non-empty user folder wins; null or empty falls back to the default folder. Image
            // file names are appended directly, so a folder value needs its trailing separator,
            // e.g. "imgs/" + "export.gif".
            string strUserImagePath = viewer.ToolbarImagesFolderUrl;

            if (strUserImagePath != null && strUserImagePath.Length > 0)
            {
                return GetDesignTimeImageUserSpecifiedPathPrefix(); 
            }
            else
            {
                return DesignTimeRenderingHelper.ButtonImageDirectory;
            }
        }

        private static string GetDefaultDesignTimeImagePathPrefix()
        {
            // Built from the static web files folder with backslash-separated segments; this
            // result is cached once in ButtonImageDirectory when the type is initialised.
            return ViewerGlobal.CrystalTempStaticWebFilesFolder + @"js\crviewer\images\"; 
        }

        private static string GetDesignTimeDHTMLLibImagePathPrefix()
        {
            return ViewerGlobal.CrystalTempStaticWebFilesFolder + @"js\dhtmllib\images\skin_standard\";
        }
        
        /// <summary>
        /// Emits a div carrying the toolbar style, holding a 100% wide one-row table: the left cell
        /// holds the button table, the right cell holds the logo on the top toolbar and stays empty
        /// otherwise.
        /// </summary>
        private void RenderToolbar(bool isTopToolbar)
        {           
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassDialogZone);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            // Toolbar style values are copied onto the outer div only when set; an empty colour or
            // NotSet border style leaves the corresponding CSS property out.
            if (viewer.ToolbarStyle.CssClass != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Class, viewer.ToolbarStyle.CssClass);
            if (viewer.ToolbarStyle.BackColor != Color.Empty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(viewer.ToolbarStyle.BackColor));
            if (viewer.ToolbarStyle.BorderStyle != BorderStyle.NotSet)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, viewer.ToolbarStyle.BorderStyle.ToString());
            if (viewer.ToolbarStyle.BorderColor != Color.Empty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, ColorTranslator.ToHtml(viewer.ToolbarStyle.BorderColor));
            // The border width is written whenever a border style is set, using whatever width the
            // style holds, and omitted when the style is NotSet.
            if (viewer.ToolbarStyle.BorderStyle != BorderStyle.NotSet)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, viewer.ToolbarStyle.BorderWidth.ToString());
            
            writer.RenderBeginTag(HtmlTextWriterTag.Div); 
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, DesignTimeRenderingHelper.ToolbarCellPadding);
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, DesignTimeRenderingHelper.ToolbarCellSpacing);
            // ToolbarWidth is 100%, so the table stretches to the div and the right cell is pushed
            // to the far side.
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ToolbarWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);

            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            // For toolbar buttons
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ToolbarLeftRightPadding.ToString());
            // Queued styles and alignment attach to the next tag, the left cell opened just below.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, DesignTimeRenderingHelper.ToolbarLeftRightPadding.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.LeftAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
             RenderToolbarButtons(isTopToolbar);
            writer.RenderEndTag();

            // For toolbar comboboxes
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, DesignTimeRenderingHelper.ToolbarLeftRightPadding.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.RightAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // Only the top toolbar shows the logo, and only when the toolbar's HasLogo flag is
            // set; otherwise the right cell is written empty.
            if (isTopToolbar && toolbar.HasLogo)
            {
                RenderToolbarBOLogo();
            }
            writer.RenderEndTag();

            // Closes the row, tbody, table and outer div, in that order, matching the four tags
            // opened above.
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        internal void RenderHorizontalDivider()
        {
            // Writes the divider as a single sep.gif image. Its 0px top margin, 2px bottom margin
            // and 2px height are the values ReportAlbumHeight and MainBodyContainerHeight
            // subtract, so changing one requires changing the other.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginTop, DesignTimeRenderingHelper.HorizontalDividerTopMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginBottom, DesignTimeRenderingHelper.HorizontalDividerBottomMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginLeft, DesignTimeRenderingHelper.HorizontalDividerLeftRightMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginRight, DesignTimeRenderingHelper.HorizontalDividerLeftRightMargin.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, DesignTimeRenderingHelper.HorizontalDividerHeight.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.HorizontalDividerWidth.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"sep.gif");
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
        }

        private void RenderToolbarButtonSeparator()
        {
            // The cell opens before the attributes are queued, so width, spacing, height, border
            // and source all land on the image inside it: a 6px by 22px iconsep.gif.
            writer.RenderBeginTag(HtmlTextWriterTag.Td);         
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ToolbarButtonSeparatorWidth.ToString());
            writer.AddAttribute("vspace", DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute("hspace", DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ToolbarButtonSeparatorHeight.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"iconsep.gif");
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
        
        private void RenderToolbarBOLogo()
        {
            // The logo sits in its own nested table row, opened and closed by ConstructTableHelper
            // around one cell.
            ConstructTableHelper(true);           

            // Copying the shared common style keeps the changes below from reaching the static
            // CommonButtonStyleInfo.
            ToolbarControlInfo logoButtonStyle = new ToolbarControlInfo(ToolbarControlInfo.CommonButtonStyleInfo);

            logoButtonStyle.imgSrc = GetDesignTimeImagePathPrefix() + @"logo.gif";
            logoButtonStyle.imgHeight = DesignTimeRenderingHelper.ToolbarBOLogoImageHeight.ToString();
            logoButtonStyle.imgWidth = DesignTimeRenderingHelper.ToolbarBOLogoImageWidth.ToString();
            logoButtonStyle.imgMargin = DesignTimeRenderingHelper.ToolbarBOLogoImageMargin.ToString();
            // Clip div sizes add the image margin on both sides: height 20 + 2*2 = 24px and width
            // 112 + 2*2 = 116px.
            Unit divHeight = new Unit((float)DesignTimeRenderingHelper.ToolbarBOLogoImageHeight.Value + 2 * ((float)DesignTimeRenderingHelper.ToolbarBOLogoImageMargin.Value));
            logoButtonStyle.divHeight = divHeight.ToString();
            logoButtonStyle.divWidth = new Unit((float)DesignTimeRenderingHelper.ToolbarBOLogoImageWidth.Value + 2 * ((float)DesignTimeRenderingHelper.ToolbarBOLogoImageMargin.Value)).ToString();
            logoButtonStyle.tableMargin = DesignTimeRenderingHelper.ToolbarBOLogoTableMargin.ToString();
            // Table height is the clip height plus the 1px table margin once: 24 + 1 = 25px.
            logoButtonStyle.tableHeight = new Unit(((float)divHeight.Value + (float)DesignTimeRenderingHelper.ToolbarBOLogoTableMargin.Value)).ToString();
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            DesignTimeRenderingHelper.RenderToolbarControl(writer, logoButtonStyle);
            writer.RenderEndTag();

            ConstructTableHelper(false);          
        }        
        
        /// <summary>
        /// Opens or closes a bare table, tbody and row; begin adds zero padding and spacing and
        /// middle vertical alignment. Each true call must be followed later by a false call, with
        /// only table cells written in between, or the tag stack unbalances.
        /// </summary>
        private void ConstructTableHelper(bool begin)
        {
            if (begin)
            {
                // Construct the table
                writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, DesignTimeRenderingHelper.ToolbarCellPadding);
                writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, DesignTimeRenderingHelper.ToolbarCellSpacing);
                writer.RenderBeginTag(HtmlTextWriterTag.Table);
                writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
                writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            }
            else
            {
                // Close the table
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
        }

        // Render the buttons on in the toolbar
        private void RenderToolbarButtons(bool isTopToolbar)
        {           
            // Every toolbar item is written as its own cell of this one row.
            ConstructTableHelper(true);

            // True when a control has been drawn since the last separator; a separator is written
            // only when this is set and the next band has content, so there is never a leading,
            // doubled or trailing separator.
            bool bLastElementWasButton = false;

            bool bHasBandOne = false;
            bool bHasBandTwo = false;
            bool bHasBandThree = false;
            bool bHasBandFour = false;
            bool bHasBandFive = false;
            bool bHasBandSix = false;
            
            // Each band flag records whether any control in that band is enabled; the separators
            // look ahead at these flags.
            if (toolbar.HasExportButton ||
                toolbar.HasPrintButton)
                bHasBandOne = true;

            if (toolbar.HasToggleGroupTreeButton ||
                toolbar.HasToggleParameterPanelButton)
                bHasBandTwo = true;

            if (toolbar.HasPageNavigationButtons ||
                toolbar.HasGotoPageButton ||
                toolbar.HasPageNavigationButtons)
                bHasBandThree = true;

            if (toolbar.HasRefreshButton ||
                toolbar.HasDrillUpButton)
                bHasBandFour = true;

            if (toolbar.HasZoomList)
                bHasBandFive = true;

            if (toolbar.HasSearchButton)
                bHasBandSix = true;
            
            // First Segment
            if (toolbar.HasExportButton)
            {
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"export.gif");
                bLastElementWasButton = true;
            }

            if (toolbar.HasPrintButton)
            {
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"print.gif");
                bLastElementWasButton = true;
            }

            // Example: export and zoom list only. Bands two to four are empty, so their checks
            // fail and the flag stays set, and the check before band five draws a single
            // separator: export | zoom.
            if (bLastElementWasButton && bHasBandTwo)
            {
                RenderToolbarButtonSeparator();
                bLastElementWasButton = false;
            }

            // Second Segment
            if (toolbar.HasToggleParameterPanelButton)
            {
                // The toggle appears pressed when the tool panel currently shows the matching
                // view, e.g. ParameterPanel marks this button and leaves the group tree toggle
                // plain.
                string buttonText = ViewerSys.GetString("ID_Parameters");
                bool bChecked = viewer.ToolPanelView == ToolPanelViewType.ParameterPanel;
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"panel_toggle.gif", buttonText, bChecked); 
                bLastElementWasButton = true;
            }

            if (toolbar.HasToggleGroupTreeButton)
            {
                string buttonText = ViewerSys.GetString("ID_Tool_Panel_Group_Tree");
                bool bChecked = viewer.ToolPanelView == ToolPanelViewType.GroupTree;
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"grouptree_toggle.gif", buttonText, bChecked); 
                bLastElementWasButton = true;
            }

            if (bLastElementWasButton && bHasBandThree)
            {
                RenderToolbarButtonSeparator();
                bLastElementWasButton = false;
            }

            // Third Segment
            if (toolbar.HasPageNavigationButtons)
            {
                // First and previous come before the page number box, next and last after it, so
                // navigation flanks the goto box.
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"first.gif");
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"prev.gif");
                bLastElementWasButton = true;
            }

            if (toolbar.HasGotoPageButton)
            {
                RenderToolbarGotoPageButton();
                bLastElementWasButton = true;
            }

            if (toolbar.HasPageNavigationButtons)
            {
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"next.gif");
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"last.gif");
                bLastElementWasButton = true;
            }

            if (bLastElementWasButton && bHasBandFour)
            {
                RenderToolbarButtonSeparator();
                bLastElementWasButton = false;
            }

            // Fourth Segment
            if (toolbar.HasDrillUpButton)
            {
                // Drill up is drawn before refresh even though the band flag checks them in the
                // other order.
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"up.gif");
                bLastElementWasButton = true;
            }

            if (toolbar.HasRefreshButton)
            {
                RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"refresh.gif");
                bLastElementWasButton = true;
            }

            if (bLastElementWasButton && bHasBandFive)
            {
                RenderToolbarButtonSeparator();
                bLastElementWasButton = false;
            }

            // Fifth Segment
            if (toolbar.HasZoomList)
            {
                RenderToolbarZoomList();
                bLastElementWasButton = true;
            }

            if (bLastElementWasButton && bHasBandSix)
            {
                RenderToolbarButtonSeparator();
                bLastElementWasButton = false;
            }

            // Sixth Segment
            if (toolbar.HasSearchButton)
            {
                // Search is the final band, so nothing follows it and the flag is not updated.
                RenderToolbarSearchButton();
            }

            ConstructTableHelper(false);
        }

        private void RenderToolbarButton(string buttonImagePath)
        {
            RenderToolbarButton(buttonImagePath, null, false);
        }

        /// <summary>
        /// Each button is a cell holding a 22px fixed-layout icon table built from a copy of the
        /// shared style; buttonText null or blank gives an icon with no label cell.
        /// </summary>
        private void RenderToolbarButton(string buttonImagePath, string buttonText, bool bCheckButton)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
         
            // The copy constructor assigns into a new object, so setting fields here never alters
            // CommonButtonStyleInfo for later buttons.
            ToolbarControlInfo imageButtonStyle = new ToolbarControlInfo(ToolbarControlInfo.CommonButtonStyleInfo);
            imageButtonStyle.displayText = buttonText;
            imageButtonStyle.imgSrc = buttonImagePath;
            imageButtonStyle.bCheckControl = bCheckButton;
            imageButtonStyle.tableWidth = DesignTimeRenderingHelper.ButtonTableWidth.ToString();
            imageButtonStyle.tableLayout = DesignTimeRenderingHelper.ButtonTableLayout;
            DesignTimeRenderingHelper.RenderToolbarControl(writer, imageButtonStyle);
         
            writer.RenderEndTag();
        }

        private void RenderToolbarGotoPageButton()
        {           
            // The id and margin queued after the cell opens attach, together with
            // ApplyDefaultAttributes, to the table opened next, not to the cell.
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "GotoPageButton");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ButtonTableMargin.ToString());
             
            //Create Outer table
            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
             
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            // The preview always shows page 1; no page count is known at design time.
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "1");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "IntegerField");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassTextInputs);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.GotoPageButtonInputBoxWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Color, DesignTimeRenderingHelper.ToolbarInputBoxColor);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ToolbarInputBoxLeftPadding.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginTop, DesignTimeRenderingHelper.ToolbarInputBoxMarginTopBottom.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginBottom, DesignTimeRenderingHelper.ToolbarInputBoxMarginTopBottom.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginLeft, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag(); //end TD     
                  
            // Queued before the label cell opens, so padding and the 37px width go to that cell.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.GotoPageButtonTotalAreaWidth.ToString());
            
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassIconText);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleWhiteSpace, DesignTimeRenderingHelper.NoWrap);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginRight, DesignTimeRenderingHelper.GotoPageButtonTotalAreaMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginLeft, DesignTimeRenderingHelper.GotoPageButtonTotalAreaMargin.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "GotoPageLabel");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // Fixed placeholder text shown beside the page box in the preview.
            writer.Write("/ 1+");
            writer.RenderEndTag();
            writer.RenderEndTag();  //end TD
             
           //end outer table
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();        
           
            writer.RenderEndTag();
        }

        private void RenderToolbarZoomList()
        {            
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            // Same layout as the goto box: the id and margin attach to the inner table, not the
            // cell.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "ZoomList");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ButtonTableMargin.ToString());
             
            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
             
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            // Shows the viewer's current zoom as a percentage, e.g. PageZoomFactor 100 gives
            // "100%".
            writer.AddAttribute(HtmlTextWriterAttribute.Value, viewer.PageZoomFactor.ToString() + "%");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "ZoomField");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, @"comboEditable");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.ToolbarZoomListBoxWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Color, DesignTimeRenderingHelper.ToolbarInputBoxColor);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ToolbarInputBoxLeftPadding.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginTop, DesignTimeRenderingHelper.ToolbarInputBoxMarginTopBottom.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginBottom, DesignTimeRenderingHelper.ToolbarInputBoxMarginTopBottom.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginLeft, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag(); 

            // The arrow adds its own cell to this same row, to the right of the zoom box.
            RenderDropDownArrow();
           
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.RenderEndTag();
        }
        
        private void RenderToolbarSearchButton()
        {            
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Id,"SearchButton");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ButtonTableMargin.ToString());

            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
             
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, String.Empty);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "textField");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassTextInputs);
            // The search box is 100px wide; the search icon follows as a second cell in the same
            // row.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.ToolbarSearchTextBoxWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Color, DesignTimeRenderingHelper.ToolbarInputBoxColor);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ToolbarInputBoxLeftPadding.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginTop, DesignTimeRenderingHelper.ToolbarInputBoxMarginTopBottom.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginBottom,DesignTimeRenderingHelper.ToolbarInputBoxMarginTopBottom.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginLeft,DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag();

            // Uses the normal button path, so the search icon gets the same 22px fixed table as
            // other toolbar buttons.
            RenderToolbarButton(GetDesignTimeImagePathPrefix() + @"search.gif");

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            
            writer.RenderEndTag();
        }
       
        /// <summary>
        /// Writes a one-row table: the first cell holds the clipped image, and a second cell holds
        /// the label when there is text. Each info field adds its attribute only when non-null and
        /// non-empty, so an empty string means the property is left out rather than set blank.
        /// </summary>
        private static void RenderToolbarControl(HtmlTextWriter writer, ToolbarControlInfo info)
        {
            // Check controls use the iconcheck class, others iconnocheck; this is the only place
            // bCheckControl is read.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, info.bCheckControl ? DesignTimeRenderingHelper.ClassIconCheck : DesignTimeRenderingHelper.ClassIconNoCheck);

            if (info.title != null && info.title.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Title, info.title);
            }          
            if (info.tableMargin != null && info.tableMargin.Length > 0)
            {
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, info.tableMargin);
            }
            if (info.tableHeight != null && info.tableHeight.Length > 0)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, info.tableHeight);
            }
            if (info.tableWidth != null && info.tableWidth.Length > 0)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, info.tableWidth);
            }
            if (info.tableDisplay != null && info.tableDisplay.Length > 0)
            {
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, info.tableDisplay);
            }
            if (info.tableLayout != null && info.tableLayout.Length > 0)
            {
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTableLayout, info.tableLayout);
            } 
            if (info.border != null && info.border.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Border, info.border); 
            }
            if (info.cellPadding != null && info.cellPadding.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, info.cellPadding);
            }
            if (info.cellSpacing != null && info.cellSpacing.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, info.cellSpacing);
            }
                                     
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            
            if (info.vertAlign != null && info.vertAlign.Length > 0)            
                writer.AddAttribute(HtmlTextWriterAttribute.Valign, info.vertAlign);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
    
        
            // Width and table layout are applied again to the image cell so it matches the table,
            // e.g. 22px fixed for toolbar buttons.
            if (info.tableWidth != null && info.tableWidth.Length > 0)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, info.tableWidth);
            }
            if (info.tableLayout != null && info.tableLayout.Length > 0)
            {
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTableLayout, info.tableLayout);
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            DesignTimeRenderingHelper.RenderControlImage(writer, info);            
            writer.RenderEndTag();

            // Trim makes a whitespace-only label count as empty, so "  " gives no text cell.
            if (info.displayText != null && info.displayText.Trim().Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.LeftAlignment);
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.FourPixels.ToString());
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, DesignTimeRenderingHelper.TwoPixels.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Td);      
                writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassIconText);
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleWhiteSpace, DesignTimeRenderingHelper.NoWrap);
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.Write(info.displayText);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();    
        }

        /// <summary>
        /// Nests a div clipped to divWidth by divHeight, a span sized to the image with 2px margin,
        /// and the image itself, all with hidden overflow so only the clip area shows.
        /// </summary>
        private static void RenderControlImage(HtmlTextWriter writer, ToolbarControlInfo info)
        {
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            if (info.divHeight != null && info.divHeight.Length > 0)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, info.divHeight);
            }
            if (info.divWidth != null && info.divWidth.Length > 0)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, info.divWidth);
            }
            
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePadding, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.TwoPixels.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            if (info.imgHeight != null && info.imgHeight.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Height, info.imgHeight);
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, info.imgHeight); 
            }
            if (info.imgWidth != null && info.imgWidth.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Width, info.imgWidth);
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, info.imgWidth);
            }
         
            writer.RenderBeginTag(HtmlTextWriterTag.Span);

            if (info.title != null && info.title.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Title, info.title);
            }
            if (info.imgMargin != null && info.imgMargin.Length > 0)
            {
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, info.imgMargin);
            }
            if (info.imgBgPos != null && info.imgBgPos.Length > 0)
            {
                // Note: We only render the image here for design time purpose, 
                // so we don't need the style attribute for background image
                writer.AddStyleAttribute(HtmlTextWriterStyle.Left, info.imgBgPos);
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, info.imgBgPos);
            }
            if (info.imgBorder != null && info.imgBorder.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Border, info.imgBorder);
            } 
            // Zero spacing keeps the image flush against its span.
            writer.AddAttribute("hspace", DesignTimeRenderingHelper.ButtonImageSpace);
            writer.AddAttribute("vspace", DesignTimeRenderingHelper.ButtonImageSpace);
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.TopAlignment);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            // An empty imgSrc produces an image tag with no source attribute; the common style
            // leaves it empty and each caller fills it.
            if (info.imgSrc != null && info.imgSrc.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, info.imgSrc);
            }
       
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
          
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        internal void RenderReportAlbum()
        {
            // Album table: full viewer width and ReportAlbumHeight, holding the optional view bar
            // row, the main body row and the bottom divider row, in that order.
            ApplyDefaultAttributes();
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, ViewerWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, ReportAlbumHeight.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);

            // The view bar row is written only when the viewer has drilldown tabs; without it the
            // main body row takes the height instead.
            if (viewer.HasDrilldownTabs)
            {
                RenderViewBar();
            }

            RenderMainBody();

            RenderBottomDivider();

            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        private void RenderViewBar()
        {
            // The tabs are aligned with the bottom border of the viewbar. 
            // The non-tab space on the left side of the viewbar must be the same size as the viewbar border. 
            // No specified height on the viewbox means it will automatically size to the height of the tallest element contained within it.            
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.BottomAlignment);
            // With tabs the row is 28px; the other branch halves that to 14px.
            bool bHasDrilldownTabs = viewer.HasDrilldownTabs;
            if (bHasDrilldownTabs)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Height, ViewbarHeight.ToString());
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Height, ((float)ViewbarHeight.Value /2.0).ToString());
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            if (bHasDrilldownTabs)
            {
                // Left corner uses position "0px 0px" of the frame image and the right corner
                // "-5px 0px", with the tab strip between them.
                RenderViewbarBorderSpace(DesignTimeRenderingHelper.ZeroPixel + " " + DesignTimeRenderingHelper.ZeroPixel);
                RenderViewbarTabs();
                RenderViewbarBorderSpace("-" + DesignTimeRenderingHelper.ViewbarBorderSpace + " " + DesignTimeRenderingHelper.ZeroPixel);   
            }
            writer.RenderEndTag();
        }
        
        private void RenderViewbarBorderSpace(string bgPosition)
        {
            // The cell opens before attributes are queued, so all of them go to the transparent
            // 5px by 5px image; its background shows the frame image region chosen by bgPosition.
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ViewbarBorderSpace.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ViewbarBorderSpace.ToString());
            writer.AddAttribute("vspace", DesignTimeRenderingHelper.ViewbarVertHorzSpacing.ToString());
            writer.AddAttribute("hspace", DesignTimeRenderingHelper.ViewbarVertHorzSpacing.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.DefaultBorder.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);                        
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, DesignTimeRenderingHelper.DialogFrameImagePath);
            writer.AddStyleAttribute(@"background-position", bgPosition);        
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        // Only Main Report Tab is rendered
        private void RenderViewbarTabs()
        {
            // The cell's background is a fixed offset into the shared tabs image; the offset
            // values are kept as given.
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.TopAlignment);
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.LeftAlignment);
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, DesignTimeRenderingHelper.ViewbarTabImagePath);
            writer.AddStyleAttribute(@"background-position", @"0px -288px");
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            // There are no tabs so Draw a tabrow of the correct width
            Unit ViewbarTabWidth = new Unit(((float)ViewerWidth.Value - 2 * (float)DesignTimeRenderingHelper.ViewbarBorderSpace.Value));


            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            // The tab strip spans the viewer width less both 5px border spaces, e.g. 800 - 10 =
            // 790px.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, ViewbarTabWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, DesignTimeRenderingHelper.ViewbarTabHeight.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, "relative");

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.ToolbarWidth.ToString());
            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ViewbarTabHeight.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.BottomAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, ViewbarTabWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "TabBar");
            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "TabRow");
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            // Only the main report tab is written; then ten tags close, matching the cell, div,
            // table, tbody, row, cell, div, table, tbody and row opened above.
            RenderViewbarTab();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        // Render the main report tab
        private void RenderViewbarTab()
        {
            // Tab layout: a table with one row of three cells, a left edge image, a middle label
            // cell and a right edge image, each taking a different region of the tabs image.
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "TabMainReport");     
            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ViewbarTabHeight.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ViewbarTabSideWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddAttribute(HtmlTextWriterAttribute.Id, "TabLeft");
            // Left edge image, 15px by 24px, transparent with the tab image behind it at position
            // 0 0.
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ViewbarTabSideWidth.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ViewbarTabHeight.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.DefaultBorder.ToString());
            writer.AddAttribute("vspace", "0");
            writer.AddAttribute("hspace", "0");

            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "url('" + DesignTimeRenderingHelper.ViewbarTabImagePath + "')");
            writer.AddStyleAttribute("background-position", DesignTimeRenderingHelper.ZeroPixel.ToString() + " " + DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ViewbarTabMiddleWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "url('" + DesignTimeRenderingHelper.ViewbarTabImagePath + "')");
            writer.AddStyleAttribute("background-position", @"0px -24px");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingTop, DesignTimeRenderingHelper.ViewbarTabPaddingTopWidth.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleWhiteSpace, DesignTimeRenderingHelper.NoWrap);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassThumbTxtSel);
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            // Label text comes from the viewer's string resources, written as a selected link
            // inside a no-wrap span.
            writer.Write(ViewerSys.GetString("ID_MainReport"));
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ViewbarTabSideWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddAttribute(HtmlTextWriterAttribute.Id, "TabRight");
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ViewbarTabSideWidth.ToString());         
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ViewbarTabHeight.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.DefaultBorder.ToString());
            writer.AddAttribute("vspace", "0");
            writer.AddAttribute("hspace", "0");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "url('" + DesignTimeRenderingHelper.ViewbarTabImagePath + "')");
            writer.AddStyleAttribute(@"background-position", @"0px -48px");
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);
            // After the right edge image, closes image, right cell, row, tbody, table and the
            // outer tab cell.
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

        }
        
        /// <summary>
        /// Queues zero cell spacing, cell padding and border; call it immediately before the
        /// table's RenderBeginTag, because the queued attributes land on whatever tag opens next.
        /// </summary>
        private void ApplyDefaultAttributes()
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, DesignTimeRenderingHelper.DefaultCellSpacing.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, DesignTimeRenderingHelper.DefaultCellPadding.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.DefaultBorder.ToString());
        }

        private void RenderBottomDivider()
        {
            // A 5px row with frame corner images on both sides and a stretched middle cell whose
            // background is the top-bottom frame image.
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.BottomDividerHeight.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            // Corner positions are built from the 5px height: "0px -5px" on the left and "-5px
            // -5px" on the right.
            RenderViewbarBorderSpace(DesignTimeRenderingHelper.ZeroPixel + " -" + DesignTimeRenderingHelper.BottomDividerHeight);
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, "url('" + DesignTimeRenderingHelper.DialogFrameTopBottomImagePath + "')");
            writer.AddStyleAttribute(@"background-position", DesignTimeRenderingHelper.ZeroPixel + " -" + DesignTimeRenderingHelper.BottomDividerHeight.ToString());        
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.RenderEndTag();
            RenderViewbarBorderSpace("-" + DesignTimeRenderingHelper.BottomDividerHeight + " -" + DesignTimeRenderingHelper.BottomDividerHeight.ToString());
            writer.RenderEndTag();
        }
        
        private void RenderMainBody()
        {
            // Without a view bar the body row gets the album height less the 5px bottom divider,
            // e.g. 568 - 5 = 563px; with tabs the height is left to the table.
            if (!viewer.HasDrilldownTabs)
            {
                Unit mainBodyheight = new Unit((float)ReportAlbumHeight.Value - (float)BottomDividerHeight.Value);

                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, mainBodyheight.ToString());
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            // Left frame at "0px 0px", the container, then the right frame at "-5px 0px" of the
            // left-right frame image.
            RenderMainBodyLeftRightFrame(DesignTimeRenderingHelper.ZeroPixel + " " + DesignTimeRenderingHelper.ZeroPixel);

            RenderMainBodyContainer();

            RenderMainBodyLeftRightFrame(@"-" + DesignTimeRenderingHelper.MainBodyFrameBorderWidth + " " + DesignTimeRenderingHelper.ZeroPixel);
          
            writer.RenderEndTag();
        }
        
        private void RenderMainBodyLeftRightFrame(string bgPos)
        { 
            // An empty cell whose background image draws one side of the frame.
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, DesignTimeRenderingHelper.DialogFrameLeftRightImagePath);
            writer.AddStyleAttribute(@"background-position", bgPos);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.RenderEndTag();
        }

        // Render element that contains ToolPanelViewer and MainBodyPageView
        private void RenderMainBodyContainer()
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassDialogZone);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Containter");
            // The container spans both the tool panel and page view, so only the two 5px frame
            // borders are removed, e.g. 800 - 10 = 790px.
            Unit mainBodyContainerWidth = new Unit(((float)viewer.Width.Value - 2 * (float)DesignTimeRenderingHelper.MainBodyFrameBorderWidth.Value));

            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, mainBodyContainerWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, MainBodyContainerHeight.ToString());
            // Relative positioning makes this div the anchor for the absolutely positioned tool
            // panel, grabber and page view, and hidden overflow clips them to it.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);

            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            // The tool panel and grabber are written before the page view; all three are
            // absolutely placed, so order affects stacking, not layout.
            RenderToolPanelViewer();

            RenderMainBodyPageView();

            writer.RenderEndTag();

            writer.RenderEndTag();
        }

        internal void RenderToolPanelViewer()
        {
            // Parameter panel is drawn whenever selected; the group tree only when the agent
            // allows it; None draws nothing, and the page view then starts at left 0.
            switch (viewer.ToolPanelView)
            {
                case ToolPanelViewType.ParameterPanel:
                    RenderMainBodyParameterPanel();
                    RenderMainBodyHorizontalDivider();
                    break;
                case ToolPanelViewType.GroupTree:
                    if (this.ReportAgent.ShowGroupTree)
                    {
                        RenderMainBodyGroupTree();
                        RenderMainBodyHorizontalDivider();
                    }
                    break;
                case ToolPanelViewType.None:
                    break;
            }
        }

        private void RenderMainBodyHorizontalDivider()
        {
            // Grabber bar: an empty one-cell table placed absolutely at the panel's right edge
            // (left = panel width), 4px wide and as tall as the container.
            ApplyDefaultAttributes();
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Grabber");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.AbsolutePosition);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleLeft, MainBodyGroupTreeWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.MainBodyGrabberWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, MainBodyContainerHeight.ToString());
          
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();            
        }
       
        private void RenderMainBodyParameterPanel()
        {
            // Absolutely positioned palette div the width of the tool panel and the height of the
            // container; its bar and body are written only when interactive parameters exist.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Div1");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "palette");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyGroupTreeWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, MainBodyContainerHeight.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.AbsolutePosition);
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, DesignTimeRenderingHelper.PaletteBorderWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
      
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
           
            // InteractiveParameters is cast to ArrayList; a null or empty list leaves the palette
            // div empty.
            if (this.ReportAgent.InteractiveParameters != null && ((ArrayList)this.ReportAgent.InteractiveParameters).Count > 0)
            {
                RenderParameterPanelBar();
                RenderParameterPanelBody();
            }
            writer.RenderEndTag();
        }
        
        private void RenderParameterPanelBar()
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "ParametnerPanelBar");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassDialogZone);
            // Bar and table use the tool panel content width, 2px narrower than the panel.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyToolPanelContentWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);                        

            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, DesignTimeRenderingHelper.ToolbarCellPadding);
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, DesignTimeRenderingHelper.ToolbarCellSpacing);
            writer.AddAttribute(HtmlTextWriterAttribute.Width, MainBodyToolPanelContentWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);

            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            //left
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ToolbarLeftRightPadding.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, DesignTimeRenderingHelper.ToolbarLeftRightPadding.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.LeftAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            RenderParameterPanelBarButtons();           
            writer.RenderEndTag();

            //right --              
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, DesignTimeRenderingHelper.ToolbarLeftRightPadding.ToString());
            // The right cell takes 100% width and stays empty, pushing the Apply and Delete
            // buttons to the left.
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.HundredPercentage.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.RightAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.RenderEndTag();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        //Reder apply butotn and delete button
        private void RenderParameterPanelBarButtons()
        {   
            ConstructTableHelper(true);

            // Apply
            string buttonText;
            buttonText = ViewerSys.GetString("ID_Apply");

            // Both panel buttons always use the default image folder, ignoring the user image
            // folder used by toolbar buttons, and are labelled from string resources.
            RenderToolbarButton(DesignTimeRenderingHelper.ButtonImageDirectory + @"param_run.gif", buttonText, false);
            RenderToolbarButtonSeparator();
            buttonText = ViewerSys.GetString("ID_Delete");  

            RenderToolbarButton(DesignTimeRenderingHelper.ButtonImageDirectory + @"delete.gif", buttonText, false);

            ConstructTableHelper(false);
        }
        
        private void RenderParameterPanelBody()
        {
            // This div opens with nothing queued; the id and styles queued after it attach to the
            // inner div opened next.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);           
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "ParameterPanelBody");       
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowAuto);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyToolPanelContentWidth.ToString());
            // Body height is the container height less one 28px toolbar, e.g. 535 - 28 = 507px,
            // and auto overflow lets the parameter list scroll.
            Unit parameterPanelBodyHeight = new Unit((float)MainBodyContainerHeight.Value -(float)DesignTimeRenderingHelper.ToolbarHeight.Value );
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, parameterPanelBodyHeight.ToString());

            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            if (this.ReportAgent.InteractiveParameters != null && ((ArrayList)this.ReportAgent.InteractiveParameters).Count > 0)
            {
                // Each list entry is cast to ParameterField; null entries are skipped by the area
                // method.
                foreach (ParameterField parameter in (ArrayList)this.ReportAgent.InteractiveParameters)
                {          
                    RenderParameterPanelParameterArea(parameter);
                }
            }
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        private void RenderParameterPanelAdvancedDialogButton()
        {
            // Advanced button: an iconnocheck table containing a 14px by 16px clip div, a 14px
            // positioned div and the param_adv.gif image at its origin.
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, DesignTimeRenderingHelper.ToolbarCellPadding);
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, DesignTimeRenderingHelper.ToolbarCellSpacing);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, ClassIconNoCheck);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, DesignTimeRenderingHelper.DisplayBlock);
            
            //for rendering the advanced dialog button for parameter panel
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            Unit Width = new Unit(14, UnitType.Pixel);
            Unit Height = new Unit(16, UnitType.Pixel);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePadding, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Width.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
                 
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.TopAlignment);
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute("hspace", DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonImageDirectory + @"param_adv.gif");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleLeft, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();

            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

        }

        private void RenderParameterPanelParameterArea(ParameterField parameter)
        {
            // Null parameters are skipped without writing anything.
            if (parameter == null)
                return;
            
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyToolPanelContentWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            Unit rightOffset = DesignTimeRenderingHelper.TwoPixels;
            // Each right-hand icon slot is the 16px image plus 2px on each side: 16 + 2*2 = 20px.
            Unit rightTextWidth = new Unit((float)DesignTimeRenderingHelper.ButtonImageWidthHeight.Value + (float)2*rightOffset.Value);
            Unit rightIconWidth = rightTextWidth;//Full size image for text field

            // The reserved right width grows by one 20px slot per extra icon: 20px base, 40px with
            // data fetching or read-only, 60px with both.
            if (((parameter.ParameterFieldUsage2 & ParameterFieldUsage2.DataFetching) == ParameterFieldUsage2.DataFetching))
            {
                rightIconWidth = new Unit((float)rightIconWidth.Value + (float)rightTextWidth.Value);
            }
            if (!((parameter.ParameterFieldUsage2 & ParameterFieldUsage2.EditableOnPanel) == ParameterFieldUsage2.EditableOnPanel))
            {
                rightIconWidth = new Unit((float)rightIconWidth.Value + (float)rightTextWidth.Value);
            }
            
            // Header line: left arrow icon, the label text, then the optional read-only and
            // data-fetching icons on the right.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "stackedTabLabel crvnoselect thumbtxt");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            //left icon area
            writer.AddAttribute(HtmlTextWriterAttribute.Class,"stackedTabIconCtn");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleRight, DesignTimeRenderingHelper.ZeroPixel.ToString());

            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, @"url('" + DesignTimeRenderingHelper.ParameterBarArrowImagePath + "')");
            // The arrow image is shifted by its own 16px width, giving the position "-16px 0px" in
            // the stacked tab image.
            writer.AddStyleAttribute(@"background-position", @"-" + DesignTimeRenderingHelper.ButtonImageWidthHeight + @" " + DesignTimeRenderingHelper.ZeroPixel);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleFloat, DesignTimeRenderingHelper.StyleLeft.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);
            writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute("hspace", DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();

            writer.RenderEndTag();

            //The middle text area;
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "stackedTabText");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginLeft, rightOffset.ToString());
            // The right margin reserves room for the icons, e.g. 60px when both optional icons are
            // shown.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginRight, rightIconWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.HundredPercentage.ToString());

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            string enterString = ViewerSys.GetString("ID_Enter");
            // Label is the resource text, a space, then the parameter name.
            writer.Write(enterString);
            writer.Write(" ");
            writer.Write(parameter.Name);
            writer.RenderEndTag();

            if (!((parameter.ParameterFieldUsage2 & ParameterFieldUsage2.EditableOnPanel) == ParameterFieldUsage2.EditableOnPanel))
            {             
                //render the readonly button
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "stackedTabIconCtn");
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, DesignTimeRenderingHelper.DisplayBlock);
                // Read-only icon, shown only for parameters not editable on the panel, sits in the
                // first slot 20px from the right.
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleRight, rightTextWidth.ToString());

                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, @"url('" + DesignTimeRenderingHelper.ButtonImageDirectory + @"param_readonly.gif')");
                writer.AddStyleAttribute(@"background-position", DesignTimeRenderingHelper.ZeroPixel + " " + DesignTimeRenderingHelper.ZeroPixel);
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleFloat, DesignTimeRenderingHelper.StyleLeft.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);
                writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.ZeroPixel.ToString());
                writer.AddAttribute("hspace", ZeroPixel.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();

                writer.RenderEndTag();
                
            }

            // show the data fetching icon
            if (((parameter.ParameterFieldUsage2 & ParameterFieldUsage2.DataFetching) == ParameterFieldUsage2.DataFetching))
            {
               
                //render the data fetching button
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "stackedTabIconCtn");
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, DesignTimeRenderingHelper.DisplayBlock);

                // if no readonly icon is shown
                Unit iconRightPosition;
                // Data fetching icon goes to 20px from the right, or 40px when the read-only icon
                // already takes that slot.
                if (((parameter.ParameterFieldUsage2 & ParameterFieldUsage2.EditableOnPanel) == ParameterFieldUsage2.EditableOnPanel))
                {
                    iconRightPosition = rightTextWidth;                    
                }
                else
                    // if the readonly icon is shown
                {
                    iconRightPosition = new Unit((float)rightTextWidth.Value * 2, UnitType.Pixel);
                }
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleRight, iconRightPosition.ToString());

                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundImage, @"url('" + DesignTimeRenderingHelper.ButtonImageDirectory + @"param_datafetching.gif')");
                writer.AddStyleAttribute(@"background-position", DesignTimeRenderingHelper.ZeroPixel + " " + DesignTimeRenderingHelper.ZeroPixel);
                writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleFloat, DesignTimeRenderingHelper.StyleLeft.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.ButtonTransparentImage);
                writer.AddAttribute(HtmlTextWriterAttribute.Height, DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.ZeroPixel.ToString());
                writer.AddAttribute("hspace", ZeroPixel.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();

                writer.RenderEndTag();
            }
            
            // Closes the header div; the input row follows.
            writer.RenderEndTag();
                 
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // Queued after the plain div opens, so this width lands on the next div instead.
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyToolPanelContentWidth.ToString());
            
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "iactParamRowBg iactParamRow iactParamRowIE");
                            
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "iactParamValue");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "iactTextFieldBg iactTextFieldIE");
            
            // The negative margin cancels the reserved icon width, e.g. 20px becomes "-20px", so
            // the 100% wide input can span the icon area too.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMarginRight,"-"+ rightIconWidth );
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.HundredPercentage.ToString());
            
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.AddAttribute(HtmlTextWriterAttribute.Class, "iactParamRight");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            // The advanced dialog button appears only for parameters editable on the panel, the
            // inverse of the read-only icon.
            if (((parameter.ParameterFieldUsage2 & ParameterFieldUsage2.EditableOnPanel) == ParameterFieldUsage2.EditableOnPanel))
            {
                RenderParameterPanelAdvancedDialogButton();
            }            
            writer.RenderEndTag();

            // Closes the row, the sized div, the plain div and the outermost area div opened at
            // the start.
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        private void RenderMainBodyGroupTree()
        {
            // Same absolute palette as the parameter panel, here holding the group tree view.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Div1");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "palette");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyGroupTreeWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, MainBodyContainerHeight.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.AbsolutePosition);
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, DesignTimeRenderingHelper.PaletteBorderWidth.ToString());
            
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            RenderMainBodyGroupTreeView();

            writer.RenderEndTag();
        }

        private void RenderMainBodyGroupTreeView()
        {
            // This div opens with nothing queued; the Tree id, class and styles queued next attach
            // to the inner div.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);        
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "InsetBorder");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Tree");
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.LeftAlignment);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowAuto);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePadding, DesignTimeRenderingHelper.GroupTreePaddingSize.ToString());
            if (viewer.GroupTreeStyle.BackColor != Color.Empty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, ColorTranslator.ToHtml(viewer.GroupTreeStyle.BackColor));
            if (viewer.GroupTreeStyle.BorderColor != Color.Empty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, ColorTranslator.ToHtml(viewer.GroupTreeStyle.BorderColor));
            if (viewer.GroupTreeStyle.BorderStyle != BorderStyle.NotSet)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, viewer.GroupTreeStyle.BorderStyle.ToString());
            // Group tree style border values appear only when set; an empty border width
            // contributes 0 to the sizes below.
            Unit borderWidth = viewer.GroupTreeStyle.BorderWidth;
            if (borderWidth != Unit.Empty)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, borderWidth.ToString());
            }
           
            // The tree panel removes the border from both sides, e.g. 200 - 2*1 = 198px wide and
            // 535 - 2 = 533px high for a 1px border.
            Unit treePanelWidth = new Unit((float)MainBodyGroupTreeWidth.Value - 2 * (float)borderWidth.Value);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, treePanelWidth.ToString());
            Unit treePanelHeight = new Unit((float)MainBodyContainerHeight.Value - 2 * (float)borderWidth.Value);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, treePanelHeight.ToString());

            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Tree_Span");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);

            RenderGroupTreeItems();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
      
        /// <summary>
        /// Combo preview: a palette div with a two-cell table, a menu cell showing placeholder text
        /// and a drop-down arrow cell.
        /// </summary>
        private void RenderMainBodyGroupTreeCombo()
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "palette");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.GroupTreeComboBorderWidth + " " + DesignTimeRenderingHelper.GroupTreeComboBorderStyle);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePadding, DesignTimeRenderingHelper.GroupTreePaddingSize.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Combo");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.GroupTreeComboMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, DesignTimeRenderingHelper.DisplayBlock);

            // For a 200px panel: 200 - 8 - 4 - 2 - 4 = 182px, removing padding, margin, palette
            // border and inset border from both sides.
            Unit GroupTreeComboWidth = new Unit((float)MainBodyGroupTreeWidth.Value
                - 2 * (float)DesignTimeRenderingHelper.GroupTreePaddingSize.Value
                - 2 * (float)DesignTimeRenderingHelper.GroupTreeComboMargin.Value
                - 2 * (float)DesignTimeRenderingHelper.PaletteBorderWidth.Value
                - 2 * (float)DesignTimeRenderingHelper.InsetBorderWidth.Value);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, GroupTreeComboWidth.ToString());
            ApplyDefaultAttributes();
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "Combo_Menu");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "combonocheck");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, DesignTimeRenderingHelper.GroupTreeComboHeight.ToString());
            // The text area leaves room for the 13px arrow cell, 182 - 13 = 169px, and its text
            // box loses 2px padding on each side, 165px.
            Unit comboMenuWidth = new Unit((float)GroupTreeComboWidth.Value - (float)DesignTimeRenderingHelper.GroupTreeComboDropDownWidth.Value);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, comboMenuWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, DesignTimeRenderingHelper.DisplayBlock);
            ApplyDefaultAttributes();

            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);

            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.GroupTreeComboTextBoxPadding.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, DesignTimeRenderingHelper.GroupTreeComboTextBoxPadding.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Align, DesignTimeRenderingHelper.LeftAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
         
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassIconText);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleWhiteSpace, DesignTimeRenderingHelper.NoWrap);
            Unit GroupTreeComboTextBoxWidth = new Unit((float)comboMenuWidth.Value - 2 * (float)DesignTimeRenderingHelper.GroupTreeComboTextBoxPadding.Value);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, GroupTreeComboTextBoxWidth.ToString());

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // Fixed placeholder text stands in for a group name.
            writer.Write("----------");
            writer.RenderEndTag();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

            RenderDropDownArrow();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        /// <summary>
        /// Writes one table cell, 13px wide, holding a clipped arrow image; callers place it inside
        /// an open row.
        /// </summary>
        private void RenderDropDownArrow()
        {
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Width, DesignTimeRenderingHelper.GroupTreeComboDropDownWidth.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
           
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "iconnocheck");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, DesignTimeRenderingHelper.GroupTreeComboHeight.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleDisplay, DesignTimeRenderingHelper.DisplayBlock);
            ApplyDefaultAttributes();
            
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tbody);
            writer.AddAttribute(HtmlTextWriterAttribute.Valign, DesignTimeRenderingHelper.MiddleAlignment);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);

            // Clip div is the 7px by 12px arrow plus 2px on every side: 11px wide by 16px high.
            Unit DivWidth = new Unit((float)DesignTimeRenderingHelper.GroupTreeComboArrowImageWidth.Value + 2 * (float)DesignTimeRenderingHelper.GroupTreeComboArrowImageMargin.Value);
            Unit DivHeight = new Unit((float)DesignTimeRenderingHelper.GroupTreeComboArrowImageHeight.Value + 2 * (float)DesignTimeRenderingHelper.GroupTreeComboArrowImageMargin.Value);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, DivHeight.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DivWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
         
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "IconImg_arrow");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePadding, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.GroupTreeComboArrowImageMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, DesignTimeRenderingHelper.GroupTreeComboArrowImageHeight.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, DesignTimeRenderingHelper.GroupTreeComboArrowImageWidth.ToString());

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "ArrowDropDown");
            writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.GroupTreeComboArrowImagePath);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.GroupTreeComboArrowImageMargin.ToString());
            writer.AddAttribute(HtmlTextWriterAttribute.Border, DesignTimeRenderingHelper.DefaultBorder.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleLeft, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            // Fixed vertical offset selecting the arrow within menus.gif, kept as given.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, "-83px");
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();

            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();

            writer.RenderEndTag();
        }
        
        private void RenderMainBodyPageView()
        {
            // Absolute gray backdrop the size of the page view area, starting at left 0 or right
            // after the panel and grabber, e.g. 200 + 4 = 204px; auto overflow scrolls oversized
            // pages.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "insetBorder");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "PageViewBackground");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, DesignTimeRenderingHelper.MainBodyPageViewBgColor);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, MainBodyContainerHeight.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, MainBodyPageViewWidth.ToString());
            Unit myMainBodyPageViewLeft = viewer.ToolPanelView != ToolPanelViewType.None ? new Unit((float)MainBodyGroupTreeWidth.Value + (float)DesignTimeRenderingHelper.MainBodyGrabberWidth.Value) : DesignTimeRenderingHelper.ZeroPixel;
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleLeft, myMainBodyPageViewLeft.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, DesignTimeRenderingHelper.ZeroPixel.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowAuto);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.AbsolutePosition);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTextAlign, DesignTimeRenderingHelper.CenterAlignment);

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            
            int pageWidth, pageHeight;
            // Page size and margins come from the report via the agent; the drawn page adds margin
            // and border width to each side, e.g. 600 + 10 + 2 = 612px wide.
            ReportAlbum.GetReportPageWidthHeight(viewer, this.ReportAgent, out pageWidth, out pageHeight);
            int horzPageMargin, vertPageMargin, horzPageBorderWidth, vertPageBorderWidth;
            ReportAlbum.GetReportPageMargin(viewer, this.ReportAgent, out horzPageMargin, out vertPageMargin, out horzPageBorderWidth, out vertPageBorderWidth);
            Unit myPageWidth = new Unit((float)pageWidth + (float)horzPageMargin + (float)horzPageBorderWidth);
            Unit myPageHeight = new Unit((float)pageHeight + (float)vertPageMargin + (float)vertPageBorderWidth);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, myPageHeight.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, myPageWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, DesignTimeRenderingHelper.ZeroPixel.ToString());
            // The page wrapper is offset 4px from the top left of the backdrop.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleLeft, DesignTimeRenderingHelper.MainBodyPageStartOffset.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, DesignTimeRenderingHelper.MainBodyPageStartOffset.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowVisible);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTextAlign, DesignTimeRenderingHelper.LeftAlignment);

            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            
            Unit myPageHorzMargin = new Unit((float)horzPageMargin);
            Unit myPageVertMargin = new Unit((float)vertPageMargin);
            Unit myPageRightMargin = new Unit((float)horzPageBorderWidth);
            Unit myPageBottomMargin = new Unit((float)vertPageBorderWidth);
            
            // Padding places the report content inside the page border, using the margins from
            // GetReportPageMargin.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingLeft, myPageHorzMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingTop, myPageVertMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingRight, myPageRightMargin.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePaddingBottom, myPageBottomMargin.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, DesignTimeRenderingHelper.ReportPageBorderWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, DesignTimeRenderingHelper.ReportPageBorderColor);
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, DesignTimeRenderingHelper.ReportPageBorderStyle);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, myPageWidth.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, myPageHeight.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, DesignTimeRenderingHelper.ReportPageBgColor);
            // z-index 1 keeps the white page above the shadow div written after it.
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleZIndex, DesignTimeRenderingHelper.ReportPageZIndex);
      
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "ReportPage");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            // The rendered page is written as its style block followed by its body markup.
            HtmlContent content = viewer.PageViewer.RenderPage();

            writer.AddAttribute(HtmlTextWriterAttribute.Name, "RaltaNixViewer$ct102");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "RaltaNixViewer$ct102");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "crystalstyle");
            // Writing text does not consume queued attributes, so the name, id and class queued
            // above still go to the div opened below.
            writer.WriteLine(content.Style);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.WriteLine(content.Body);
            writer.RenderEndTag();
            
            writer.RenderEndTag();

            // Shadow is an absolute gray div of the page's size offset 2px down and right, blurred
            // by a legacy Internet Explorer filter.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "menuShadow");
            writer.AddAttribute(HtmlTextWriterAttribute.Id, "PageShadow");
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleFilter, "progid:DXImageTransform.Microsoft.Blur(PixelRadius='2', MakeShadow='false', ShadowOpacity='0.75')");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, myPageHeight.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, myPageWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleMargin, "0px auto");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor,DesignTimeRenderingHelper.ReportPageShadowColor);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleTop, DesignTimeRenderingHelper.ReportPageShadowOffset.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleLeft, DesignTimeRenderingHelper.ReportPageShadowOffset.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.AbsolutePosition);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.RenderEndTag();

            // Closes the page wrapper, then the backdrop.
            writer.RenderEndTag();

            writer.RenderEndTag();
        }

        private void RenderGroupTreeItems()
        {
            // Builds the totaller first, then reads its tree; missing tree, root or subgroup list
            // ends the method without writing anything.
            this.ReportAgent.GetTotaller(1);
            TotallerTree tree = this.ReportAgent.TotallerTree;
            if (tree == null) return;

            TotallerTreeNode treeRoot = tree.TreeRoot;
            if (treeRoot == null) return;

            TotallerTreeNodes sgNodes = treeRoot.SubGroupNodes;
            if (sgNodes == null) return;

            // Only top-level subgroups are listed; deeper levels are not expanded in the preview.
            for (int i = 0; i < sgNodes.Count; i++)
            {
                TotallerTreeNode sgNode = sgNodes[i];
                if (sgNode == null) continue;

                // Ids come from the fixed prefix plus the index, so skipping a null node leaves a
                // gap, e.g. nodes 0 and 2 give suffixes 0 and 2.
                writer.AddAttribute(HtmlTextWriterAttribute.Id, "_CWTWe_" + i);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "trElt");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);

                // A plus image appears only for nodes that have children.
                if (sgNode.NumberOfChildren > 0)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "trPlus");
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, DesignTimeRenderingHelper.GroupTreeDrillDownImagePath);
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                }

                writer.AddAttribute(HtmlTextWriterAttribute.Class, "treeNormal");
                FontInfo font = viewer.GroupTreeStyle.Font;
                // Font names are joined with commas in their listed order, e.g. Arial and Verdana
                // become "Arial,Verdana".
                if (font.Name != null && font.Name.Length > 0)
                {
                    StringBuilder fontNames = new StringBuilder();
                    string[] fontNameArray = viewer.GroupTreeStyle.Font.Names;
                    for (int j = 0; j < fontNameArray.Length; j++)
                    {
                        fontNames.Append(fontNameArray[j]);
                        if (j != fontNameArray.Length - 1)
                            fontNames.Append(",");
                    }
                    if (fontNames.ToString().Length > 0)
                        writer.AddStyleAttribute(HtmlTextWriterStyle.FontFamily, fontNames.ToString());
                }
                if (!font.Size.IsEmpty)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, font.Size.ToString());
                if (!viewer.GroupTreeStyle.ForeColor.IsEmpty)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Color, ColorTranslator.ToHtml(viewer.GroupTreeStyle.ForeColor));
                if (font.Bold)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontWeight, "bold");
                if (font.Italic)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.FontStyle, "italic");

                // Each enabled decoration adds a space and its keyword, e.g. underline plus
                // strikeout gives " underline line-through".
                StringBuilder textDecorationBuild = new StringBuilder();
                if (font.Underline)
                    textDecorationBuild.Append(" underline");
                if (font.Overline)
                    textDecorationBuild.Append(" overline");
                if (font.Strikeout)
                    textDecorationBuild.Append(" line-through");
                if (textDecorationBuild.ToString().Length > 0)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.TextDecoration, textDecorationBuild.ToString());

                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.Write(sgNode.GroupName);
                writer.RenderEndTag();
              
                writer.RenderEndTag();
            }
        }

        
        internal void RenderStart()
        {
            // Opens the outer div, closed by RenderEnd; everything written between the two calls
            // sits inside it.
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DesignTimeRenderingHelper.ClassDialogZone);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, viewer.UniqueID);
            writer.AddAttribute(@"dir", @"ltr");
           
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderColor, ColorTranslator.ToHtml(viewer.BorderColor));
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderStyle, viewer.BorderStyle.ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderWidth, viewer.BorderWidth.ToString());
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StyleOverflow, DesignTimeRenderingHelper.OverflowHidden);
            writer.AddStyleAttribute(DesignTimeRenderingHelper.StylePosition, DesignTimeRenderingHelper.RelativePosition);
           
            // Size includes the border on both sides, e.g. 800 wide with a 1px border writes 802.
            double borderWidth = 2 * viewer.BorderWidth.Value;
           
            //Make sure the width and height contain borderWidth
            double controlWidth = 0;
            controlWidth = ViewerWidth.Value + borderWidth;
                  
            double controlHeight = viewer.Height.Value + borderWidth;

            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, controlWidth.ToString()); //Use this to coutain borders
            writer.AddStyleAttribute(HtmlTextWriterStyle.Height, controlHeight.ToString()); //Use this to coutain borders
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

        }

        internal void RenderEnd()
        {
            // Closes the outer div opened by RenderStart; it must be the last tag still open when
            // this runs.
            writer.RenderEndTag();
        }

        #region Data

        /// <summary>
        /// CSS property names for styles that HtmlTextWriterStyle has no member for, passed as
        /// plain strings.
        /// </summary>
        private static readonly string StyleMargin = @"margin";

        private static readonly string StyleDisplay = @"display";

        private static readonly string StyleOverflow = @"overflow";

        private static readonly string StylePosition = @"position";

        private static readonly string StyleWhiteSpace = @"white-space";

        private static readonly string StylePadding = @"padding";

        private static readonly string StylePaddingTop = @"padding-top";

        private static readonly string StylePaddingBottom = @"padding-bottom";

        private static readonly string StylePaddingLeft = @"padding-left";

        private static readonly string StylePaddingRight = @"padding-right";

        private static readonly string StyleMarginTop = @"margin-top";

        private static readonly string StyleMarginBottom = @"margin-bottom";

        private static readonly string StyleMarginLeft = @"margin-left";

        private static readonly string StyleMarginRight = @"margin-right";
       
        private static readonly string StyleTop = @"top";

        private static readonly string StyleLeft = @"left";

        private static readonly string StyleRight = @"right";

        private static readonly string StyleTextAlign = @"text-align";

        private static readonly string StyleZIndex = @"z-index";

        private static readonly string StyleFloat = @"float";

        private static readonly string StyleFilter = @"filter";

        /// <summary>
        /// Class names that the viewer's stylesheets are expected to define for the preview
        /// elements.
        /// </summary>
        private static readonly string ClassDialogZone = @"dialogzone";

        private static readonly string ClassIconNoCheck = @"iconnocheck";
                                                            
        private static readonly string ClassIconCheck = @"iconcheck";

        private static readonly string ClassThumbTxtSel = @"thumbtxtsel";

        private static readonly string ClassIconText = @"icontext";

        private static readonly string ClassTextInputs = @"textinputs";

        /// <summary>
        /// Static initializers run in textual order, so every field built from another field must
        /// be declared after it, as these pixel units are before their users.
        /// </summary>
        private static readonly Unit ZeroPixel = new Unit(0, UnitType.Pixel);

        private static readonly Unit OnePixel = new Unit(1, UnitType.Pixel);

        private static readonly Unit TwoPixels = new Unit(2, UnitType.Pixel);
        
        private static readonly Unit ThreePixels = new Unit(3, UnitType.Pixel);

        private static readonly Unit FourPixels = new Unit(4, UnitType.Pixel);

        private static readonly Unit FivePixels = new Unit(5, UnitType.Pixel);

        private static readonly Unit SixPixels= new Unit(6, UnitType.Pixel);

        private static readonly Unit SevenPixels = new Unit(7, UnitType.Pixel);

        private static readonly Unit ThirteenPixels = new Unit(13, UnitType.Pixel);
  
        private static readonly Unit TwentyPixels = new Unit(20, UnitType.Pixel);

        private static readonly Unit TwentyTwoPixels = new Unit(22, UnitType.Pixel);
        
        private static readonly Unit HundredPercentage = new Unit(100, UnitType.Percentage);
        
        private static readonly string ToolbarCellPadding = @"0";
       
        private static readonly string ToolbarCellSpacing = @"0";
       
        /// <summary>
        /// Shares the 100% unit declared above it.
        /// </summary>
        private static readonly Unit ToolbarWidth = HundredPercentage; 
      
        /// <summary>
        /// Used for both toolbar heights and for trimming the parameter panel body.
        /// </summary>
        private static readonly Unit ToolbarHeight = new Unit(28);

        private static readonly string OverflowHidden = @"hidden";

        private static readonly string OverflowAuto = @"auto";  

        private static readonly string OverflowVisible = @"visible";

        private static readonly string TopAlignment = @"top";

        private static readonly string MiddleAlignment = @"middle";

        private static readonly string BottomAlignment = @"bottom";

        private static readonly string CenterAlignment = @"center";

        private static readonly string LeftAlignment = @"left";

        private static readonly string RightAlignment = @"right";

        private static readonly string RelativePosition = @"relative";

        private static readonly string AbsolutePosition = @"absolute";

        private static readonly string NoWrap = @"nowrap";

        private static readonly Unit ToolbarLeftRightPadding = DesignTimeRenderingHelper.FourPixels;

        private static readonly Unit ButtonTableMargin = OnePixel;
       
        private static readonly Unit GotoPageButtonTotalAreaWidth = new Unit(37, UnitType.Pixel);

        private static readonly Unit GotoPageButtonTotalAreaMargin = DesignTimeRenderingHelper.FourPixels;
        
        private static readonly Unit GotoPageButtonInputBoxWidth = new Unit(30);
        
        private static readonly string ToolbarInputBoxColor = @"black";

        private static readonly Unit ToolbarInputBoxMarginTopBottom = DesignTimeRenderingHelper.OnePixel;

        private static readonly Unit ToolbarInputBoxLeftPadding = DesignTimeRenderingHelper.TwoPixels;

        private static readonly Unit ToolbarZoomListBoxWidth = new Unit(47);

        private static readonly Unit ToolbarSearchTextBoxWidth = new Unit(100);

        /// <summary>
        /// Read by the height calculations as well as by RenderHorizontalDivider; keep both in
        /// step.
        /// </summary>
        private static Unit HorizontalDividerTopMargin = DesignTimeRenderingHelper.ZeroPixel;
      
        private static Unit HorizontalDividerBottomMargin = DesignTimeRenderingHelper.TwoPixels;
        
        private static Unit HorizontalDividerLeftRightMargin = DesignTimeRenderingHelper.FourPixels;

        private static Unit HorizontalDividerHeight = DesignTimeRenderingHelper.TwoPixels;

        private static Unit HorizontalDividerWidth = DesignTimeRenderingHelper.HundredPercentage;

        private static string HorizontalDividerBgRepeat = @"repeat-x";

        private static Unit ToolbarButtonSeparatorHeight = DesignTimeRenderingHelper.TwentyTwoPixels;

        private static Unit ToolbarButtonSeparatorWidth = DesignTimeRenderingHelper.SixPixels;

        /// <summary>
        /// Logo sizes feed the 24px by 116px clip and 25px table computed in RenderToolbarBOLogo.
        /// </summary>
        private static Unit ToolbarBOLogoImageHeight =  DesignTimeRenderingHelper.TwentyPixels;

        private static Unit ToolbarBOLogoImageWidth = new Unit(112);
        
        private static Unit ToolbarBOLogoImageMargin = DesignTimeRenderingHelper.TwoPixels;

        private static Unit ToolbarBOLogoTableMargin = DesignTimeRenderingHelper.OnePixel;

        /// <summary>
        /// Table size for each toolbar button, 2px larger than the 20px clip around its 16px image.
        /// </summary>
        private static readonly Unit ButtonTableHeight = DesignTimeRenderingHelper.TwentyTwoPixels;

        private static readonly Unit ButtonTableWidth = DesignTimeRenderingHelper.TwentyTwoPixels;

        private static readonly string ButtonTableDisplay = @"block";

        private static readonly string StyleTableLayout = @"table-layout";

        private static readonly string ButtonTableLayout = @"fixed";
        
        private static readonly Unit ButtonWidthHeight = DesignTimeRenderingHelper.TwentyPixels;

        private static readonly Unit ButtonImageStyleMargin = DesignTimeRenderingHelper.ZeroPixel;

        /// <summary>
        /// Used as the image's left and top offset, shifting each button image 3px up and left.
        /// </summary>
        private static readonly Unit ButtonImageStyleBackgroundPosition = new Unit(-3);

        private static readonly Unit ButtonBorder = DesignTimeRenderingHelper.ZeroPixel;

        /// <summary>
        /// Also drives the 20px icon slots in the parameter panel.
        /// </summary>
        private static readonly Unit ButtonImageWidthHeight = new Unit(16);
        
        private static readonly string ButtonImageSpace = @"0";
 
        /// <summary>
        /// Evaluated once at type initialization, so a later change to the static files folder is
        /// not seen.
        /// </summary>
        private static readonly string ButtonImageDirectory = DesignTimeRenderingHelper.GetDefaultDesignTimeImagePathPrefix();

        private static readonly string DHTMLLibImageDirectory = DesignTimeRenderingHelper.GetDesignTimeDHTMLLibImagePathPrefix();

        /// <summary>
        /// Reads DHTMLLibImageDirectory, which must stay declared above this line for
        /// initialization order.
        /// </summary>
        private static readonly string ButtonTransparentImage = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"..\transp.gif";   
  
        private static readonly string DefaultBorder = @"0";
  
        private static readonly string DefaultCellPadding = @"0";
  
        private static readonly string DefaultCellSpacing = @"0";

        //ViewBoxOuter(border and tabs) - TABLE
        private static readonly Unit ViewbarBorderSpace = DesignTimeRenderingHelper.FivePixels;

        /// <summary>
        /// Matches the view bar height subtracted in MainBodyContainerHeight.
        /// </summary>
        private static readonly Unit ViewbarHeight = new Unit(28);

        private static readonly Unit ViewbarTabHeight = new Unit(24);    
        
        private static readonly Unit ViewbarTabSideWidth = new Unit(15);

        private static readonly Unit ViewbarTabMiddleWidth = new Unit(77);

        private static readonly Unit ViewbarTabPaddingTopWidth = DesignTimeRenderingHelper.ThreePixels;
  
        private static readonly Unit ViewbarVertHorzSpacing = DesignTimeRenderingHelper.ZeroPixel;  

        /// <summary>
        /// Derived from ButtonImageDirectory, so it is also fixed at type initialization.
        /// </summary>
        private static readonly string ParameterBarArrowImagePath = DesignTimeRenderingHelper.ButtonImageDirectory + @"StackedTab.gif";
   
        private static readonly string ViewbarTabImagePath = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"tabs.gif";

        private static readonly string DialogFrameImagePath = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"dialogframe.gif";
       
        private static readonly string DialogFrameTopBottomImagePath = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"dialogframetopbottom.gif";

        private static readonly string DialogFrameLeftRightImagePath = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"dialogframeleftright.gif";

        //the horizontal divider under the MainBody TABLE
        private static readonly Unit BottomDividerHeight = DesignTimeRenderingHelper.FivePixels;

        /// <summary>
        /// Removed twice from every container width calculation, once per side.
        /// </summary>
        private static readonly Unit MainBodyFrameBorderWidth = DesignTimeRenderingHelper.FivePixels;  

        /// <summary>
        /// Width of the grabber between the tool panel and the page view.
        /// </summary>
        private static readonly Unit MainBodyGrabberWidth = DesignTimeRenderingHelper.FourPixels;

        private static readonly string GroupTreeComboBorderWidth = @"medium";
     
        private static readonly string GroupTreeComboBorderStyle = @"none";

        private static readonly Unit GroupTreePaddingSize = DesignTimeRenderingHelper.FourPixels;    
        
        private static readonly Unit GroupTreeComboMargin = DesignTimeRenderingHelper.TwoPixels;

        private static readonly string DisplayBlock = @"block";

        /// <summary>
        /// Width of every drop-down arrow cell, including the zoom list's.
        /// </summary>
        private static readonly Unit GroupTreeComboDropDownWidth = DesignTimeRenderingHelper.ThirteenPixels;

        private static readonly Unit GroupTreeComboHeight = new Unit(18);    

        private static readonly Unit GroupTreeComboTextBoxPadding = DesignTimeRenderingHelper.TwoPixels;
       
        private static readonly Unit GroupTreeComboArrowImageMargin = DesignTimeRenderingHelper.TwoPixels; 

        private static readonly Unit GroupTreeComboArrowImageHeight = new Unit(12);

        private static readonly Unit GroupTreeComboArrowImageWidth = DesignTimeRenderingHelper.SevenPixels;

        private static readonly string GroupTreeComboArrowImagePath = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"menus.gif";

        private static readonly string GroupTreeDrillDownImagePath = DesignTimeRenderingHelper.DHTMLLibImageDirectory + @"..\plus.gif";
      
        private static readonly Unit InsetBorderWidth = DesignTimeRenderingHelper.TwoPixels;

        private static readonly Unit PaletteBorderWidth = DesignTimeRenderingHelper.OnePixel;
       
        /// <summary>
        /// Gray backdrop behind the report page.
        /// </summary>
        private static readonly string MainBodyPageViewBgColor = @"rgb(142,142,142)";

        private static readonly Unit MainBodyPageStartOffset = DesignTimeRenderingHelper.FourPixels;
        
        // ReportPage
        private static readonly Unit ReportPageBorderWidth = DesignTimeRenderingHelper.OnePixel;

        private static readonly string ReportPageBorderStyle = @"solid";
        
        private static readonly string ReportPageBorderColor = @"black";
       
        private static readonly string ReportPageBgColor = @"white";
      
        /// <summary>
        /// Places the page above its shadow.
        /// </summary>
        private static readonly string ReportPageZIndex = @"1";

        private static readonly string ReportPageShadowColor = @"#737373";

        private static readonly Unit ReportPageShadowOffset = DesignTimeRenderingHelper.TwoPixels;

        #endregion

        /// <summary>
        /// Plain bag of strings describing one toolbar control's table, clip div and image; empty
        /// or null fields are skipped when rendering.
        /// </summary>
        private class ToolbarControlInfo
        {
            public ToolbarControlInfo(string title,
            string tableMargin,
            string tableHeight,
            string tableWidth,
            string tableDisplay,
            string tableLayout,
            string border,
            string cellPadding,
            string cellSpacing,
            string vertAlign,
            string divHeight,
            string divWidth,
            string imgSrc,
            string imgMargin,
            string imgBgURL,
            string imgBgPos,
            string imgBorder,
            string imgHeight,
            string imgWidth,
            string displayText,
            bool bCheckControl)
            {
                this.title = title;
                this.tableMargin = tableMargin;
                this.tableHeight = tableHeight;
                this.tableWidth = tableWidth;
                this.tableDisplay = tableDisplay;
                this.tableLayout = tableLayout;
                this.border = border;
                this.cellPadding = cellPadding;
                this.cellSpacing = cellSpacing;
                this.vertAlign = vertAlign;
                this.divHeight = divHeight;
                this.divWidth = divWidth;
                this.imgSrc = imgSrc;
                this.imgMargin = imgMargin;
                this.imgBgURL = imgBgURL;
                this.imgBgPos = imgBgPos;
                this.imgBorder = imgBorder;
                this.imgHeight = imgHeight;
                this.imgWidth = imgWidth;
                this.displayText = displayText;
                this.bCheckControl = bCheckControl;
            }

            /// <summary>
            /// Field-by-field copy, so the new object can be changed without touching the source.
            /// </summary>
            public ToolbarControlInfo(ToolbarControlInfo sourceInfo)
            {
                this.title = sourceInfo.title;
                this.tableMargin = sourceInfo.tableMargin;
                this.tableHeight = sourceInfo.tableHeight;
                this.tableWidth = sourceInfo.tableWidth;
                this.tableDisplay = sourceInfo.tableDisplay;
                this.tableLayout = sourceInfo.tableLayout;
                this.border = sourceInfo.border;
                this.cellPadding = sourceInfo.cellPadding;
                this.cellSpacing = sourceInfo.cellSpacing;
                this.vertAlign = sourceInfo.vertAlign;
                this.divHeight = sourceInfo.divHeight;
                this.divWidth = sourceInfo.divWidth;
                this.imgSrc = sourceInfo.imgSrc;
                this.imgMargin = sourceInfo.imgMargin;
                this.imgBgURL = sourceInfo.imgBgURL;
                this.imgBgPos = sourceInfo.imgBgPos;
                this.imgBorder = sourceInfo.imgBorder;
                this.imgHeight = sourceInfo.imgHeight;
                this.imgWidth = sourceInfo.imgWidth;
                this.displayText = sourceInfo.displayText;
                this.bCheckControl = sourceInfo.bCheckControl;
            }

            /// <summary>
            /// Shared template copied by each button and the logo: 1px margin, 22px table height,
            /// block display, zero border, padding and spacing, middle alignment, 20px clip, 16px
            /// image offset by -3px, no source, no text, unchecked.
            /// </summary>
            public static readonly ToolbarControlInfo CommonButtonStyleInfo = new ToolbarControlInfo(
                String.Empty,
                DesignTimeRenderingHelper.ButtonTableMargin.ToString(),
                DesignTimeRenderingHelper.ButtonTableHeight.ToString(),
                String.Empty,
                DesignTimeRenderingHelper.ButtonTableDisplay,
                String.Empty,
                DesignTimeRenderingHelper.ButtonBorder.ToString(),
                DesignTimeRenderingHelper.ToolbarCellPadding,
                DesignTimeRenderingHelper.ToolbarCellSpacing,
                DesignTimeRenderingHelper.MiddleAlignment,
                DesignTimeRenderingHelper.ButtonWidthHeight.ToString(),
                DesignTimeRenderingHelper.ButtonWidthHeight.ToString(),
                String.Empty,
                DesignTimeRenderingHelper.ButtonImageStyleMargin.ToString(),
                DesignTimeRenderingHelper.ButtonTransparentImage,
                DesignTimeRenderingHelper.ButtonImageStyleBackgroundPosition.ToString(),
                DesignTimeRenderingHelper.ButtonBorder.ToString(),
                DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString(),
                DesignTimeRenderingHelper.ButtonImageWidthHeight.ToString(),
                String.Empty,
                false
            );

            public string title; //the alt text for the control
            public string tableMargin;
            public string tableHeight;
            public string tableWidth;
            public string tableDisplay;
            public string tableLayout;
            public string border;
            public string cellPadding;
            public string cellSpacing;
            public string vertAlign;
            public string divHeight;
            public string divWidth;
            /// <summary>
            /// Left empty in the template; each caller sets it to the button's image path.
            /// </summary>
            public string imgSrc;
            public string imgMargin;
            public string imgBgURL;
            /// <summary>
            /// Applied as left and top offsets of the image, not as a background position.
            /// </summary>
            public string imgBgPos;
            public string imgBorder;
            public string imgHeight;
            public string imgWidth;
            public string displayText;
            /// <summary>
            /// Selects iconcheck rather than iconnocheck; toggles set it when their view is active.
            /// </summary>
            public bool bCheckControl;
        }

        /// <summary>
        /// Supplies sizes, styles, tool panel settings and report access for every measurement.
        /// </summary>
        private RaltaNixViewer viewer;

        /// <summary>
        /// Target of every instance render call; set through Writer.
        /// </summary>
        private HtmlTextWriter writer;

        /// <summary>
        /// Its Has... flags decide which toolbar controls and separators appear.
        /// </summary>
        private ViewerToolbar toolbar;

    }
}
