/*
 * Declares the handler signature for after-refresh notifications, taking sender and arguments.
 */
namespace AlraLios.Windows.Forms
{
	internal delegate void AfterRefreshEventHandler(object sender,AfterRefreshEventArgs e);
}
