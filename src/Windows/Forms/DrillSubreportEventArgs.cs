namespace AlraLios.Windows.Forms
{
	using AlraLios.Shared;

	/// <summary>
	/// Drill into a subreport: the subreport drilled to and the one shown before (name, position
	/// on the page and page number).
	/// </summary>
	public class DrillSubreportEventArgs : ViewerEventArgs
	{
		private string m_newSubreportName = null;
		private System.Drawing.Point m_newPos = new System.Drawing.Point(0,0);
		private int m_newSubreportPageN = 0;
		private string m_curSubreportName = null;
		private System.Drawing.Point m_curPos = new System.Drawing.Point(0,0);
		private int m_curSubreportPageN = 0;

		/// <summary>
		/// Every value keeps its default: null names, position (0,0) and page 0.
		/// </summary>
		public DrillSubreportEventArgs()
		{
		}

		internal DrillSubreportEventArgs(SubreportContext oldSubreportContext, SubreportContext newSubreportContext)
		{
			// A null context leaves its side at those defaults, as when drilling from the main
			// report.
			if (oldSubreportContext != null)
			{
				m_curSubreportName = oldSubreportContext.SubreportName;
				m_curPos = oldSubreportContext.Position;
				m_curSubreportPageN = oldSubreportContext.PageNumber;
			}

			if (newSubreportContext != null)
			{
				m_newSubreportName = newSubreportContext.SubreportName;
				m_newPos = newSubreportContext.Position;
				m_newSubreportPageN = newSubreportContext.PageNumber;
			}
		}

		public string NewSubreportName { get { return m_newSubreportName; } }
		public System.Drawing.Point NewSubreportPosition { get { return m_newPos; } }
		public int NewSubreportPageNumber { get { return m_newSubreportPageN; } }
		public string CurrentSubreportName { get { return m_curSubreportName; } }
		public System.Drawing.Point CurrentSubreportPosition { get { return m_curPos; } }
		public int CurrentSubreportPageNumber { get { return m_curSubreportPageN; } }
	}
}
