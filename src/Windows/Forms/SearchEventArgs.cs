/*
 * Signature for handlers given a source and its SearchEventArgs.
 */
namespace AlraLios.Windows.Forms
{
	using AlraLios.ReportSource;
	using AlraLios.Shared;

	public delegate void SearchEventHandler(object source, SearchEventArgs e);

}
