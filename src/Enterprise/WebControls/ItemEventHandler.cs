/*
 * Public event handler delegate taking the sender and an ItemsGridEventArgs.
 */
namespace AlraLios.Enterprise.WebControls
{
	public delegate void ItemEventHandler(object sender, ItemsGridEventArgs e);
}
