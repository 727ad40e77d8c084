/*
 * Internal signature for handlers given a sender and ToolTipTextChangedEventArgs.
 */
namespace AlraLios.Windows.Forms
{
	internal delegate void ToolTipTextChangedHandler(object sender, ToolTipTextChangedEventArgs args);
}
