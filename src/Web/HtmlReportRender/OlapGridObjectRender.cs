/*
 * Renders an OLAP grid object by handing each of its parts to its own renderer. RenderContent
 * renders the section head first, then each object inside the head in list order, then the grid.
 * Each part's renderer comes from ReportContentRender.CreateObjectRender and inherits this
 * renderer's clip edges and parent offsets. The object tag is fixed at 501, and no end tag is
 * written.
 */
using System;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using System.Web;
using System.Web.UI;

namespace AlraLios.Web.HtmlReportRender
{
	internal class OlapGridObjectRender : ReportObjectRender
	{
		public OlapGridObjectRender()
		{}

		protected override bool isTransparentBgNeeded( Adornment adornment )
		{
			// lines, boxes, 3D pies & 3D bars don't use aways background image.
			return false;
		}

		protected override int GetReportObjectTag(ReportObjectInstance reportObject)
		{
			return 501;
		}

		protected override bool NeedRenderEndTag(ReportObjectInstance reportObject)
		{
			return false;
		}

		protected override void RenderContent( AlraLios.FenraBex.ViewerObjectModel.ReportObjectInstance reportObject,
			ReportContentRender topRender,
			AlraLios.Web.CrystalHtmlTextWriter writer)
		{
			if( !(reportObject is OlapGridObjectInstance) )
			{
				// Any other instance type is rejected with a localized error.
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			}

			// The grid's offset is added to this renderer's own fields before any part is
			// rendered, so every child renderer created below sees it. The fields stay shifted
			// after the call.
			ParentOffsetXInTwips += reportObject.Offset.X;
			ParentOffsetYInTwips += reportObject.Offset.Y;

			OlapGridObjectInstance gridObject = (OlapGridObjectInstance)reportObject;
			OlapGridSectionHeadInstance headObject = gridObject.OlapSectionHead;

			RenderObjectInOlapGrid(headObject, topRender, writer);
		
			for( int i = 0; i < headObject.ReportObjectInstances.Count; i++ )
			{
				ReportObjectInstance obj = headObject.ReportObjectInstances[i];
				RenderObjectInOlapGrid(obj,topRender, writer);
			}

			RenderObjectInOlapGrid(gridObject.GridObjectInstance,topRender, writer);
		}

		/// <summary>
		/// Copying the clip edges and offsets before Render lets the child place and trim itself,
		/// as LineObjectRender does against RightClipInTwips and BottomClipInTwips.
		/// </summary>
		protected virtual void RenderObjectInOlapGrid(ReportObjectInstance reportObject,
													  ReportContentRender topRender,
													  CrystalHtmlTextWriter writer)
		{			
			ReportObjectRender reportObjectRender = ReportContentRender.CreateObjectRender(reportObject, topRender);

			// Set the info that the object needs so the it knows the clip, offset
			// and covered areas.
			reportObjectRender.RightClipInTwips = this.RightClipInTwips;
			reportObjectRender.BottomClipInTwips = this.BottomClipInTwips;
			reportObjectRender.ParentOffsetXInTwips = this.ParentOffsetXInTwips;
			reportObjectRender.ParentOffsetYInTwips = this.ParentOffsetYInTwips;

			// Render object.
			reportObjectRender.Render(reportObject, topRender, writer);
		}

	}
}
