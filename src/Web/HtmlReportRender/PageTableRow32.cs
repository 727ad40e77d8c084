/*
 * Row edge in the page table. Its Cells hold the objects whose top is at this offset, plus
 * continuation cells for spans passing through it.
 */
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableRow32 : PageTableElement32
    {
        private PageTableCells32 m_Cells = new PageTableCells32();

        public PageTableRow32()
            : base()
        {
        }

        public PageTableCells32 Cells
        {
            get
            {
                return m_Cells;
            }
        }
    }
}
