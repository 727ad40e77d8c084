/*
 * Declares the public handler signature that passes exception event arguments from a source.
 */
namespace AlraLios.Windows.Forms
{
	public delegate void ExceptionEventHandler(object source,ExceptionEventArgs e);
}
