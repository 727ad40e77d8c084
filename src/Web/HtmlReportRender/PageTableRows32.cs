/*
 * Row edges of the page table, in ascending Offset order with no repeats after Sort, so
 * RenderTable can write the gap between each adjacent pair.
 */
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableRows32 : PageTableElements32
    {
        public PageTableRows32()
            : base()
        {
        }

        public PageTableRow32 this[int index]
        {
            get
            {
                return (PageTableRow32)m_Elements[index];
            }
        }

        public void Add(PageTableRow32 row)
        {
            m_Elements.Add(row);
        }
    }
}
