using System;
using System.Text;
using System.Drawing;
using System.Web;
using System.Web.UI;
using AlraLios.FenraBex.ViewerObjectModel;

using System.Drawing.Imaging;

namespace AlraLios.Web.HtmlReportRender
{
    /// <summary>
    /// Summary description for GraphObjectRender.
    /// </summary>
    internal class GraphObjectRender:ImageObjectRender
    {

        public GraphObjectRender()
        {
        }
        #region Abstract methods related to render GraphObject
        /// <summary>
        /// This function does the job to render the content of Image Object
        /// </summary>
        protected override void RenderContent(ImageObjectInstance imageObject, ReportContentRender topRender, CrystalHtmlTextWriter writer, string imageName)
        {
            // we assume that a graphic is displayed asynchronously, and therefore
            // it would not be in the cache and BeforeRenderImage would have not been
            // fired.  Procedurally, the original designer assumed that rendering of
            // graphics is synchronous, and it only worked by accident, in contrast
            // to native images.  If the web server does not return the image fast
            // enough, the browser tries to use the magic instead of waiting for the
            // image to come in.  For graphs, we factor out the rendering logic
            // so that we know exactly what to call.

            StringBuilder mapNameBuilder = new StringBuilder();
            // Ticks plus a static counter make the map name differ between images and between
            // renders.
            mapNameBuilder.Append("map");
            mapNameBuilder.Append(DateTime.Now.Ticks);
            mapNameBuilder.Append('_');
            // The counter is static and shared by all instances, and it is incremented without a
            // lock.
            mapNameBuilder.Append(m_nImageN++);
            
            
            string strMapName = mapNameBuilder.ToString();

            // call java script function
            string strOnClickValue = GetOnClickValue(imageObject,topRender);

            // For Netscape 6 and later, return false is appended after the handler call.
            if(IsNetscape6Up)
                strOnClickValue +=";return false;";

            if (topRender.DesignTimeRender)
            {
                // At design time the src is written as raw text, without encoding.
                writer.AddAttribute("src", imageName, false);
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Src, imageName);
            }

            // the sequence of the attributes is importent 
            if(topRender.EnableToolTips && IsValid(imageObject.ToolTip))
                writer.AddAttribute(HtmlTextWriterAttribute.Alt,imageObject.ToolTip);

            writer.writeAttributeInPixels(HtmlTextWriterAttribute.Width,imageObject.Size.Width);
            writer.writeAttributeInPixels(HtmlTextWriterAttribute.Height,imageObject.Size.Height);
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick,strOnClickValue);
            writer.AddAttribute(HtmlTextWriterAttribute.Border,"0");
            writer.AddAttribute(HtmlTextWriterAttribute.Class, DRILL_CURSOR);
            // ISMAP is written as raw text, without encoding.
            writer.AddAttribute("ISMAP", "true", false);
            writer.RenderBeginTag(HtmlTextWriterTag.Img);
            writer.RenderEndTag();
        }//of function

        protected virtual string GetOnClickValue(ImageObjectInstance imageObject, ReportContentRender topRender)
        {
            return System.String.Empty;
        }
        #endregion
        
        #region Member Variable

        protected static int m_nImageN=0;

        #endregion
    }
}
