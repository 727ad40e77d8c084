/*
 * Builds the viewer toolbar as one "bobj.crv.newToolbar" script component and adds child controls
 * in a fixed order: history navigation, then a grouped set of print, refresh, drill-up and export
 * buttons, then page navigation, page selection, zoom and logo. Each child goes through
 * AddControl, which appends it to the scriptComp field. AddControl also tracks the size of the
 * current and previous groups through groupSize and lastGroupSize, and SeparateControls marks
 * where one group ends. The history menu caps its entries at 14 and splits them between forward
 * and back history.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;
using AlraLios.Web;
using AlraLios.ReportSource;

namespace AlraLios.Web.Render
{
    class ToolbarRenderer : IComponentRenderer
    {
        private const string ID_BACK = "_back";
        private const string ID_FORWARD = "_forward";
        private const string ID_HISTORY = "_history";
        private const string ID_FIRST = "_firstPg";
        private const string ID_PREV = "_prevPg";
        private const string ID_NEXT = "_nextPg";
        private const string ID_LAST = "_lastPg";
        private const string ID_EXPORT = "_export";
        private const string ID_PRINT = "_print";
        private const string ID_ZOOM = "_zoom";
        private const string ID_SELECT = "_selectPg";
        private const string ID_SEARCH = "_search";
        private const string ID_REFRESH = "_refresh";
        private const string ID_LOGO = "_logo";
        private const string ID_DRILLUP = "_drillUp";
        private const string ID_BUTTON_GROUP = "_btnGrp";

        private const string ICON = "icon";
        private const string DY = "dy";
        private const string DISDY = "disDy";
        private const string HISTORY = "history";
        private const string LABEL = "label";
        private const string ISDISABLED = "isDisabled";
        private const string INITIAL_ZOOM = "initialZoom";
        private const string SEARCH_TEXT = "searchText";
        private const string LAYOUT_ALIGN = "layoutAlign";
        private const string CUR_PAGE = "curPage";
        private const string NUM_PAGES = "numPages";
        private const string SHOW_MENU = "showMenu";

        // The name of each constructor
        private const string TOOLBAR_CONS = "bobj.crv.newToolbar";
        private const string BACK_BUTTON_CONS = "bobj.crv.newBackNavigationButton";
        private const string FORWARD_BUTTON_CONS = "bobj.crv.newForwardNavigationButton";
        private const string HISTORY_BUTTON_CONS = "bobj.crv.newHistoryButton";
        private const string EXPORT_BUTTON_CONS = "bobj.crv.newExportButton";
        private const string PRINT_BUTTON_CONS = "bobj.crv.newPrintButton";
        private const string SEPARATOR_CONS = "bobj.crv.newToolbarSeparator";
        private const string FIRST_PAGE_BUTTON_CONS = "bobj.crv.newFirstPageButton";
        private const string PREVIOUS_PAGE_BUTTON_CONS = "bobj.crv.newPrevPageButton";
        private const string NEXT_PAGE_BUTTON_CONS = "bobj.crv.newNextPageButton";
        private const string SELECT_PAGE_CONTROL_CONS = "bobj.crv.newSelectPageControl";
        private const string LAST_PAGE_BUTTON_CONS = "bobj.crv.newLastPageButton";
        private const string DRILL_UP_BUTTON_CONS = "bobj.crv.newDrillUpButton";
        private const string REFRESH_BUTTON_CONS = "bobj.crv.newRefreshButton";
        private const string ZOOM_CONTROL_CONS = "bobj.crv.newZoomControl";
        private const string SEARCH_TEXT_CONTROL_CONS = "bobj.crv.newSearchTextControl";
        private const string LOGO_BUTTON_CONS = "bobj.crv.newLogoIcon";
        private const string BUTTON_GROUP_SEPARATOR_CONS = "bobj.crv.newToolbarButtonGroupSeparator";
        private const string BUTTON_GROUP_CONS = "bobj.crv.newToolbarButtonGroup";

        private const string PRINT_IMAGE = "print.gif";
        private const string EXPORT_IMAGE = "export.gif";
        private const string BACK_IMAGE = "back.gif";
        private const string FORWARD_IMAGE = "forward.gif";
        private const string FIRST_IMAGE = "first.gif";
        private const string LAST_IMAGE = "last.gif";
        private const string PREV_IMAGE = "prev.gif";
        private const string NEXT_IMAGE = "next.gif";
        private const string LOGO_IMAGE = "logo.gif";
        private const string REFRESH_IMAGE = "refresh.gif";
        private const string DRILLUP_IMAGE = "up.gif";
        private const string SEARCH_IMAGE = "search.gif";

        /// <summary>
        /// The toolbar component being built; GetJSONObject and AddControl append to this instance
        /// field.
        /// </summary>
        private readonly ScriptComponent scriptComp = new ScriptComponent(TOOLBAR_CONS);

        /// <summary>
        /// groupSize counts controls added since the last SeparateControls call, and lastGroupSize
        /// holds the count of the group before it; AddControl uses both to decide on a separator.
        /// </summary>
        private int groupSize = 0;
        private int lastGroupSize = 0;
        /// <summary>
        /// Returns the JSON object for begibning the rending of the component.
        /// </summary>
        /// <returns></returns>
        public JsonObject GetJSONObject(Components.IComponent component)
        {
            // Unlike the prompt renderers, a wrong component type throws ArgumentException instead
            // of returning null.
            if (!(component is Toolbar)) throw new ArgumentException();
            Toolbar toolbar = (Toolbar)component;

            // If the toolbar is null or the container is null, return null...
            if (toolbar == null || toolbar.ViewerContainer == null)
                return null;

            string toolbarID = toolbar.GetToolbarID();
            ViewerContainer container = toolbar.ViewerContainer;

            // Update properties based on their dependencies
            toolbar.UpdateChildControlsBehavior();

            // Calculate this now so its subsequently availabe in child controls
            string imagesFolderUrl = toolbar.ImagesFolderUrl;
            // This flag is read only by the logo; the other buttons check the folder URL
            // themselves in CreateToolbarButton.
            bool hasImageURL = (imagesFolderUrl != null && imagesFolderUrl.Length > 0);

            // Add general arguments...
            scriptComp.AddArgument("visualStyle", ViewerGlobal.GetVisualStyle(toolbar.CustomStyle));
            scriptComp.AddArgument("id", toolbarID);

            // Add buttons to go between pages in the report frame
            if (toolbar.HasHistoryNavigationButtons)
            {
                // Each button's id is the toolbar id plus a fixed suffix, and a button is disabled
                // when its direction has no history.
                AddControl(BACK_BUTTON_CONS, toolbarID + ID_BACK,
                                !toolbar.HasBackwardHistory, imagesFolderUrl, BACK_IMAGE);

                AddControl(FORWARD_BUTTON_CONS, toolbarID + ID_FORWARD,
                                !toolbar.HasForwardHistory, imagesFolderUrl, FORWARD_IMAGE);

                //Add the history button to the list
                ScriptComponent btnComp = new ScriptComponent(HISTORY_BUTTON_CONS);
                btnComp.AddArgument("id", toolbarID + ID_HISTORY);
                // The history menu is disabled only when both the forward and the back history are
                // empty.
                btnComp.AddArgument(ISDISABLED,
                                    (!toolbar.HasForwardHistory) && (!toolbar.HasBackwardHistory));
                btnComp.AddArgument(HISTORY, getHistoryJSON(container));

                AddControl(btnComp);
            }

            // Ends the history group, so the next control added starts a new group and gets a
            // separator if the history group had any controls.
            SeparateControls();

            // Returns null when none of the grouped buttons apply; in that case nothing is added
            // and groupSize stays 0.
            ScriptComponent btnGroupComp = CreateToolbarButtonGroup(toolbar);
            if (btnGroupComp != null)
                AddControl(btnGroupComp);

            // If the button group was skipped, this call sets lastGroupSize to 0, so no separator
            // is placed before the page controls even when history buttons exist.
            SeparateControls();

            ReportAgent agent = container.ReportAgentBase as ReportAgent;
            // When pages are not shown separately, the selector shows page 1 of "1" and the page
            // request context is not read.
            int curPage = (container.SeparatePages) ? agent.PageRequestContext.PageNumber : 1;
            // NumberOfPages is a string and is passed through unchanged as the numPages argument.
            string pageCount = (container.SeparatePages) ? toolbar.NumberOfPages : "1";
            if (toolbar.HasPageNavigationButtons)
            {
                //Add the previous and next page buttons
                AddControl(PREVIOUS_PAGE_BUTTON_CONS, toolbarID + ID_PREV, false, imagesFolderUrl, PREV_IMAGE);

                // The previous and next buttons are always enabled here; the button ids carry the
                // "_prevPg" and "_nextPg" suffixes.
                AddControl(NEXT_PAGE_BUTTON_CONS, toolbarID + ID_NEXT, false, imagesFolderUrl, NEXT_IMAGE);
            }
            if (toolbar.HasGotoPageButton)
            {
                ScriptComponent selectCont = new ScriptComponent(SELECT_PAGE_CONTROL_CONS);

                selectCont.AddArgument("curPage", curPage);
                selectCont.AddArgument("numPages", pageCount);
                selectCont.AddArgument("id", toolbarID + ID_SELECT);
                // The select control shows its menu only when the previous and next buttons are
                // also present.
                selectCont.AddArgument("showMenu", toolbar.HasPageNavigationButtons);

                AddControl(selectCont);
            }
           

            //Add a zoom control
            if (toolbar.HasZoomList)
            {
                ScriptComponent zoomCont = new ScriptComponent(ZOOM_CONTROL_CONS);
                zoomCont.AddArgument("id", toolbarID + ID_ZOOM);
                // The initial zoom comes from the container's PageZoomFactor.
                zoomCont.AddArgument("initialZoom", container.PageZoomFactor);
                AddControl(zoomCont);
            }            

            if (toolbar.HasLogo)
            {
                ScriptComponent logoComp = new ScriptComponent(LOGO_BUTTON_CONS);
                logoComp.AddArgument("id", toolbarID + ID_LOGO);
                logoComp.AddArgument("layoutAlign", "right");
                // The logo is right-aligned and gets an icon only when an images folder URL was
                // given; it carries no disabled flag.
                if (hasImageURL)
                    logoComp.AddArgument(ICON, ViewerGlobal.GetIconUrl(imagesFolderUrl, LOGO_IMAGE));
                AddControl(logoComp);
            }

            // Visibility is sent as an argument, so a hidden toolbar is still built in full.
            scriptComp.AddArgument("isVisible", toolbar.Display);

            return scriptComp.toJSON();
        }

        /// <summary>
        /// Collects the print, refresh, drill-up and export buttons into one
        /// "bobj.crv.newToolbarButtonGroup", in that order, and returns null when none apply.
        /// </summary>
        private ScriptComponent CreateToolbarButtonGroup(Toolbar toolbar)
        {
            ArrayList controlList = new ArrayList();

            string toolbarID = toolbar.GetToolbarID();

            if (toolbar.HasPrintButton)
            {
                // Print is shown but disabled when the user lacks print rights.
                bool isDisabled = (!toolbar.UserHasPrintRights);
                controlList.Add(CreateToolbarButton(PRINT_BUTTON_CONS, toolbarID + ID_PRINT, isDisabled,
                    toolbar.ImagesFolderUrl, PRINT_IMAGE));
            }

            if (toolbar.HasRefreshButton)
            {
                // Refresh is disabled when it is flagged disabled or when the user lacks refresh
                // rights.
                bool isDisabled = toolbar.IsRefreshButtonDisabled || !toolbar.UserHasRefreshRights;
                controlList.Add(CreateToolbarButton(REFRESH_BUTTON_CONS, toolbarID + ID_REFRESH, isDisabled,
                    toolbar.ImagesFolderUrl, REFRESH_IMAGE));
            }
            if (toolbar.HasDrillUpButton)
            {
                controlList.Add(CreateToolbarButton(DRILL_UP_BUTTON_CONS, toolbarID + ID_DRILLUP, toolbar.IsDrillUpButtonDisabled,
                    toolbar.ImagesFolderUrl, DRILLUP_IMAGE));
            }

            if (toolbar.HasExportButton)
            {
                // A group separator goes before export only if at least one earlier button was
                // added; for example, a group with only export gets none.
                if (controlList.Count > 0)
                    controlList.Add(new ScriptComponent(BUTTON_GROUP_SEPARATOR_CONS));
                ExportDialog export = toolbar.ViewerContainer.ExportDialog;

                // Export is disabled when the export dialog offers zero formats or when the user
                // lacks export rights.
                bool isDisabled =
                    (export.GetAvailableExportFormats().Length == 0) || (!toolbar.UserHasExportRights);
                controlList.Add(CreateToolbarButton(EXPORT_BUTTON_CONS, toolbarID + ID_EXPORT, isDisabled,
                    toolbar.ImagesFolderUrl, EXPORT_IMAGE));
            }

            if (controlList.Count > 0)
            {
                ScriptComponent btnGroupComp = new ScriptComponent(BUTTON_GROUP_CONS);
                // The group id is the bare "_btnGrp" suffix, with no toolbar id in front of it.
                btnGroupComp.AddArgument("id", ID_BUTTON_GROUP);
                foreach (ScriptComponent comp in controlList)
                {
                    btnGroupComp.AddChild(comp);
                }
                return btnGroupComp;
            }

            return null;
        }

        /// <summary>
        /// Closes the current group: its size becomes lastGroupSize and counting restarts at 0.
        /// </summary>
        private void SeparateControls()
        {
            lastGroupSize = groupSize;
            groupSize = 0;
        }

        //This function adds a ToolbarButton to the list of child controls
        private void AddControl(string constructor, string id, bool isDisabled, string imagesFolderUrl, string imageName)
        {
            ScriptComponent comp = CreateToolbarButton(constructor, id, isDisabled, imagesFolderUrl, imageName);
            AddControl(comp);
        }

        /// <summary>
        /// Appends a control to the toolbar and inserts a plain separator before the first control
        /// of a new group when the previous group was non-empty. For example, with groups of sizes
        /// 3 then 2, the children are 3 controls, a separator, then 2 controls.
        /// </summary>
        private void AddControl(ScriptComponent component)
        {
            //Add a separator
            if (groupSize == 0 && lastGroupSize > 0)
            {
                scriptComp.AddChild(new ScriptComponent(SEPARATOR_CONS));
            }
            // After this increment, later controls in the same group see groupSize > 0 and get no
            // separator.
            groupSize++;
            scriptComp.AddChild(component);
        }

        /// <summary>
        /// Builds one button component; the id is omitted when null and isDisabled is always set.
        /// </summary>
        private ScriptComponent CreateToolbarButton(string constructor, string id, bool isDisabled, string imagesFolderUrl, string imageName)
        {
            // An icon is used only when both the folder URL and the image name are non-empty.
            bool hasImageURL =
                (imagesFolderUrl != null && imagesFolderUrl.Length > 0 && imageName != null && imageName.Length > 0);
            //Create the button
            ScriptComponent buttonComp = new ScriptComponent(constructor);
            if (id != null)
                buttonComp.AddArgument("id", id);
            buttonComp.AddArgument(ISDISABLED, isDisabled);
            if (hasImageURL)
            {
                //The icon argument is different from the other arguments
                buttonComp.AddArgument(ICON, ViewerGlobal.GetIconUrl(imagesFolderUrl, imageName));
                // The dy and disDy offsets are set only together with an icon.
                buttonComp.AddArgument(DY, 3);
                buttonComp.AddArgument(DISDY, 3);
            }
            return buttonComp;
        }

        /// <summary>
        /// Builds the history menu as a JSON array ordered from furthest forward to furthest back.
        /// Forward entries get positive ids counting down to 1, the current view gets 0, and back
        /// entries get -1, -2 and so on.
        /// </summary>
        private JsonArray getHistoryJSON(ViewerContainer container)
        {
            // Grab the back and forward history from the NavigationHistoryManager
            List<JsonObject> backHist = container.NavigationHistoryManager.BackwardHistory;
            List<JsonObject> forwrdHist = container.NavigationHistoryManager.ForwardHistory;

            // Compute how many of each type we can return
            int numBack = backHist.Count;
            int numForward = forwrdHist.Count;
            int maxBackward = numBack;
            int maxForward = numForward;
            // At most 14 entries are listed, not counting the current view.
            int maxHist = 14;
            // Below the cap every entry is kept, so 3 back and 4 forward give all 7.
            if (numBack + numForward > 14)
            {
                // Then we can't put them all in and we have to figure out the distribution.
                // First try to put in half the back and half the forward... no more
                int myHalf = maxHist / 2;
                // With back at most 7, all back entries are kept and forward fills the rest; for
                // example, 3 back and 20 forward keep 3 and 11.
                if(numBack <= myHalf)
                {
                    // Weve got extra forward to pass out
                    maxForward = Math.Min(numForward, maxHist - maxBackward);
                }
                else if (numForward > myHalf)
                {
                    // They are both greater than half, so take half of each
                    maxBackward = myHalf;
                    // When both exceed 7, each side keeps 7; otherwise forward (7 or fewer) is
                    // kept whole and back fills the remainder, so 20 back and 5 forward keep 9 and
                    // 5.
                    maxForward = maxHist - myHalf;
                }
                else
                {
                    // Weve got extra backwards to pass out
                    maxBackward = maxHist - maxForward;
                }
            }

            // Lets make a list of the items
            JsonArray jArray = new JsonArray();

            // First add the forward hist items one by one
            for (int itmCurr = numForward - maxForward, backCount = maxForward; itmCurr < numForward; itmCurr++, backCount--)
            {
                // The loop starts at numForward - maxForward, so the trimmed forward entries are
                // the ones at the start of the list. The last forward entry gets id 1.
                JsonObject hist = forwrdHist[itmCurr];

                // The label comes from the report album's reading of the stored view state.
                string label = container.ReportAlbum.GetHistoryLabelFromViewState(hist);

                JsonObject itm = new JsonObject();
                itm.Set("id", backCount);
                itm.Set(LABEL, label);
                jArray.Add(itm);
            }

            // Add the current page
            string curLabel = container.ReportAlbum.GetHistoryLabelFromCurrentViewState();
            JsonObject item = new JsonObject();
            // The current view always gets id 0 and sits between the forward and back entries.
            item.Set("id", 0);
            item.Set(LABEL, curLabel);
            jArray.Add(item);

            // Then add the back hist items backwards
            for (int itmCurr = numBack, forwrdCount = 1; itmCurr > numBack - maxBackward;
                 itmCurr--, forwrdCount++)
            {
                // Back entries are read from the end of the list, so backHist[numBack - 1] becomes
                // id -1, and the trimmed back entries are the ones at the start of the list.
                JsonObject hist = backHist[itmCurr - 1];

                string label = container.ReportAlbum.GetHistoryLabelFromViewState(hist);

                JsonObject itm = new JsonObject();
                // Negative ids mark steps backward; with maxBackward 3 the ids are -1, -2, -3.
                itm.Set("id", -forwrdCount);
                itm.Set(LABEL, label);
                jArray.Add(itm);
            }
            // For example, 2 forward and 1 back give ids 2, 1, 0, -1.
            return jArray;
        }



    }
}
