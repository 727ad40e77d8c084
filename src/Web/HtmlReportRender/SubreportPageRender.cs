/*
 * A PageRender subclass whose RenderedPageHeight override always returns zero.
 */
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
	internal class SubreportPageRender : PageRender
	{
		public SubreportPageRender() : base()
		{
		}

		public override int RenderedPageHeight
		{
			get
			{
				return 0;
			}
		}
	}
}
