/*
 * Declares the public handler signature that receives drill-subreport event arguments from a
 * source.
 */
namespace AlraLios.Windows.Forms
{
	public delegate void DrillSubreportEventHandler(object source,DrillSubreportEventArgs e);
}
