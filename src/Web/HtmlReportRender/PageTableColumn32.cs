/*
 * Column edge in the page table: an Offset from the base element, plus the Percent width of the
 * gap to the next column, which PageTableColumns32.Sort fills in.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableColumn32 : PageTableElement32
    {
        private double m_lPercent = 0;

        public PageTableColumn32()
            : base()
        {
        }

        public double Percent
        {
            get
            {
                return m_lPercent;
            }
            set
            {
                m_lPercent = value;
            }
        }
    }
}
