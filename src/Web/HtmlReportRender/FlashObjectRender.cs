/*
 * Renders a FlashObjectInstance as an HTML object element that wraps an embed element, so both
 * tags carry the same movie source, size and parameter string. RenderContent rejects any other
 * image object and raises the before and after detail-tag events around the markup. It takes the
 * source from imageName when the movie is embedded and from SWFLocation otherwise.
 * BuildRenderFlashVarString joins the paired ParamNames and ParamValues lists into one string,
 * which is written both as the FlashVars param and as an attribute of embed.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender
{
    /// <summary>
    /// Summary description for FlashObjectRender.
    /// </summary>
    internal class FlashObjectRender:ImageObjectRender
    {
        public FlashObjectRender()
        {
        }

        /// <summary>
        /// build Name=Value&Name=Value...
        /// </summary>
        private string BuildRenderFlashVarString(FlashObjectInstance flashObject)
        {
            //BUG FIX 99069; name and value are paired in different Arraylist. 
            //Must iterate both arraylist at the same time
            int ParamsCount = flashObject.ParamNames.Count;
            // Returns empty when either list is empty; otherwise the loop runs over the names
            // count, so ParamValues must hold at least as many entries as ParamNames or the
            // indexing throws.
            if (ParamsCount == 0 || flashObject.ParamValues.Count == 0)
                return "";

            string renderFlashVars = "";

            for (int i = 0; i < ParamsCount; ++i)
            {
                renderFlashVars = renderFlashVars + (String)flashObject.ParamNames[i] + "=" + (String)flashObject.ParamValues[i];
                // The ampersand goes only between pairs, so names a,b with values 1,2 give
                // "a=1&b=2" with no trailing separator.
                if(i < ParamsCount - 1)
                    renderFlashVars += "&";
            }

            return renderFlashVars;
        }

        /// <summary>
        /// This function does the job to render the content of Image Object
        /// </summary>
        protected override void RenderContent(ImageObjectInstance imageObject, ReportContentRender topRender, CrystalHtmlTextWriter writer, string imageName)
        {
            // Any other ImageObjectInstance throws before any event is raised or markup is
            // written.
            if(!(imageObject is FlashObjectInstance))
                throw new ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));

            FlashObjectInstance flashObject = (FlashObjectInstance)imageObject;
 
            RenderDetailTagEvent renderDetailTagEvent=new RenderDetailTagEvent(writer,true);
            OnBeforeRenderDetailTag(renderDetailTagEvent);

            // Attributes are queued before RenderBeginTag, which writes them onto the object start
            // tag; width and height come from the object's Size in pixels.
            writer.AddAttribute(ImageObjectRender.WEBKIT_OBJECT_CLASSID, "clsid:D27CDB6E-AE6D-11cf-96B8-444553540000");
            writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, flashObject.Size.Width);
            writer.writeAttributeInPixels(HtmlTextWriterAttribute.Height, flashObject.Size.Height);
            writer.AddAttribute(ImageObjectRender.WEBKIT_OBJECT_CODEBASE, "http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=9,0,0,0");
            writer.RenderBeginTag(HtmlTextWriterTag.Object);

                writer.AddAttribute(HtmlTextWriterAttribute.Name, "movie");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, (flashObject.IsEmbedded ? imageName : flashObject.SWFLocation), true);
                // Each Param is closed right after it is opened, giving empty elements nested
                // inside object.
                writer.RenderBeginTag(HtmlTextWriterTag.Param);
                writer.RenderEndTag();

                writer.AddAttribute(HtmlTextWriterAttribute.Name, "FlashVars");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, BuildRenderFlashVarString(flashObject), true);
                writer.RenderBeginTag(HtmlTextWriterTag.Param);
                writer.RenderEndTag();

                writer.AddAttribute(HtmlTextWriterAttribute.Name, "play");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "true");
                writer.RenderBeginTag(HtmlTextWriterTag.Param);
                writer.RenderEndTag();

                // The embed element repeats the source, parameter string and size given to object,
                // so either element presents the same movie.
                writer.AddAttribute(HtmlTextWriterAttribute.Src, (flashObject.IsEmbedded ? imageName : flashObject.SWFLocation));
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "application/x-shockwave-flash");
                writer.AddAttribute(ImageObjectRender.WEBKIT_EMBED_FLASHVARS, BuildRenderFlashVarString(flashObject), true);
                // The wmode attribute is added only when IsSafari is true.
                if (IsSafari)
                {
                    writer.AddAttribute(ImageObjectRender.WEBKIT_EMBED_WMODE, "opaque");
                }
                writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width, flashObject.Size.Width);
                writer.writeAttributeInPixels(HtmlTextWriterAttribute.Height, flashObject.Size.Height);

                writer.RenderBeginTag(HtmlTextWriterTag.Embed);
                writer.RenderEndTag();

            // Closes object, after which the after-detail-tag event pairs with the before event
            // raised ahead of the markup.
            writer.RenderEndTag();

            RenderDetailTagEvent renderDetailTagEvent2 = new RenderDetailTagEvent(writer, true);
            OnAfterRenderDetailTag(renderDetailTagEvent2);
        }//of function
    }//class
}//namespace
