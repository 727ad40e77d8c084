/*
 * Holds the row and column collections of a layout table. Both are created in the constructor and
 * exposed read-only, so callers fill and sort them in place.
 */
using System.Web.UI;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
	internal class PageLayoutTable32
	{
		private PageTableRows32 m_Rows;
		private PageTableColumns32 m_Columns;
	
		public PageLayoutTable32()
		{
			m_Rows = new PageTableRows32();
			m_Columns = new PageTableColumns32();
		}

		public PageTableColumns32 Columns
		{
			get
			{
				return m_Columns;
			}
		}

		public PageTableRows32 Rows
		{
			get
			{
				return m_Rows;
			}
		}
	}
}
