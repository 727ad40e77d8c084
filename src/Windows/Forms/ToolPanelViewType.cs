/*
 * Chooses what the tool panel shows: nothing, the group tree or the parameter panel.
 */
namespace AlraLios.Windows.Forms
{
	public enum ToolPanelViewType
	{
		None = 0,
		GroupTree = 1,
		ParameterPanel = 2
	}
}
