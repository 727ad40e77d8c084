/*
 * Declares the callback signature that receives the sending object and the exception arguments.
 */
namespace AlraLios.Shared
{
  public delegate void ExceptionEventHandler(object source, ExceptionEventArgs e);
}
