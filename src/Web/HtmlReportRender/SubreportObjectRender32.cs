/*
 * A SubreportObjectRender variant that fixes two hooks, returning FW_MEDIUM as the tag and always
 * requesting an end tag, and that builds the URL-encoded drilldown value for a subreport object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using log4net;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
    internal class SubreportObjectRender32 : SubreportObjectRender
    {
        public SubreportObjectRender32()
        {
        }

        protected override int GetReportObjectTag(ReportObjectInstance reportObject)
        {
            return FW_MEDIUM;
        }

        protected override bool NeedRenderEndTag(ReportObjectInstance reportObject)
        {
            return true;
        }

        protected override string BuildDrilldownValue(SubreportObjectInstance subreportObject, ReportContentRender topRender)
        {
            ReportPageRender pageRender = (ReportPageRender)topRender;

            // Gives the subreport's centre in page coordinates as offset plus half the size plus
            // the section's offset; for example, offset (100,40), size (200,60) and section offset
            // (0,300) give 200 and 370.
            int x = subreportObject.Offset.X + subreportObject.Size.Width / 2 + base.SectionOffsetInPage.X;
            int y = subreportObject.Offset.Y + subreportObject.Size.Height / 2 + base.SectionOffsetInPage.Y;

            string drillName = subreportObject.DisplayString;
            if (!ReportObjectRender.IsValid(drillName))
            {
                drillName = subreportObject.SubreportName;
            }

            // Builds "0:name:context:page:x-y", with the subreport name and data context
            // Base64-encoded from UTF-8; the Base64 alphabet has no ':' or '-', so those texts
            // cannot break the delimiters.
            StringBuilder tempStr = new StringBuilder();
            tempStr.Append("0");
            tempStr.Append(":");
            tempStr.Append(System.Convert.ToBase64String(Encoding.UTF8.GetBytes(subreportObject.SubreportName)));
            tempStr.Append(":");
            tempStr.Append(System.Convert.ToBase64String(Encoding.UTF8.GetBytes(subreportObject.DataContext)));

            tempStr.Append(":");
            tempStr.Append(pageRender.PageNumber);
            tempStr.Append(":");
            tempStr.Append(x);
            tempStr.Append("-");
            tempStr.Append(y);

            Hashtable hashTab = new Hashtable();
            hashTab[SUBRPT_PREFIX] = tempStr.ToString();
            hashTab[DRILLNAME_PREFIX] = drillName;

            return SharedUtils.UrlEncodeDictionary(hashTab);

        }
    }
}
