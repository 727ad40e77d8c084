using System;
using System.Web.UI;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// subreport render
	/// </summary>
	internal class PageSubreportObjectRender : SubreportObjectRender
	{				
		protected int m_nOriOffsetX = 0;
		protected int m_nOriOffsetY = 0;
		private bool m_bOriNeedRenderPageSection = true;
		private bool m_cacheRenderTakeAction = false;

		public PageSubreportObjectRender()
		{
		}

		protected override void BeforeSubreportPageRender(SubreportObjectInstance subreportObject, ReportContentRender topRender)
		{
			ReportPageRender pageRender = (ReportPageRender)topRender;

			// The page state is saved in instance fields, so each Before call must be followed by
			// its After call on the same instance before another subreport starts.
			m_nOriOffsetX = pageRender.PageXOffset;
			m_nOriOffsetY = pageRender.PageYOffset;
			m_bOriNeedRenderPageSection = pageRender.NeedRenderPageSection;
			// While the subreport renders, page offsets point at the subreport's own origin, for
			// example parent 1440 plus offset 720 gives 2160.
			pageRender.PageXOffset = ParentOffsetXInTwips + subreportObject.Offset.X;
			pageRender.PageYOffset = ParentOffsetYInTwips + subreportObject.Offset.Y;
			pageRender.NeedRenderPageSection = true;

			//Disable the task actions while the subreport is rendered.
			m_cacheRenderTakeAction = pageRender.IsRenderTakeAction;
			pageRender.IsRenderTakeAction = false;
		}

		protected override void AfterSubreportPageRender(SubreportObjectInstance subreportObject, ReportContentRender topRender)
		{
			ReportPageRender pageRender = (ReportPageRender)topRender;

			// Every value changed in BeforeSubreportPageRender is put back here; a value added
			// there must also be restored here.
			pageRender.PageXOffset = m_nOriOffsetX;
			pageRender.PageYOffset = m_nOriOffsetY;
			pageRender.NeedRenderPageSection = m_bOriNeedRenderPageSection;
			pageRender.IsRenderTakeAction =m_cacheRenderTakeAction;
		}

		protected override string BuildDrilldownValue(SubreportObjectInstance subreportObject, ReportContentRender topRender)
		{
			string drilldownvalue;
			
			//for ReportPageRender
			ReportPageRender pageRender = (ReportPageRender)topRender;

			//Get the sub report rendering offset.
			int renderOffsetX = subreportObject.Offset.X + SectionOffsetInPage.X;
			int renderOffsetY = subreportObject.Offset.Y + SectionOffsetInPage.Y;

			//Get the target tab name.
			string subRtpTabName = subreportObject.DisplayString;
			// When the display string is not valid, the subreport name is used as the tab name.
			if (!IsValid(subRtpTabName))
			{
				subRtpTabName = subreportObject.SubreportName;
			}

			//Get the tab text; the album reads the last field as the new tab's caption.
			string objName = subreportObject.TabText;
			if (objName == null || objName.Equals(string.Empty))
			{
				// An empty name becomes a single space, so the encoded segment is never empty and
				// the colon-separated fields stay in place.
				objName = " ";
			}  

			//Build the data string.
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			//The leading value is the version of this data string.
			//If you need to add or remove something from this value, you need to increase the value.
			buffer.Append("0");
			buffer.Append(":");
			buffer.Append(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(subreportObject.SubreportName)));
			buffer.Append(":");
			buffer.Append(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(subreportObject.DataContext)));
			buffer.Append(":");
			buffer.Append(pageRender.PageNumber.ToString());//now is page number
			buffer.Append(":");
			buffer.Append(renderOffsetX);
			buffer.Append("-");
			buffer.Append(renderOffsetY);
			buffer.Append(":");
			buffer.Append(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(objName)));

			//Build the drill down value.
			System.Collections.Hashtable ht= new System.Collections.Hashtable();
			ht[SUBRPT_PREFIX]= buffer.ToString();
			ht[DRILLNAME_PREFIX] = subRtpTabName;
			drilldownvalue = Shared.SharedUtils.UrlEncodeDictionary(ht);

			return drilldownvalue;
		}

	}
}
