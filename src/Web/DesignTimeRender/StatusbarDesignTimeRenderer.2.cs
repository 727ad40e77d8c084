/*
 * Builds the design-time HTML for a status bar by filling the Statusbar.html template: the bar's
 * visibility comes from the component's Display flag, and non-Statusbar components yield null.
 */
using AlraLios.Web.Components; 

namespace AlraLios.Web.DesignTimeRender
{	
	/// <summary>
	/// This class is responsible for rendering the Statusbar in design time. 
	/// </summary>
	internal class StatusbarDesignTimeRenderer : DesignTimeRendererBase, IViewerComponentDesignTimeRenderer
	{
		private readonly string KEY_REFRESHED_DATE = "{REFRESHED_DATE}";
		private readonly string KEY_STATUSBAR_DISPLAY = "{STATUSBAR_DISPLAY}";
		private readonly string SPACE = " ";
		
		private readonly string RESOURCE_NAME = "Statusbar.html";

		override protected string GetHTMLResourceName()
		{
			return RESOURCE_NAME;
		}

		public string GetHTML(IViewerComponent component)
		{
			Statusbar statusbar = component as Statusbar; 
			if (statusbar == null)
				return null; 

			SetElementDisplay(KEY_STATUSBAR_DISPLAY, statusbar.Display); 
			// The refreshed-date placeholder is replaced with an empty string, so the designer
			// preview shows no date.
			UpdateTemplate(KEY_REFRESHED_DATE, string.Empty);
			return Template; 
		}
	}
}
