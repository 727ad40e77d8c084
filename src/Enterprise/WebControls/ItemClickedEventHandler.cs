/*
 * Public event handler delegate taking the sender and an ItemEventArgs.
 */
namespace AlraLios.Enterprise.WebControls
{
	public delegate void ItemClickedEventHandler(object sender, ItemEventArgs e);
}
