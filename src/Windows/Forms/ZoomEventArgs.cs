namespace AlraLios.Windows.Forms 
{
	/// <summary>
	/// Handler for zoom changes, receiving ZoomEventArgs.
	/// </summary>
	public delegate void ZoomEventHandler(object source, ZoomEventArgs e);

	/// <summary>
	/// Zoom change: the zoom factor shown before and the one asked for, in percent.
	/// </summary>
	public class ZoomEventArgs : ViewerEventArgs
	{
		private int m_nNewZoomFactor = 100;
		private int m_nOldZoomFactor = 100;

		public ZoomEventArgs() {}

		public ZoomEventArgs(int oldZoomFactor, int newZoomFactor)
		{
			m_nNewZoomFactor = newZoomFactor;
			m_nOldZoomFactor = oldZoomFactor;
		}

		public int NewZoomFactor
		{
			get { return m_nNewZoomFactor; }
		}

		public int CurrentZoomFactor
		{
			get { return m_nOldZoomFactor; }
		}
	}
}
