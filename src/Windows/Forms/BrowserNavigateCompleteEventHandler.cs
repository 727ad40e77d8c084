/*
 * Declares the public handler signature that receives browser navigate-complete event arguments.
 */
namespace AlraLios.Windows.Forms
{
	public delegate void BrowserNavigateCompleteEventHandler(object sender,BrowserNavigateEventArgs e);
}
