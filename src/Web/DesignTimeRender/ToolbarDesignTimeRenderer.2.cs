/*
 * Produces the design-time HTML preview of a toolbar. GetHTML casts the component to Toolbar and
 * returns null for anything else. For a toolbar it fills the Toolbar.html template in steps: CSS
 * class and custom styles, then search text and zoom percentage, then show/hide flags through
 * UpdateTemplateElementsDisplay, then icon URLs through UpdateTemplateImages. Every step writes
 * into the shared Template, which is not declared in this class, and GetHTML returns that Template
 * at the end.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Web.Components;

namespace AlraLios.Web.DesignTimeRender
{
	internal class ToolbarDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
	{
		/// <summary>
		/// Fixed toolbar height of 28 pixels, exposed as a public read-only field.
		/// </summary>
		public readonly Unit ToolbarHeight = Unit.Pixel(28);

		private readonly string RESOURCE_NAME = "Toolbar.html";
		/// <summary>
		/// Placeholder tokens in the template: keys ending in _PATH receive image URLs, keys ending
		/// in _DISPLAY receive a visibility setting through SetElementDisplay, and the rest receive
		/// text.
		/// </summary>
		private readonly string KEY_TOOLBAR_DISPLAY = "{TOOLBAR_DISPLAY}";
		private readonly string KEY_PRINT_PATH = "{PRINT_PATH}";
		private readonly string KEY_PRINT_DISPLAY = "{PRINT_DISPLAY}";
		private readonly string KEY_REFRESH_PATH = "{REFRESH_PATH}";
		private readonly string KEY_REFRESH_DISPLAY = "{REFRESH_DISPLAY}";
		private readonly string KEY_DRILL_PATH = "{DRILL_PATH}";
		private readonly string KEY_DRILL_DISPLAY = "{DRILL_DISPLAY}";
		private readonly string KEY_EXPORT_PATH = "{EXPORT_PATH}";
		private readonly string KEY_EXPORT_DISPLAY = "{EXPORT_DISPLAY}";
		private readonly string KEY_BUTTON_GROUP_AND_SEARCH_SEPARATOR_DISPLAY = "{BUTTON_GRP_AND_SEARCH_SEPARATOR_DISPLAY}";
		private readonly string KEY_SEARCH_AND_NAVIGATION_SEPARATOR_DISPLAY = "{SEARCH_AND_NAVIGATION_SEPARATOR_DISPLAY}";
		private readonly string KEY_TOOLBAR_SEPARATOR_PATH = "{TOOLBAR_SEPARATOR_PATH}";
		private readonly string KEY_SEARCH_PATH = "{SEARCH_PATH}";
		private readonly string KEY_SEARCH_DISPLAY = "{SEARCH_DISPLAY}";
		private readonly string KEY_SEARCH_TEXT = "{SEARCH_TEXT}";
		private readonly string KEY_PAGE_NAVIGATION_BUTTONS_PATH = "{PAGE_NAVIGATION_BUTTONS_PATH}";
		private readonly string KEY_PAGE_NAVIGATION_BUTTONS_DISPLAY = "{PAGE_NAVIGATION_BUTTONS_DISPLAY}";
		private readonly string KEY_HAS_GO_TO_PAGE_BUTTONS_DISPLAY = "{HAS_GO_TO_PAGE_BUTTONS_DISPLAY}";
		private readonly string KEY_TOOLBAR_MENU_PATH = "{TOOLBAR_MENU_PATH}";
		private readonly string KEY_TOOLBAR_CLASS_NAME = "{TOOLBAR_CLASS_NAME}";
		private readonly string KEY_TOOLBAR_CUSTOM_STYLES = "{TOOLBAR_CUSTOM_STYLES}";
		private readonly string KEY_ZOOM_DISPLAY = "{ZOOM_DISPLAY}";
		private readonly string KEY_ZOOM_TEXT = "{ZOOM_TEXT}";
		private readonly string KEY_LOGO_PATH = "{LOGO_PATH}";
		private readonly string KEY_LOGO_DISPLAY = "{LOGO_DISPLAY}";

		/// <summary>
		/// Icon file names, joined either to the component's ImagesFolderUrl or to the designer's
		/// default image paths.
		/// </summary>
		private readonly string EXPORT_IMAGE = "export.gif";
		private readonly string PRINT_IMAGE = "print.gif";
		private readonly string REFRESH_IMAGE = "refresh.gif";
		private readonly string SEARCH_IMAGE = "search.gif";
		private readonly string DRILL_UP_IMAGE = "up.gif";
		private readonly string LOGO_IMAGE = "logo.gif";
		private readonly string TOOLBAR_SEPARATOR_IMAGE = "toolbar_separator_icon.gif";
		private readonly string PAGE_NAVIGATIONS_IMAGE = "toolbar_pagenav_buttons.gif";
		private readonly string MENUS_IMAGE = "menus.gif";
	
		override protected string GetHTMLResourceName()
		{
			return RESOURCE_NAME;
		}

		public string GetHTML(IViewerComponent component)
		{
			Toolbar toolbar = component as Toolbar; 
			// Components of any other type produce no HTML, matching the other design-time
			// renderers.
			if (toolbar == null)
				return null;

			//Update template for class and visual style
			UpdateTemplate(KEY_TOOLBAR_CLASS_NAME, toolbar.CustomStyle.CssClass);
			UpdateTemplate(KEY_TOOLBAR_CUSTOM_STYLES, ViewerGlobal.GetVisualStyleInText(toolbar.CustomStyle));

			//Update template for search and zoom
			UpdateTemplate(KEY_SEARCH_TEXT, toolbar.SearchTextValue);
			// The zoom text is the container's PageZoomFactor with a percent sign appended; a
			// factor of 100 gives "100%". This line reads ViewerContainer directly, so the toolbar
			// must already have a container.
			UpdateTemplate(KEY_ZOOM_TEXT, toolbar.ViewerContainer.PageZoomFactor + "%"); 

			UpdateTemplateElementsDisplay(toolbar); //Update display properties of all the toolbar items
			UpdateTemplateImages(toolbar);	//Update image paths

			return Template; 
		}

		private void UpdateTemplateImages(Toolbar toolbar)
		{
			// A non-empty ImagesFolderUrl makes every icon URL come from that folder through
			// GetIconUrl. A null or empty value falls back to the designer's built-in image paths.
			if (toolbar.ImagesFolderUrl != null && toolbar.ImagesFolderUrl.Length > 0)
			{
					string imageFolder = toolbar.ImagesFolderUrl;
					UpdateTemplate(KEY_PRINT_PATH, ViewerGlobal.GetIconUrl(imageFolder, PRINT_IMAGE)); 
					UpdateTemplate(KEY_REFRESH_PATH, ViewerGlobal.GetIconUrl(imageFolder, REFRESH_IMAGE)); 
					UpdateTemplate(KEY_DRILL_PATH, ViewerGlobal.GetIconUrl(imageFolder, DRILL_UP_IMAGE)); 
					UpdateTemplate(KEY_EXPORT_PATH,  ViewerGlobal.GetIconUrl(imageFolder, EXPORT_IMAGE)); 
					UpdateTemplate(KEY_TOOLBAR_SEPARATOR_PATH,  ViewerGlobal.GetIconUrl(imageFolder, TOOLBAR_SEPARATOR_IMAGE));
					UpdateTemplate(KEY_SEARCH_PATH,  ViewerGlobal.GetIconUrl(imageFolder, SEARCH_IMAGE));
					UpdateTemplate(KEY_PAGE_NAVIGATION_BUTTONS_PATH,  ViewerGlobal.GetIconUrl(imageFolder, PAGE_NAVIGATIONS_IMAGE)); 
					UpdateTemplate(KEY_TOOLBAR_MENU_PATH,  ViewerGlobal.GetIconUrl(imageFolder, MENUS_IMAGE));
					UpdateTemplate(KEY_LOGO_PATH,  ViewerGlobal.GetIconUrl(imageFolder, LOGO_IMAGE));
			}
			else
			{
				// Fallback paths are built by plain string concatenation, so no separator is
				// inserted between the base path and the file name.
				UpdateTemplate(KEY_PRINT_PATH,  DesignTimeHelper.CrvImagePath + PRINT_IMAGE); 
				UpdateTemplate(KEY_REFRESH_PATH,  DesignTimeHelper.CrvImagePath + REFRESH_IMAGE); 
				UpdateTemplate(KEY_DRILL_PATH,  DesignTimeHelper.CrvImagePath + DRILL_UP_IMAGE); 
				UpdateTemplate(KEY_EXPORT_PATH,  DesignTimeHelper.CrvImagePath + EXPORT_IMAGE); 
				UpdateTemplate(KEY_TOOLBAR_SEPARATOR_PATH, DesignTimeHelper.CrvImagePath + TOOLBAR_SEPARATOR_IMAGE);
				UpdateTemplate(KEY_SEARCH_PATH, DesignTimeHelper.CrvImagePath + SEARCH_IMAGE); 
				UpdateTemplate(KEY_PAGE_NAVIGATION_BUTTONS_PATH, DesignTimeHelper.CrvImagePath + PAGE_NAVIGATIONS_IMAGE); 
				// Unlike the other icons, the menu image comes from
				// DesignTimeHelper.DhtmlLibImagePath rather than CrvImagePath.
				UpdateTemplate(KEY_TOOLBAR_MENU_PATH, DesignTimeHelper.DhtmlLibImagePath + MENUS_IMAGE);
				UpdateTemplate(KEY_LOGO_PATH, DesignTimeHelper.CrvImagePath + LOGO_IMAGE);
			}
		}

		private void UpdateTemplateElementsDisplay(Toolbar toolbar)
		{
			// The whole toolbar shows only when its own Display flag is set and the viewer
			// container displays the page. If either is false, the toolbar is hidden regardless of
			// the item flags below.
			SetElementDisplay(KEY_TOOLBAR_DISPLAY, (toolbar.Display && toolbar.ViewerContainer.DisplayPage)); 
			SetElementDisplay(KEY_PRINT_DISPLAY, toolbar.HasPrintButton); 
			SetElementDisplay(KEY_REFRESH_DISPLAY, toolbar.HasRefreshButton); 
			SetElementDisplay(KEY_DRILL_DISPLAY, toolbar.HasDrillUpButton); 
			SetElementDisplay(KEY_EXPORT_DISPLAY, toolbar.HasExportButton); 

			// The button group counts as present if any one of the print, refresh, drill-up or
			// export buttons is enabled.
			bool hasButtonGroup = toolbar.HasPrintButton || toolbar.HasRefreshButton || toolbar.HasDrillUpButton || toolbar.HasExportButton;
			bool hasSearch = toolbar.HasSearchButton;

			// The first separator appears only when there is something on both sides of it. For
			// example, print on with search off hides it.
			bool displayButtonGroupAndSearchSeparator = hasButtonGroup && hasSearch; 
			SetElementDisplay(KEY_BUTTON_GROUP_AND_SEARCH_SEPARATOR_DISPLAY, displayButtonGroupAndSearchSeparator); 

			SetElementDisplay(KEY_SEARCH_DISPLAY, toolbar.HasSearchButton);

			// The second separator needs something on its left (the button group or search) and
			// something on its right (page navigation, go-to-page or the zoom list). With only
			// search and the zoom list enabled it shows; with only the zoom list enabled it is
			// hidden.
			bool displaySearchAndNavigationSeparator = (hasButtonGroup || hasSearch) && (toolbar.HasPageNavigationButtons || toolbar.HasGotoPageButton || toolbar.HasZoomList);
			SetElementDisplay(KEY_SEARCH_AND_NAVIGATION_SEPARATOR_DISPLAY, displaySearchAndNavigationSeparator); 

			SetElementDisplay(KEY_PAGE_NAVIGATION_BUTTONS_DISPLAY, toolbar.HasPageNavigationButtons);
			SetElementDisplay(KEY_HAS_GO_TO_PAGE_BUTTONS_DISPLAY, toolbar.HasGotoPageButton);
			SetElementDisplay(KEY_ZOOM_DISPLAY, toolbar.HasZoomList);
			// The logo's visibility is set independently and plays no part in either separator
			// decision.
			SetElementDisplay(KEY_LOGO_DISPLAY, toolbar.HasLogo);
		}
	}
}
