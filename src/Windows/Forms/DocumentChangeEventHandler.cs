/*
 * Declares an internal handler signature taking a source and a document-change event.
 */
namespace AlraLios.Windows.Forms
{
	internal delegate void DocumentChangeEventHandler(object source,DocumentChangeEvent e);
}
