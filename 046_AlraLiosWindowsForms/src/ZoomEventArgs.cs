namespace AlraLios.Windows.Forms 
{
	/// <summary>
	/// Handler for zoom changes, receiving ZoomEventArgs.
	/// </summary>
	public delegate void ZoomEventHandler(object source, ZoomEventArgs e);
}
