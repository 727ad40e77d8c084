/*
 * Refresh handlers take plain ViewerEventArgs, so refreshing carries no extra event data.
 */
namespace AlraLios.Windows.Forms
{
	public delegate void RefreshEventHandler(object source, ViewerEventArgs e);
}
