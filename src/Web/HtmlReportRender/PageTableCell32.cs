/*
 * Table cell that ties a report object to its place in the page table and, through its detail tag
 * handlers, writes the object's adornment: height, border width and colour, and background colour.
 * Both handlers test the same border and colour conditions, so the nested table, row and cell
 * opened before the detail tag are closed after it.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using System.Web.UI;
using System.Drawing;

namespace AlraLios.Web.HtmlReportRender
{
    internal class PageTableCell32 : TableCell32
    {
        AlraLios.Shared.TwipPoint m_lSectionOffsetInPageInTwip;
        private ReportObjectInstance m_ReportObect = null;

        public PageTableCell32()
            : base()
        {
        }

        /// <summary>
        /// Null for continuation cells that only mark rows covered by another cell's row span. The
        /// detail tag handlers require it to be set.
        /// </summary>
        public ReportObjectInstance ReportObject
        {
            get
            {
                return m_ReportObect;
            }

            set
            {
                m_ReportObect = value;
            }
        }
        /// <summary>
        /// Offset of the owning section within the page, passed to the object's render before it
        /// draws.
        /// </summary>
        public AlraLios.Shared.TwipPoint SectionOffsetInPage
        {
            get
            {
                return m_lSectionOffsetInPageInTwip;
            }
            set
            {
                m_lSectionOffsetInPageInTwip = value;
            }
        }

        override internal void OnBeforeRenderDetailTag(object source, RenderDetailTagEvent ev)
        {
            bool lAdornment = ReportObjectRender.HasSomeBorders(ReportObject.Adornment);
            bool lbgColor = ReportObjectRender.HasColor(ReportObject.Adornment.BackColor);
            if (lAdornment || lbgColor)
            {
                // These attributes are queued on the writer. With adornment support they apply to
                // the next tag the object render opens; otherwise they go on the wrapper table
                // opened below.
                ev.Writer.writeAttributeInPixels(HtmlTextWriterAttribute.Height, ReportObject.Size.Height);

                if (lAdornment)
                {
                    ev.Writer.writeAttributeInPixels(HtmlTextWriterAttribute.Border, ReportObject.Adornment.LineWidth);
                    ev.Writer.AddAttribute(HtmlTextWriterAttribute.Bordercolor, ColorTranslator.ToHtml(ReportObject.Adornment.ForeColor));
                }
                if (lbgColor)
                {
                    ev.Writer.AddAttribute(HtmlTextWriterAttribute.Bgcolor, ColorTranslator.ToHtml(ReportObject.Adornment.BackColor));
                }

                if (!ev.CanSupportAdornment)
                {  // do not work for field with hyperlink
                    ev.Writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, ReportObject.Size.Width);
                    ev.Writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
                    ev.Writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
                    ev.Writer.RenderBeginTag(HtmlTextWriterTag.Table); // <table>
                    ev.Writer.RenderBeginTag(HtmlTextWriterTag.Tr); // <tr>
                    ev.Writer.RenderBeginTag(HtmlTextWriterTag.Td); // <td>
                }
            }
        }

        override internal void OnAfterRenderDetailTag(object source, RenderDetailTagEvent ev)
        {
            bool lAdornment = ReportObjectRender.HasSomeBorders(ReportObject.Adornment);
            bool lbgColor = ReportObjectRender.HasColor(ReportObject.Adornment.BackColor);
            if (lAdornment || lbgColor)
            {
                // Closes exactly the three tags opened in OnBeforeRenderDetailTag, under the same
                // conditions, keeping the markup balanced.
                if (!ev.CanSupportAdornment)
                {  // do not work for field with hyperlink
                    ev.Writer.RenderEndTag();  // </td>
                    ev.Writer.RenderEndTag();  // </tr>
                    ev.Writer.RenderEndTag();  // </table>
                }
            }
        }
    }
}
