using System.Collections;
using System.Drawing;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// Construction of the page renderer, and the drawing of one object of a section: its
    /// background and border first, then the object by its kind. Boxes and lines are drawn for the
    /// whole page in Render, not per section.
    /// </summary>
    public partial class PageRender
    {
        public PageRender()
        {
            m_TabUnits = new ArrayList();
            m_backgroundRender = new AdornmentRender();
            TwipsPerPixel = m_backgroundRender.TwipsPerPixel;
        }

        /// <summary>
        /// Draws one object of a section; clipRect is the visible part of the section, in section
        /// twips, and objects wholly outside it are skipped.
        /// </summary>
        private void draw_ReportObjectInstance(ReportObjectInstance reportObjInst, Graphics g, System.Drawing.Rectangle clipRect)
        {
            System.Drawing.Rectangle objectRect = new System.Drawing.Rectangle(reportObjInst.Offset.X, reportObjInst.Offset.Y,
                reportObjInst.Size.Width, reportObjInst.Size.Height);
            if (!objectRect.IntersectsWith(clipRect))
                return;

            if (reportObjInst.Adornment != null && !(reportObjInst is GridObjectInstance) && !(reportObjInst is OlapGridObjectInstance))
                drawAdornment(reportObjInst.Adornment, new TwipRect(reportObjInst.Offset, reportObjInst.Size), g);

            if (reportObjInst is FieldObjectInstance)
                draw_FieldObjectInstance((FieldObjectInstance)reportObjInst, g);
            else if (reportObjInst is TextObjectInstance)
                draw_TextObjectInstance((TextObjectInstance)reportObjInst, g);
            else if (reportObjInst is SubreportObjectInstance)
                draw_SubreportObjectInstance((SubreportObjectInstance)reportObjInst, g);
            else if (reportObjInst is OlapGridObjectInstance)
                draw_OlapGridObjectInstance((OlapGridObjectInstance)reportObjInst, g);
            else if (reportObjInst is GridObjectInstance)
                draw_GridObjectInstance((GridObjectInstance)reportObjInst, g);
            else if (reportObjInst is ImageObjectInstance)
                draw_ImageInstance((ImageObjectInstance)reportObjInst, g);
        }
    }
}
