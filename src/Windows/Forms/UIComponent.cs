/*
 * Names the viewer's user interface parts, numbered from zero for the toolbar.
 */
namespace AlraLios.Windows.Forms
{
	public enum UIComponent
	{
		ToolBar = 0,
		PageAlbumTab = 1,
		Page = 2,
		PageObject = 3,
		GroupTree = 4,
		ParameterPanel = 5
	}
}
