/*
 * Holds per-cell layout for the HTML page tables. TableCell32 keeps row and column spans, both
 * starting at 1, and writes them as attributes when an object tag is about to be rendered.
 * GridTableCell32 adds the cell's report objects, plus the span-covered and fake flags that
 * GridObjectRender32 sets and reads.
 */
using System.Drawing.Printing;
using System.Security;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using AlraLios;
using AlraLios.ReportSource;
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
    internal class TableCell32 : PageTableElement32
    {
		public TableCell32()
		{
		}


		private int m_nColSpan = 1;
		public int RowSpan
		{
			get
			{
				return m_nRowSpan;
			}
			set
			{
				m_nRowSpan = value;
			}
		}


		private int m_nRowSpan = 1;
		public int ColSpan
		{
			get
			{
				return m_nColSpan;
			}
			set
			{
				m_nColSpan = value;
			}
		}

        /// <summary>
        /// Queues nowrap on the writer, and colspan or rowspan only when greater than 1, so they
        /// land on the next tag; it then asks the object renderer to omit id and style and always
        /// write align.
        /// </summary>
        internal virtual void OnBeforeRenderObjectTag(object source, BeforeRenderObjectTagEvent ev)
        {
            ev.Writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "true");

            if (ColSpan > 1)
            {
				ev.Writer.AddAttribute(HtmlTextWriterAttribute.Colspan, ColSpan.ToString());
            }
            if (RowSpan > 1)
            {
				ev.Writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, RowSpan.ToString());
            }

            ev.NeedIdAttribute = false;
            ev.NeedStyleAttribute = false;
            ev.AlwaysNeedAlignAttribute = true;
            ev.NeedAlignAttributeWhenNoBorders = false;
        }

        /// <summary>
        /// Empty hooks that subclasses may override.
        /// </summary>
        internal virtual void OnBeforeRenderDetailTag(object source, RenderDetailTagEvent ev)
        {
        }
        internal virtual void OnAfterRenderDetailTag(object source, RenderDetailTagEvent ev)
        {
        }
    }

    internal class GridTableCell32 : TableCell32
    {
		AlraLios.FenraBex.ViewerObjectModel.ReportObjectInstances m_ReportObects = new AlraLios.FenraBex.ViewerObjectModel.ReportObjectInstances();
		public AlraLios.FenraBex.ViewerObjectModel.ReportObjectInstances ReportObjects
		{
			get
			{
				return m_ReportObects;
			}
		}

		private bool m_bSpaned = false;
		public bool IsSpaned
		{
			get
			{
				return m_bSpaned;
			}
			set
			{
				m_bSpaned = value;
			}
		}

		private bool m_bFake = false;
		public bool IsFake
		{
			get
			{
				return m_bFake;
			}
			set
			{
				m_bFake = value;
			}
		}
    }

}
