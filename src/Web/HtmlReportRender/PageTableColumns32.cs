using System;
using AlraLios.Shared;
namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableColumns32 : PageTableElements32
    {
        public PageTableColumns32()
            : base()
        {
        }

        public PageTableColumn32 this[int index]
        {
            get
            {
                return (PageTableColumn32)m_Elements[index];
            }
        }

        public void Add(PageTableColumn32 col)
        {
            m_Elements.Add(col);
        }

        /// <summary>
        /// Each width is given as a percent of the last offset. Example: offsets 0, 2000, 8000 give
        /// 25 and 75. An empty list is left as it is.
        /// </summary>
        public override void Sort()
        {
            base.Sort();

            double TotalOffset = Count > 0 ? this[Count - 1].Offset : 0;

            if (Count > 0)
            {
                for (int i = 0; i < (Count - 1); i++)
                {
                    this[i].Percent = ((double)((this[i + 1].Offset - this[i].Offset) * 100.0)) / TotalOffset;
                }
            }
        }
    }
}
