/*
 * Renders an image object as a single img tag, placed between the before and after detail tag
 * events. Its src is the supplied image name, its alt text is always "IMAGE", and it is wrapped in
 * an anchor only when the object has a hyperlink.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;

	#region Class SimpleImageObjectRender
	/// <summary>
	/// Summary description for SimpleImageObjectRender.
	/// </summary>
	internal class SimpleImageObjectRender : ImageObjectRender
	{
		// Constructor
		public SimpleImageObjectRender() { }

		protected override void RenderContent(ImageObjectInstance imageObject, ReportContentRender topRender, 
			CrystalHtmlTextWriter writer, string imageName) 
		{

			bool bHasHyperlink = HasHyperLink(imageObject);
			RenderDetailTagEvent beginDetailTagEv = new RenderDetailTagEvent(writer, false);
			OnBeforeRenderDetailTag(beginDetailTagEv);

			string hyperlink;
			if(bHasHyperlink)
			{	
				//link
				hyperlink = GetHyperLinkUrl(topRender, imageObject);
				// The href is added before RenderBeginTag so that it lands on the a tag and not on
				// the img.
				writer.AddAttribute(HtmlTextWriterAttribute.Href,hyperlink);
				writer.RenderBeginTag(HtmlTextWriterTag.A);
			}
			//render the image
			writer.AddAttribute(HtmlTextWriterAttribute.Src, imageName);
			writer.AddAttribute(HtmlTextWriterAttribute.Alt, "IMAGE");
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			// The img is closed first and the anchor after it, so the tags nest correctly.
			writer.RenderEndTag();

			if(bHasHyperlink)
			{
				//Close Hyperlink
				writer.RenderEndTag();
			}

			RenderDetailTagEvent endDetailTagEv = new RenderDetailTagEvent(writer, false);
			OnAfterRenderDetailTag(endDetailTagEv);
		}

	}//End of Class SimpleImageObjectRender		
	#endregion //Class SimpleImageObjectRender
}//End of namespace
