/*
 * Internal signature for handlers given a sender and ValueCounterEventArgs.
 */
namespace AlraLios.Windows.Forms
{
	internal delegate void ValueCounterHandler(object sender, ValueCounterEventArgs e);
}
