/*
 * Public event handler delegate taking the sender and a PagerClickedEventArgs.
 */
namespace AlraLios.Enterprise.WebControls
{
	public delegate void PagerClickedEventHandler(object sender, PagerClickedEventArgs e);
}
