/*
 * Delegate type for events that report an exception through ExceptionEventArgs.
 */
namespace AlraLios.Enterprise
{
	public delegate void ExceptionErrorEventHandler(object sender, ExceptionEventArgs e);
}
