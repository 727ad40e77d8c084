/*
 * Event arguments carrying one report part bookmark, which stays null until a caller sets it
 * through the read-write property.
 */
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender
{
	public class BeforeRenderReportPartBookmarkEvent : System.EventArgs
	{
		private ReportPartBookmark m_ReportPartBookmark = null;

		public BeforeRenderReportPartBookmarkEvent()
		{
		}

		public ReportPartBookmark ReportPartBookmark
		{
			get { return m_ReportPartBookmark; }
			set { m_ReportPartBookmark = value; }
		}

	}
}
