/*
 * Cells of one table row, stored in the shared element list, whose Sort orders them by Offset and
 * drops repeats.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableCells32 : PageTableElements32
    {
        public PageTableCells32()
            : base()
        {
        }

        public TableCell32 this[int index]
        {
            get
            {
                return (TableCell32)m_Elements[index];
            }
        }

        public void Add(TableCell32 cell)
        {
            m_Elements.Add(cell);
        }
    }
}
