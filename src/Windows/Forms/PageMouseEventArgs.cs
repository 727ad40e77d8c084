/*
 * Signature for handlers of page mouse events, given sender and PageMouseEventArgs.
 */
namespace AlraLios.Windows.Forms
{
	using AlraLios.ReportSource;
	using AlraLios.Shared;

    
	public delegate void PageMouseEventHandler(object sender, PageMouseEventArgs e);
}
