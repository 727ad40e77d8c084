using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// Summary description for FieldObjectRender.
	/// </summary>
	internal class FieldObjectRender:ReportObjectRender
    {
        /// <summary>
        /// Renders each text line of the field as a row of a full-width table, and writes a single
        /// space instead when the field has no lines so the cell still has content.
        /// </summary>
        protected override void RenderContent(ReportObjectInstance reportObject,ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            // Only field objects are accepted; any other report object type is rejected before
            // anything is written.
            if(!(reportObject is FieldObjectInstance))
                throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));

            FieldObjectInstance fieldObject=(FieldObjectInstance)reportObject;

            int nLines=fieldObject.TextLines.Count;
            if(nLines==0)
            {
                // With zero lines no table is written and the detail tag events are not raised.
                writer.Write(" ");
            }
            else
            {
                string strStyleSheetName=fieldObject.ObjectFormat.StyleSheetName;
                // Computed once for the whole field and passed to the alignment helper for every
                // line.
                bool bValidStyleSheet=IsValid(strStyleSheetName);

                //Begin detail tag
                RenderDetailTagEvent renderDetailTagEvent=new RenderDetailTagEvent(writer,true);
                // Raised before the table so handlers can wrap the whole field; the matching after
                // event comes only once all rows are closed.
                OnBeforeRenderDetailTag(renderDetailTagEvent);

                writer.AddAttribute(HtmlTextWriterAttribute.Width,"100%");
                writer.AddAttribute(ReportObjectHtmlWidgetGlobalConstants.ATTR_BORDER,"0");
                writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding,"0");
                writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing,"0");
                writer.RenderBeginTag(HtmlTextWriterTag.Table);
                // Every line opens a row and cell, then an inner table through writeTableAndTr
                // sized to the field width; closeTableAndTr must run before the outer cell and row
                // end tags so the nesting stays balanced.
                for(int n=0;n<nLines;n++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writeTableAndTr(fieldObject.Size.Width,writer);
                    // Alignment attributes are queued here, so they land on the first tag that
                    // RenderNthTextLine begins.
                    addHAlignmentAttribute(fieldObject.ObjectFormat,bValidStyleSheet,writer);

                    RenderNthTextLine(fieldObject,n,topRender,writer);

                    closeTableAndTr(writer);

                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }

                // Closes the outer table opened before the loop.
                writer.RenderEndTag();

                //End detail tag
                RenderDetailTagEvent renderDetailTagEvent2=new RenderDetailTagEvent(writer,true);
                OnAfterRenderDetailTag(renderDetailTagEvent2);
            }
        }

        /// <summary>
        /// Optimized content render when the style has aonly one line
        /// </summary>
        protected virtual void RenderOptimizeContent(FieldObjectInstance fieldObject,ReportContentRender topRender,CrystalHtmlTextWriter writer)
        {
            // When the field has a hyperlink, no wrapping span and no trailing line break are
            // written.
            bool bRenderHyperLink=IsValid(fieldObject.HyperLink);

            // this SPAN is for FONT color override
            if (!bRenderHyperLink)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
            }

            // Only line 0 is drawn, so this path suits fields with a single line.
            RenderNthTextLine(fieldObject,0,topRender,writer);

            if (!bRenderHyperLink)
            {
                writer.RenderEndTag();  // end span
                writer.Write("<br>");
            }
        }

        /// <summary>
        /// Render the given text line of the FieldObject
        /// This can be overwrited if the way to get the text is different
        /// </summary>
        /// <param name="nLineN">N Line to render</param>
        protected virtual void RenderNthTextLine(FieldObjectInstance fieldObject,int nLineN,ReportContentRender topRender,CrystalHtmlTextWriter writer)
        {
            // Attributes added before RenderBeginTag attach to that tag, so nowrap and the
            // vertical style go on the line cell begun below.
            writer.AddAttribute(HtmlTextWriterAttribute.Nowrap,"true");

            //the vertical-align: top trick
            if(IsIE4Up())
            {
                RenderVerticalStyle(fieldObject,topRender,writer,false);
                writer.AddStyleAttribute(ReportObjectHtmlWidgetGlobalConstants.STYLE_VERTICAL_ALIGN,"top");
            }

            writer.RenderBeginTag(HtmlTextWriterTag.Td); //begin line
            
            // Right alignment applies when it is set on the format, or when the format uses the
            // default and the default is right.
            if(fieldObject.ObjectFormat!=null && 
                (fieldObject.ObjectFormat.HorizontalAlignment.Equals(Alignment.RightAlign) ||
                (fieldObject.ObjectFormat.HorizontalAlignment.Equals(Alignment.DefaultAlign) && 
                GetDefaultHAlignment().Equals(Alignment.RightAlign))))
            {
                // To start render right at the back ground width 
                //this is a known issue for IE browser and some times HTML based viewer!
                //so we place it at an absolute position at the left edge
                //with this solution ---no need to tribal set track adjust solution so the
                //user need not have to change the track of the Field object
                writer.AddStyleAttribute(ReportObjectHtmlWidgetGlobalConstants.STYLE_POSITION,"absolute");
                // The span is placed absolutely at left 0 inside the cell so right-aligned text
                // starts at the background width.
                writer.AddStyleAttribute(ReportObjectHtmlWidgetGlobalConstants.STYLE_LEFT, "0px");
            }

            // The font class attribute is queued before the span so it lands on that span.
            addFontClassAttribute(fieldObject.FontColor,fieldObject.ObjectFormat.StyleSheetName,topRender.FontColorManager,writer);

            writer.RenderBeginTag(HtmlTextWriterTag.Span); // begin SPAN for hyperlink, and maybe font color override

            //append link if it is a hyperlink
            bool bRenderHyperLink=RenderLink(fieldObject, fieldObject.FontColor, topRender, writer);

            // check whether need to override the font
            // if dynamic color or color is black, don't need to write out the Font tag again, just write the text out
            bool bHaveStyle = IsValid(fieldObject.ObjectFormat.StyleSheetName);
            // A font tag is opened only when this returns true; the end tag below must test the
            // same flag so tags stay balanced.
            bool bOverrideFont = writeOverrideFontAttributes( fieldObject.FontColor, bHaveStyle, writer );

            if (bOverrideFont)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Font);  // begin font
            }

            string strNthLine = GetNthTextLine(fieldObject, nLineN);
            // Encoding comes first, then spaces become non-breaking entities; reversing the order
            // would encode the ampersands of the entities. For example "a b" becomes "a&nbsp;b".
            if (topRender.EncodeHtmlForFields)
            {
                //HTML Encode the data
                strNthLine = HttpUtility.HtmlEncode(strNthLine);
                //Preserve spaces
                strNthLine = strNthLine.Replace(" ", "&nbsp;");
            }
            writer.Write(strNthLine);
            
            if (bOverrideFont)
            {
                writer.RenderEndTag();  // end font
            }
            // RenderLink opened an anchor only when it returned true, so the anchor is closed only
            // in that case.
            if (bRenderHyperLink)
            {
                writer.RenderEndTag();  // end a
            }

            writer.RenderEndTag();  // end SPAN

            writer.RenderEndTag();  //end line
        }//of function

        /// <summary>
        /// Get the n'h text line
        /// The default value will get from the parent method
        /// However, the behavior of this method could change if the object
        /// such as TextObject
        /// </summary>
        /// <param name="fieldObject">FieldObjectInstance to get thestyle</param>
        /// <param name="nLineN">text line to get</param>
        protected virtual string GetNthTextLine(FieldObjectInstance fieldObject,int nLineN)
        {
            // The line is cast to string; lines must be strings and nLineN must be within the line
            // count.
            return (string)fieldObject.TextLines[nLineN];
        }

        /// <summary>
        /// Render the hyperlink for the reportobject
        /// Render it as either a hyperlink or drill down item (if drilldown is available)
        /// </summary>
        /// <returns>true if link was rendered</returns>
        protected bool RenderLink(FieldObjectInstance fieldObject, FontColor fontColor, ReportContentRender topRenderer, CrystalHtmlTextWriter writer)
        {
            //	render hyperlink if it has one
            if(RenderHyperLink(fieldObject, fontColor, topRenderer, writer))
                return true;

            
            // inline drilldown is one kind of hyperlink
            string strDrillDownUrl = GetDrillDownUrl(fieldObject, topRenderer);
            // The drill cursor class is queued before the anchor tag so it attaches to that
            // anchor.
            if(strDrillDownUrl!=null)
            {
                // cursor is decided by the class attribute. 
                writer.AddAttribute(HtmlTextWriterAttribute.Class,DRILL_CURSOR);
                return RenderAnchorLink(strDrillDownUrl,
                    fieldObject, fontColor, topRenderer, writer);
            }

            return false;

        }

        /// <summary>
        /// Generate the URL for drilldown,
        /// </summary>
        private string GetDrillDownUrl(FieldObjectInstance fieldObject, ReportContentRender topRenderer)
        {
            // A drilldown URL is built only when drilldown is on, the object can drill, it is not
            // in a Detail section, it has a data context, and that context is not the current one.
            // Otherwise null is returned and no link is drawn.
            if (topRenderer.EnableDrilldown
                && fieldObject.canDrillDown()
                && fieldObject.SectionKind!=AreaSectionKind.Detail
                && IsValid(fieldObject.DataContext)
                && !isCurrentDataContext(fieldObject, topRenderer))
            {
                // we will drill down to a report 
                string dataContext = BuildDrilldownValue(fieldObject);

                // fire beforerenderdrilldown event
                BeforeRenderDrilldownEvent evt = new BeforeRenderDrilldownEvent();
                // Handlers of the event may replace the value, so the URL is built from evt.Value
                // after the event has fired.
                evt.Value = dataContext;
                topRenderer.OnBeforeRenderDrilldown(evt);

                StringBuilder sbHref = new StringBuilder();

                // prefix and suffix were previously only included in parent
                // this meant that the the suffix of the parent came before the child
                // which caused problems for some users.
                sbHref.Append(topRenderer.DrilldownPrefix);

                // Prefix and suffix wrap each value on its own, giving prefix + value + suffix.
                sbHref.Append(evt.Value); // data context

                sbHref.Append(topRenderer.DrilldownSuffix);

                return sbHref.ToString();
            }
            else
                return null;

            
            
        }//

        /// <summary>
        /// Whether we need to render the DIV tag to handle overflow
        /// For field object, if boxing is available, we need
        /// </summary>
        protected override bool IsOverflowHiddenNeeded(ReportObjectInstance reportObject, ReportContentRender topRender)
        {
            // Clipping is decided by the renderer setting alone, whatever the object.
            return topRender.EnableTextClipping;
        }//of function

        protected override void RenderTakeAction(ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            base.RenderTakeAction (reportObject, topRender, writer);

            if(reportObject is FieldObjectInstance)
            {
                FieldObjectInstance fieldObject=(FieldObjectInstance)reportObject;
                // Only database fields are tagged with the database group type attribute.
                if (fieldObject.DefinitionType == FieldDefinitionType.DatabaseField)
                    writer.AddAttribute(ReportObjectHtmlWidgetGlobalConstants.CSS_GROUPTYPE, "database");
            }
        }
    }
}
