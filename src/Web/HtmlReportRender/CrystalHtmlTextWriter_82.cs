/*
 * Two HtmlTextWriter subclasses translate the custom tag, style and attribute names listed in
 * CrystalHtmlTextWriter's TAGS, STYLES and ATTRS tables into HTML 3.2 or HTML 4.0 markup. The 3.2
 * writer turns the two custom tags into td cells, top-aligns table rows, drops several style names
 * and one custom attribute, and turns one style into an align attribute. The 4.0 writer maps the
 * same entries to the standard div, width, height and border names. Both return the inner writer's
 * text from ToString.
 */
using System;
using System.Web.UI;
using System.IO;
using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
    internal class CrystalHtml32TextWriter : Html32TextWriter
    {

        static CrystalHtml32TextWriter() { }

        public CrystalHtml32TextWriter(TextWriter writer)
            : this(writer, "    ")
        {
        }

        public CrystalHtml32TextWriter(TextWriter writer, string tabString)
            : base(writer, tabString)
        {
        }

        public override string ToString()
        {
            // This gives the accumulated markup when the inner writer is a StringWriter.
            return this.InnerWriter.ToString();
        }

        public override void RenderBeginTag(String tagKey)
        {
            // In HTML 3.2, both custom tags are written as td elements.
            if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[0]) == 0
                || tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[1]) == 0
                )
            {
                tagKey = this.GetTagName(HtmlTextWriterTag.Td);
            }
            base.RenderBeginTag(tagKey);
        }

        public override void RenderBeginTag(HtmlTextWriterTag tagKey)
        {
            if (tagKey == HtmlTextWriterTag.Tr)
            {
                // Every tr gets valign="top". The attribute is queued before the base call so that
                // it lands on this row.
                AddAttribute(HtmlTextWriterAttribute.Valign, "top");
            }
            base.RenderBeginTag(tagKey);
        }


        public override void AddStyleAttribute(String name, String value)
        {
            // Style names matched here are discarded without writing anything; every other name
            // goes to the base writer unchanged.
            if (name.CompareTo(CrystalHtmlTextWriter.STYLES[20]) == 0
               || name.CompareTo(CrystalHtmlTextWriter.STYLES[21]) == 0
               || name.CompareTo(CrystalHtmlTextWriter.STYLES[2]) == 0
               || name.CompareTo(CrystalHtmlTextWriter.STYLES[3]) == 0
               || name.CompareTo(CrystalHtmlTextWriter.STYLES[16]) == 0 // Text-align issue.
                )
            {
            }
            else
                base.AddStyleAttribute(name, value);
        }

        public override void AddAttribute(String name, String value)
        {
            // ATTRS[18] is dropped, and ATTRS[19] is written under the standard width attribute
            // name.
            if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[18]) == 0)
            {
            }
            else
            {
                if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[19]) == 0)
                {
                    name = this.GetAttributeName(HtmlTextWriterAttribute.Width);
                }
                base.AddAttribute(name, value);
            }
        }

        protected override bool OnStyleAttributeRender(String name, String value, HtmlTextWriterStyle key)
        {
            // A STYLES[16] style that reaches render time is moved into an align attribute with
            // the same value, and returning false keeps the style itself out of the output.
            if (name.CompareTo(CrystalHtmlTextWriter.STYLES[16]) == 0)
            {
                this.AddAttribute(HtmlTextWriterAttribute.Align, value);
                return false;
            }
            return base.OnStyleAttributeRender(name, value, key);
        }
    }

    internal class CrystalHtml40TextWriter : HtmlTextWriter
    {

        static CrystalHtml40TextWriter() { }

        public CrystalHtml40TextWriter(TextWriter writer)
            : this(writer, "    ")
        {
        }

        public CrystalHtml40TextWriter(TextWriter writer, string tabString)
            : base(writer, tabString)
        {
        }

        public override string ToString()
        {
            return InnerWriter.ToString();
        }

        public override void AddStyleAttribute(string name, string value)
        {
            // The two custom size styles become the standard width and height style names; other
            // names pass through unchanged.
            if (name.CompareTo(CrystalHtmlTextWriter.STYLES[20]) == 0) //Width
            {
                name = GetStyleName(HtmlTextWriterStyle.Width);
            }
            else if (name.CompareTo(CrystalHtmlTextWriter.STYLES[21]) == 0) //Height
            {
                name = GetStyleName(HtmlTextWriterStyle.Height);
            }
            base.AddStyleAttribute(name, value);
        }

        public override void AddAttribute(string name, string value)
        {
            // ATTRS[18] becomes the standard border attribute and ATTRS[19] the standard width
            // attribute; all other names pass through.
            if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[18]) == 0) //Border
            {
                name = GetAttributeName(HtmlTextWriterAttribute.Border);
            }
            else if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[19]) == 0) //Width
            {
                name = GetAttributeName(HtmlTextWriterAttribute.Width);
            }
            base.AddAttribute(name, value);
        }


        public override void RenderBeginTag(string tagKey)
        {
            string tagName = tagKey;

            // Both custom tags open a div. For TAGS[1] the div is closed at once, which leaves an
            // empty element and nothing open for the caller to close.
            if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[0]) == 0
                || tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[1]) == 0)
            {
                tagName = GetTagName(HtmlTextWriterTag.Div);
            }
            base.RenderBeginTag(tagName);
            if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[1]) == 0)
            {
                base.RenderEndTag();
            }
        }
    }
    
}
