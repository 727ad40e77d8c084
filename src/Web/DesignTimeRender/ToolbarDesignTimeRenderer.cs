/*
 * Builds the design-time toolbar from Toolbar.html. GetHTML sets the CSS class, inline custom
 * styles and zoom text, then UpdateTemplateElementsDisplay sets a display flag for each button
 * group and separator, and UpdateTemplateImages fills each icon path. Icon paths come from the
 * toolbar's own images folder through ViewerGlobal.GetIconUrl. When that folder is null or empty,
 * they are built by appending file names to the helper's default image paths. Non-Toolbar input
 * returns null and leaves the template untouched.
 */
using AlraLios.Web.Components;
using System.Web.UI.WebControls;

namespace AlraLios.Web.DesignTimeRender
{
    internal class ToolbarDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
    {
        /// <summary>
        /// Public fixed height of 28 pixels, held as a web Unit rather than a raw number.
        /// </summary>
        public readonly Unit ToolbarHeight = Unit.Pixel(28);

        private readonly string RESOURCE_NAME = "Toolbar.html";
        /// <summary>
        /// Path keys receive icon URLs in UpdateTemplateImages; display keys receive flags in
        /// UpdateTemplateElementsDisplay.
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
        private readonly string KEY_SEARCH_AND_NAVIGATION_SEPARATOR_DISPLAY = "{SEARCH_AND_NAVIGATION_SEPARATOR_DISPLAY}";
        private readonly string KEY_TOOLBAR_SEPARATOR_PATH = "{TOOLBAR_SEPARATOR_PATH}";
        private readonly string KEY_HISTORY_DISPLAY = "{HISTORY_DISPLAY}";
        private readonly string KEY_HISTORY_BACK_PATH = "{HISTORY_BACK_PATH}";
        private readonly string KEY_HISTORY_FORWARD_PATH = "{HISTORY_FORWARD_PATH}";
        private readonly string KEY_HISTORY_NAVIGATION_SEPARATOR_DISPLAY = "{HISTORY_NAVIGATION_SEPARATOR_DISPLAY}";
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
        /// Icon file names; both branches of UpdateTemplateImages use the same names, only the
        /// folder differs.
        /// </summary>
        private readonly string BACK_IMAGE = "back.gif";
        private readonly string FORWARD_IMAGE = "forward.gif";
        private readonly string EXPORT_IMAGE = "export.gif";
        private readonly string PRINT_IMAGE = "print.gif";
        private readonly string REFRESH_IMAGE = "refresh.gif";
        private readonly string DRILL_UP_IMAGE = "up.gif";
        private readonly string LOGO_IMAGE = "logo.gif";
        private readonly string TOOLBAR_SEPARATOR_IMAGE = "toolbar_separator_icon.gif";
        private readonly string PAGE_NAVIGATIONS_IMAGE = "toolbar_pagenav_buttons.gif";
        private readonly string MENUS_IMAGE = "menus.gif";

        protected override string GetHTMLResourceName()
        {
            return RESOURCE_NAME;
        }

        public string GetHTML( IViewerComponent component )
        {
            Toolbar toolbar = component as Toolbar;

            // just return if toolbar is null; nothing to render
            if( toolbar == null )
                return null;

            UpdateTemplate(KEY_TOOLBAR_CLASS_NAME, toolbar.CustomStyle.CssClass);
            UpdateTemplate(KEY_TOOLBAR_CUSTOM_STYLES, ViewerGlobal.GetVisualStyleInText(toolbar.CustomStyle));
            // The zoom factor is a percentage, so 75 becomes the text "75%".
            UpdateTemplate(KEY_ZOOM_TEXT, toolbar.ViewerContainer.PageZoomFactor + "%");
            UpdateTemplateElementsDisplay(toolbar);
            UpdateTemplateImages(toolbar);

            return Template;
        }

        private void UpdateTemplateImages(Toolbar toolbar)
        {
            // A custom folder counts only when it is non-null and non-empty. The null check runs
            // before Length is read, so a null setting falls back to the defaults instead of
            // failing.
            if (toolbar.ImagesFolderUrl != null && toolbar.ImagesFolderUrl.Length > 0)
            {
                string imagesUrlFolder = toolbar.ImagesFolderUrl;
                UpdateTemplate(KEY_HISTORY_BACK_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, BACK_IMAGE));
                UpdateTemplate(KEY_HISTORY_FORWARD_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, FORWARD_IMAGE));
                UpdateTemplate(KEY_PRINT_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, PRINT_IMAGE));
                UpdateTemplate(KEY_REFRESH_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, REFRESH_IMAGE));
                UpdateTemplate(KEY_DRILL_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, DRILL_UP_IMAGE));
                UpdateTemplate(KEY_EXPORT_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, EXPORT_IMAGE));
                UpdateTemplate(KEY_TOOLBAR_SEPARATOR_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, TOOLBAR_SEPARATOR_IMAGE));
                UpdateTemplate(KEY_PAGE_NAVIGATION_BUTTONS_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, PAGE_NAVIGATIONS_IMAGE));
                UpdateTemplate(KEY_TOOLBAR_MENU_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, MENUS_IMAGE));
                UpdateTemplate(KEY_LOGO_PATH, ViewerGlobal.GetIconUrl(imagesUrlFolder, LOGO_IMAGE));
            }
            else
            {
                // Here each file name is appended directly to the default path, unlike the
                // GetIconUrl calls in the custom-folder branch.
                UpdateTemplate(KEY_HISTORY_BACK_PATH, DesignTimeHelper.CrvImagePath + BACK_IMAGE);
                UpdateTemplate(KEY_HISTORY_FORWARD_PATH, DesignTimeHelper.CrvImagePath + FORWARD_IMAGE);
                UpdateTemplate(KEY_PRINT_PATH, DesignTimeHelper.CrvImagePath + PRINT_IMAGE);
                UpdateTemplate(KEY_REFRESH_PATH, DesignTimeHelper.CrvImagePath + REFRESH_IMAGE);
                UpdateTemplate(KEY_DRILL_PATH, DesignTimeHelper.CrvImagePath + DRILL_UP_IMAGE);
                UpdateTemplate(KEY_EXPORT_PATH, DesignTimeHelper.CrvImagePath + EXPORT_IMAGE);
                UpdateTemplate(KEY_TOOLBAR_SEPARATOR_PATH, DesignTimeHelper.CrvImagePath + TOOLBAR_SEPARATOR_IMAGE);
                UpdateTemplate(KEY_PAGE_NAVIGATION_BUTTONS_PATH, DesignTimeHelper.CrvImagePath + PAGE_NAVIGATIONS_IMAGE);
                // The menu icon alone comes from the DHTML library image path instead of the
                // viewer image path.
                UpdateTemplate(KEY_TOOLBAR_MENU_PATH, DesignTimeHelper.DhtmlLibImagePath + MENUS_IMAGE);
                UpdateTemplate(KEY_LOGO_PATH, DesignTimeHelper.CrvImagePath + LOGO_IMAGE);
            }
        }

        /// <summary>
        /// Each flag comes from a toolbar property. The whole toolbar shows only when both its own
        /// Display and the container's DisplayPage are true, so hiding the page also hides the
        /// toolbar. The history separator reuses the history buttons' flag.
        /// </summary>
        private void UpdateTemplateElementsDisplay(Toolbar toolbar)
        {
            // toolbar
            SetElementDisplay(KEY_TOOLBAR_DISPLAY, toolbar.Display && toolbar.ViewerContainer.DisplayPage);

            // history navigation buttons
            SetElementDisplay(KEY_HISTORY_DISPLAY, toolbar.HasHistoryNavigationButtons);

            // print, refresh, drillup, export
            SetElementDisplay(KEY_PRINT_DISPLAY, toolbar.HasPrintButton);
            SetElementDisplay(KEY_REFRESH_DISPLAY, toolbar.HasRefreshButton);
            SetElementDisplay(KEY_DRILL_DISPLAY, toolbar.HasDrillUpButton);
            SetElementDisplay(KEY_EXPORT_DISPLAY, toolbar.HasExportButton);
            // The separator shows only when at least one action button (print, refresh, drill up,
            // export) and at least one navigation control (page navigation, go to page, zoom list)
            // are present. Example: print plus zoom list gives true, while print alone gives
            // false.
            bool displaySeparator = (toolbar.HasPrintButton || toolbar.HasRefreshButton || toolbar.HasDrillUpButton || toolbar.HasExportButton) &&
                                (toolbar.HasPageNavigationButtons || toolbar.HasGotoPageButton || toolbar.HasZoomList);
            SetElementDisplay(KEY_SEARCH_AND_NAVIGATION_SEPARATOR_DISPLAY, displaySeparator);

            // navigation buttons
            SetElementDisplay(KEY_HISTORY_NAVIGATION_SEPARATOR_DISPLAY, toolbar.HasHistoryNavigationButtons);
            SetElementDisplay(KEY_PAGE_NAVIGATION_BUTTONS_DISPLAY, toolbar.HasPageNavigationButtons);
            SetElementDisplay(KEY_HAS_GO_TO_PAGE_BUTTONS_DISPLAY, toolbar.HasGotoPageButton);

            // zoom controls
            SetElementDisplay(KEY_ZOOM_DISPLAY, toolbar.HasZoomList);

            // logo
            SetElementDisplay(KEY_LOGO_DISPLAY, toolbar.HasLogo);
        }
    }
}
