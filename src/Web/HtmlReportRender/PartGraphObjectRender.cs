/*
 * Renders a graph image inside a div and builds the click script used for report part drilldown.
 * RenderContent wraps the base graph output in the div and gives the div relative positioning when
 * the browser is not IE4 or later. GetOnClickValue formats a seven-argument call from the image,
 * its bookmark and the twips per pixel.
 */
using System;
using System.Web.UI;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;


namespace AlraLios.Web.HtmlReportRender
{
	internal class PartGraphObjectRender : GraphObjectRender
	{
		public PartGraphObjectRender()
		{
		}

		protected override void RenderContent(ImageObjectInstance imageObject, ReportContentRender topRender, CrystalHtmlTextWriter writer, string imageName)
		{
			if (!this.IsIE4Up())
				writer.AddStyleAttribute("position", "relative");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			base.RenderContent(imageObject, topRender, writer, imageName);

			writer.RenderEndTag();
		}

		protected override string GetOnClickValue (ImageObjectInstance imageObject, ReportContentRender topRender)
		{
			ReportPartBookmark bookmark = imageObject.ReportPartBookmark;
			string nextLevelLabel = null;
			if (bookmark != null)
			{
				nextLevelLabel = bookmark.ObjectName;
			}
			if (nextLevelLabel == null)
				nextLevelLabel = string.Empty;

			double TwipsPerPixel = SharedUtils.GetTwipsPerPixel(topRender.RenderingDPI);
			// Arguments 3 and 4 are fixed at 0 and argument 5 is empty. A missing bookmark or
			// bookmark name leaves argument 6 empty.
			string argStr = "event,'{0}','{1}','{2}','{3}','{4}','{5}','{6}'";
			string arg = String.Format(argStr, imageObject.ObjectName, imageObject.DataContext,
				0, 0, "", nextLevelLabel, TwipsPerPixel);

			return topRender.GraphDrilldownPrefix + arg + topRender.GraphDrilldownSuffix;
		}
	}
}
