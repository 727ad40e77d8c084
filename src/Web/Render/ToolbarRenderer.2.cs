/*
 * Builds the toolbar description by adding child controls, in order, to the scriptComp field. The
 * order is the print/refresh/drill-up/export button group, the search box, the page navigation and
 * page selector, the zoom list and the logo. SeparateControls and AddControl share groupSize and
 * lastGroupSize. A separator goes before the first control of a group only when the group just
 * before it added controls. Arguments and children are added to the renderer's own scriptComp
 * rather than to a new object for each call.
 */
using System;
using System.Collections;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
	/// <summary>
	/// Summary description for ToolbarRenderer.
	/// </summary>
	internal class ToolbarRenderer : IComponentRenderer
	{
		/// <summary>
		/// Suffixes added to the toolbar id to make each control's id, so a toolbar id of "tb"
		/// gives "tb_prevPg".
		/// </summary>
		private const String ID_FIRST = "_firstPg";
		private const String ID_PREV = "_prevPg";
		private const String ID_NEXT = "_nextPg";
		private const String ID_LAST = "_lastPg";
		private const String ID_EXPORT = "_export";
		private const String ID_PRINT = "_print";
		private const String ID_ZOOM = "_zoom";
		private const String ID_SELECT = "_selectPg";
		private const String ID_SEARCH = "_search";
		private const String ID_REFRESH = "_refresh";
		private const String ID_LOGO = "_logo";
		private const String ID_DRILLUP = "_drillUp";
		private const String ID_BUTTON_GROUP = "_btnGrp";

		/// <summary>
		/// Argument names for a button's icon URL, its vertical icon offsets when enabled and
		/// disabled, and its disabled state.
		/// </summary>
		private const String ICON = "icon";
		private const String DY = "dy";
		private const String DISDY = "disDy";
		private const String ISDISABLED = "isDisabled";

		private const String INITIAL_ZOOM = "initialZoom";
		private const String SEARCH_TEXT = "searchText";
		private const String LAYOUT_ALIGN = "layoutAlign";
		private const String CUR_PAGE = "curPage";
		private const String NUM_PAGES = "numPages";
		private const String SHOW_MENU = "showMenu";

		// Contructors to call for each component
		private const String TOOLBAR_CONS = "bobj.crv.newToolbar";
		private const String EXPORT_BUTTON_CONS = "bobj.crv.newExportButton";
		private const String PRINT_BUTTON_CONS = "bobj.crv.newPrintButton";
		private const String SEPARATOR_CONS = "bobj.crv.newToolbarSeparator";
		private const String FIRST_PAGE_BUTTON_CONS = "bobj.crv.newFirstPageButton";
		private const String PREVIOUS_PAGE_BUTTON_CONS = "bobj.crv.newPrevPageButton";
		private const String NEXT_PAGE_BUTTON_CONS = "bobj.crv.newNextPageButton";
		private const String SELECT_PAGE_CONTROL_CONS = "bobj.crv.newSelectPageControl";
		private const String LAST_PAGE_BUTTON_CONS = "bobj.crv.newLastPageButton";
		private const String DRILL_UP_BUTTON_CONS = "bobj.crv.newDrillUpButton";
		private const String REFRESH_BUTTON_CONS = "bobj.crv.newRefreshButton";
		private const String ZOOM_CONTROL_CONS = "bobj.crv.newZoomControl";
		private const String SEARCH_TEXT_CONTROL_CONS = "bobj.crv.newSearchTextControl";
		private const String LOGO_BUTTON_CONS = "bobj.crv.newLogoIcon";
		private const String BUTTON_GROUP_SEPARATOR_CONS = "bobj.crv.newToolbarButtonGroupSeparator";
		private const String BUTTON_GROUP_CONS = "bobj.crv.newToolbarButtonGroup";

		// icons used in the toolbar
		private const String PRINT_IMAGE = "print.gif";
		private const String EXPORT_IMAGE = "export.gif";
		private const String FIRST_IMAGE = "first.gif";
		private const String LAST_IMAGE = "last.gif";
		private const String PREV_IMAGE = "prev.gif";
		private const String NEXT_IMAGE = "next.gif";
		private const String LOGO_IMAGE = "logo.gif";
		private const String REFRESH_IMAGE = "refresh.gif";
		private const String DRILLUP_IMAGE = "up.gif";
		private const String SEARCH_IMAGE = "search.gif";

		/// <summary>
		/// The root toolbar component that GetJSONObject fills. It is created once per renderer, so
		/// each call adds arguments and children to this same object.
		/// </summary>
		private readonly ScriptComponent scriptComp = new ScriptComponent(TOOLBAR_CONS);

		/// <summary>
		/// The number of controls added since the last SeparateControls call. AddControl adds a
		/// separator before a control when this is 0 and lastGroupSize is positive.
		/// </summary>
		private int groupSize = 0;
		/// <summary>
		/// The size of the group that the most recent SeparateControls call closed.
		/// </summary>
		private int lastGroupSize = 0;

		#region IComponentRenderer Members

		public JsonObject GetJSONObject(IComponent component)
		{
			if (! (component is Toolbar))
			{
				throw new ArgumentException();
			}
			Toolbar toolbar = (Toolbar) component;
			if (toolbar == null || toolbar.ViewerContainer == null)
			{
				return null;
			}
			
			String toolBarID = toolbar.GetToolbarID();

			ViewerContainer viewerContainer = toolbar.ViewerContainer;
			// Runs before any of the toolbar's flags and values below are read.
			toolbar.UpdateChildControlsBehavior();
			
			String imagesFolderUrl = toolbar.ImagesFolderUrl;
			bool hasImagesFolder = (imagesFolderUrl != null && imagesFolderUrl.Length > 0);

			// create toolbar
			scriptComp.AddArgument("visualStyle", ViewerGlobal.GetVisualStyle(toolbar.CustomStyle));
			scriptComp.AddArgument("id", toolBarID);

			// create toolbar button group
			ScriptComponent toolbarButtonGroup = CreateToolbarButtonGroup(toolbar);
			// The button group counts as one control in the first group, so adding it lets the
			// next non-empty group start with a separator.
			if (toolbarButtonGroup != null)
				AddControl(toolbarButtonGroup);

			// create search text
			SeparateControls();
			if (toolbar.HasSearchButton)
			{
				// The box is pre-filled only while a search is active; otherwise it is empty.
				String searchText = toolbar.IsSearching ? toolbar.SearchTextValue : "";
				ScriptComponent searchTextComp = new ScriptComponent(SEARCH_TEXT_CONTROL_CONS);
				searchTextComp.AddArgument("id", toolBarID + ID_SEARCH);
				searchTextComp.AddArgument(SEARCH_TEXT, searchText);
				if (hasImagesFolder)
				{
					searchTextComp.AddArgument(ICON, ViewerGlobal.GetIconUrl(imagesFolderUrl, SEARCH_IMAGE));
					searchTextComp.AddArgument(DY, 3);
					searchTextComp.AddArgument(DISDY, 3);
				}
				AddControl(searchTextComp);
			}

			// create page navigation button and page number label
			SeparateControls();
			ReportAgent reportAgent = viewerContainer.ReportAgentBase as ReportAgent;
			// Without separate pages the report counts as one page, so page 1 of "1" is sent. With
			// separate pages, the number comes from the report agent's page request context and
			// the count comes from the toolbar as a string.
			int curPageNumber = viewerContainer.SeparatePages ? reportAgent.PageRequestContext.PageNumber : 1;
			String numPages = viewerContainer.SeparatePages ? toolbar.NumberOfPages : "1";

			// With navigation buttons, the page selector follows them and shows its menu. Without
			// them, a standalone selector is sent with showMenu false.
			if (toolbar.HasPageNavigationButtons)
			{
				AddControl(PREVIOUS_PAGE_BUTTON_CONS, toolBarID + ID_PREV, false, imagesFolderUrl, PREV_IMAGE);
				AddControl(NEXT_PAGE_BUTTON_CONS, toolBarID + ID_NEXT, false, imagesFolderUrl, NEXT_IMAGE);
				if (toolbar.HasGotoPageButton)
				{
					ScriptComponent pageControl = new ScriptComponent(SELECT_PAGE_CONTROL_CONS);
					pageControl.AddArgument(CUR_PAGE, curPageNumber);
					pageControl.AddArgument(NUM_PAGES, numPages);
					pageControl.AddArgument("id", toolBarID + ID_SELECT);
					pageControl.AddArgument(SHOW_MENU, true);
					AddControl(pageControl);
				}
			}
			else if (toolbar.HasGotoPageButton)
			{
				ScriptComponent pageControl = new ScriptComponent(SELECT_PAGE_CONTROL_CONS);
				pageControl.AddArgument(CUR_PAGE, curPageNumber);
				pageControl.AddArgument(NUM_PAGES, numPages);
				pageControl.AddArgument("id", toolBarID + ID_SELECT);
				pageControl.AddArgument(SHOW_MENU, false);
				AddControl(pageControl);
			}
			// The zoom list starts at the container's current zoom factor. Zoom and logo join the
			// navigation group, so no separator comes between them.
			if (toolbar.HasZoomList)
			{
				ScriptComponent zoomComp = new ScriptComponent(ZOOM_CONTROL_CONS);
				zoomComp.AddArgument("id", toolBarID + ID_ZOOM);
				zoomComp.AddArgument(INITIAL_ZOOM, viewerContainer.PageZoomFactor);
				AddControl(zoomComp);
			}
			if (toolbar.HasLogo)
			{
				ScriptComponent logoComp = new ScriptComponent(LOGO_BUTTON_CONS);
				logoComp.AddArgument("id", toolBarID + ID_LOGO);
				// The logo is aligned right. Its icon is sent only when an images folder is set,
				// and it gets no offsets.
				logoComp.AddArgument(LAYOUT_ALIGN, "right");

				if (hasImagesFolder)
					logoComp.AddArgument(ICON, ViewerGlobal.GetIconUrl(imagesFolderUrl, LOGO_IMAGE));
				AddControl(logoComp);
			}

			return scriptComp.toJSON();
		}
		
		/// <summary>
		/// Collects the enabled print, refresh, drill-up and export buttons into one group
		/// component, in that order. Returns null when none of them is enabled, so no group is
		/// added.
		/// </summary>
		private ScriptComponent CreateToolbarButtonGroup(Toolbar toolbar)
		{
			IList buttons = new ArrayList();
			String toolBarID = toolbar.GetToolbarID();

			if (toolbar.HasPrintButton)
			{
				buttons.Add(CreateToolbarButton(PRINT_BUTTON_CONS, toolBarID + ID_PRINT, 
					false, toolbar.ImagesFolderUrl, PRINT_IMAGE));
			}
			if (toolbar.HasRefreshButton)
			{
				// Refresh is disabled when it is explicitly disabled or when the user lacks
				// refresh rights.
				bool isDisabled = toolbar.IsRefreshButtonDisabled || !toolbar.UserHasRefreshRights;
				buttons.Add(CreateToolbarButton(REFRESH_BUTTON_CONS, toolBarID + ID_REFRESH, 
					isDisabled, toolbar.ImagesFolderUrl, REFRESH_IMAGE));
			}
			if (toolbar.HasDrillUpButton)
			{
				buttons.Add(CreateToolbarButton(DRILL_UP_BUTTON_CONS, toolBarID + ID_DRILLUP, 
					toolbar.IsDrillUpButtonDisabled, toolbar.ImagesFolderUrl, DRILLUP_IMAGE));
			}

			if (toolbar.HasExportButton)
			{
				// A group separator goes before export only when another button comes first. Print
				// plus export gives print, separator, export, while export alone gets no
				// separator.
				if (buttons.Count > 0)
					buttons.Add(new ScriptComponent(BUTTON_GROUP_SEPARATOR_CONS));
				ExportDialog exportDialog = toolbar.ViewerContainer.ExportDialog;
				// Export is disabled when the container's export dialog offers no formats, so an
				// export dialog must exist whenever the export button is on.
				bool disabled = exportDialog.GetAvailableExportFormats().Length == 0;
				buttons.Add(CreateToolbarButton(EXPORT_BUTTON_CONS, toolBarID + ID_EXPORT, 
					disabled, toolbar.ImagesFolderUrl, EXPORT_IMAGE));
			}

			if (buttons.Count > 0)
			{
				ScriptComponent btnGrp = new ScriptComponent(BUTTON_GROUP_CONS);
				// The group id is the bare suffix, without the toolbar id in front.
				btnGrp.AddArgument("id", ID_BUTTON_GROUP);
				foreach (ScriptComponent btn in buttons)
				{
					btnGrp.AddChild(btn);
				}
				return btnGrp;
			}
			return null;
		}

		/// <summary>
		/// Ends the current group by recording its size as lastGroupSize and starting a new group
		/// at zero.
		/// </summary>
		private void SeparateControls()
		{
			lastGroupSize = groupSize;
			groupSize = 0;
		}

		private void AddControl(String constructor, String id, bool isDisabled, String imagesFolderUrl, String imageName)
		{
			ScriptComponent scriptButton = CreateToolbarButton(constructor, id, isDisabled, imagesFolderUrl, imageName);
			AddControl(scriptButton);
		}

		/// <summary>
		/// Adds a control to the toolbar root, first inserting a separator when it opens a new
		/// group after a non-empty one. For example, with a button group and a search box, the
		/// separator goes only before the search box, and later controls in the same group get
		/// none.
		/// </summary>
		private void AddControl(ScriptComponent component)
		{
			if (groupSize == 0 && lastGroupSize > 0)
			{
				// Separate the current button with the previous group of buttons
				scriptComp.AddChild(new ScriptComponent(SEPARATOR_CONS));
			}
			groupSize++;
			scriptComp.AddChild(component);
		}

		/// <summary>
		/// Creates a button that always has the disabled flag. The id is added only when it is
		/// non-null. The icon and 3/3 offsets are added only when both the folder URL and the image
		/// name are non-empty.
		/// </summary>
		private ScriptComponent CreateToolbarButton(String constructor, String id, 
			bool isDisabled, String imagesFolderUrl, String imageName)
		{
			bool hasImagesFolder = false;
			if (imagesFolderUrl != null && imagesFolderUrl.Length > 0)
			{
				if (imageName != null && imageName.Length > 0)
				{
					hasImagesFolder = true;
				}
			}
			ScriptComponent scriptButton = new ScriptComponent(constructor);
			if (id != null)
				scriptButton.AddArgument("id", id);
			scriptButton.AddArgument(ISDISABLED, isDisabled);
			if (hasImagesFolder)
			{
				scriptButton.AddArgument(ICON, ViewerGlobal.GetIconUrl(imagesFolderUrl, imageName));
				scriptButton.AddArgument(DY, 3);
				scriptButton.AddArgument(DISDY, 3);
			}
			return scriptButton;
		}
		#endregion
	}
}
