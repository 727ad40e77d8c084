/*
 * Declares the public handler signature that receives drill event arguments from a source.
 */
namespace AlraLios.Windows.Forms
{
	public delegate void DrillEventHandler(object source,DrillEventArgs e);
}
