/*
 * Declares the public handler signature that receives browser before-navigate event arguments.
 */
namespace AlraLios.Windows.Forms
{
	public delegate void BrowserBeforeNavigateEventHandler(object sender,BrowserBeforeNavigateEventArgs e);
}
