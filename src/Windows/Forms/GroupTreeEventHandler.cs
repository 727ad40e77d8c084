/*
 * Declares an internal handler signature taking a source and a group-tree event.
 */
namespace AlraLios.Windows.Forms
{
	internal delegate void GroupTreeEventHandler(object source,GroupTreeEvent e);
}
