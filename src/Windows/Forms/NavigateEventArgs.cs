/*
 * Signature for handlers given a source and its NavigateEventArgs.
 */
namespace AlraLios.Windows.Forms
{
	using AlraLios.ReportSource;

	public delegate void NavigateEventHandler(object source, NavigateEventArgs e);
}
