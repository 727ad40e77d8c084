/*
 * Public event handler delegate taking the sender and a PageChangedEventArgs.
 */
namespace AlraLios.Enterprise.WebControls
{
	public delegate void PageChangedEventHandler(object sender, PageChangedEventArgs e);
}
