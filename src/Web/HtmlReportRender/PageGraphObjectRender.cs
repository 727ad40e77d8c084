/*
 * Builds the click handler text that lets a graph image on a rendered report page start a
 * drill-down. It reads the page's drill-down info, the image offsets, the report-part name and the
 * twips-per-pixel scale, then formats them as quoted arguments. Without page info it returns an
 * empty string.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using System.Web.UI;
using log4net;
namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// graph render
	/// </summary>
	internal class PageGraphObjectRender : GraphObjectRender
		{
		public PageGraphObjectRender()
				{
				}
		protected override string GetOnClickValue(ImageObjectInstance imageObject, ReportContentRender topRender)
				{
				string strOnClickValue = string.Empty;
				// The explicit cast requires topRender to be a ReportPageRender; any other type
				// throws InvalidCastException.
				PageInfo pageInfo = ((ReportPageRender)topRender).PageInfo;
				if(pageInfo != null){
					AlraLios.Shared.TotallerNodeID nodeID = pageInfo.DrillDownInfo;
					// A drill-down node's group path takes the place of the image's own data
					// context.
					if (nodeID != null)
					strOnClickValue = Shared.SharedUtils.ConvertIntArrayToString(nodeID.GroupPath);
					else
					strOnClickValue = imageObject.DataContext;

					int renderOffsetX = 0;
					int renderOffsetY = 0;
					// Report parts keep zero offsets.
					if (!((ReportPageRender)topRender).IsForReportParts)
					{
						renderOffsetX = imageObject.Offset.X + SectionOffsetInPage.X;
						renderOffsetY = imageObject.Offset.Y + SectionOffsetInPage.Y;
					}

					ReportPartBookmark partBookmark = imageObject.ReportPartBookmark;
					string rptPartObjectName = null;
					
					if (partBookmark != null)
						rptPartObjectName = partBookmark.ObjectName;

					rptPartObjectName = rptPartObjectName??string.Empty;
					double twipsPerPixel = Shared.SharedUtils.GetTwipsPerPixel(topRender.RenderingDPI);
					
					// The seven quoted values are: object name, path or context, X, Y, page
					// number, part name, twips per pixel.
					string sParam= "event,'{0}','{1}','{2}','{3}','{4}','{5}','{6}'";
					
					//strOnClickValue is GroupPath array
					string param =  string.Format(sParam, imageObject.ObjectName,
					strOnClickValue,renderOffsetX,renderOffsetY,
					((ReportPageRender)topRender).PageNumber,
					rptPartObjectName,twipsPerPixel);

					return topRender.GraphDrilldownPrefix+param+topRender.GraphDrilldownSuffix;
				}
				else
				return string.Empty;
				}
		}
	}
