/*
 * Renders one report page as compact HTML for a ReportMobileRender: an optional bold title, then
 * every visible report object of every section in order, then the page navigation links. Each
 * object goes through its own render from ReportContentRender.CreateObjectRender, with
 * OnBeforeRenderObjectTag attached so that the object's tag drops position, size, id, style, align
 * and event attributes.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;	

	#region Class ChtmlPartsRender
	/// <summary>
	/// Summary description for ChtmlPartsRender.
	/// </summary>
	internal class ChtmlPartsRender : PartsRender
	{
		private bool m_bHasBorder = false;
		private const string ZERO = "0";

		// Constructor
        public ChtmlPartsRender() : base() {}

        
		/// <summary>
		/// another implementation of Word Model.
		/// </summary>
		/// <param name="page"></param>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		public override void Render(PageObject page, 
			ReportContentRender topRender, CrystalHtmlTextWriter writer) 
		{
			// Any other top render gets no output at all, because the title, the objects and the
			// navigation all read properties of ReportMobileRender.
			if (topRender is ReportMobileRender  == false) return;
			ReportMobileRender partRender = (ReportMobileRender)topRender;

			//Title
			if (partRender.IsDisplayTitle)
			{
				string sTitle = null;
				if(page.PageInfo != null) 
				{
					sTitle = page.PageInfo.ReportTitle;
				}
				// A null or empty title writes nothing, so no empty bold tag or line break is left
				// behind.
				if( sTitle != null && sTitle.Length > 0) 
				{
					writer.Write("<b>");
					writer.Write(HttpUtility.HtmlEncode( sTitle));
					writer.Write("</b><br>");
				} 
			}

            SectionInstances sectionInstances = page.SectionInstances;
			for(int nSectN = 0, nSectNs = sectionInstances.Count; nSectN < nSectNs; nSectN++)
			{
				SectionInstance sectionInstance = sectionInstances[nSectN];
				ReportObjectInstances reportObjects = sectionInstance.ReportObjectInstances;

				for(int nObjN = 0, nObjNs = reportObjects.Count; nObjN < nObjNs; nObjN++)
				{
					ReportObjectInstance reportObj = reportObjects[nObjN];
					// When the object has an ObjectFormat, its Visible flag overrides the object's
					// own Visible.
					bool bVisible = reportObj.Visible;
					if(reportObj.ObjectFormat != null) 
						bVisible = reportObj.ObjectFormat.Visible;

					if(bVisible == true) 
					{
						ReportObjectRender bodyRender = ReportContentRender.CreateObjectRender(reportObj, topRender);
						// The handler is attached before Render so it is in place when the object
						// raises BeforeRenderObjectTag during rendering.
						bodyRender.BeforeRenderObjectTag +=
							new BeforeRenderObjectTagEventHandler(OnBeforeRenderObjectTag);

						bodyRender.Render(reportObj, topRender, writer);
					}
				}
			}			

			// One line break separates the content from the links, and it is written once even
			// when both buttons are present.
			if (partRender.HasPrevButton || partRender.HasNextButton) 
				writer.Write("<br>");

			if (partRender.HasPrevButton ) RenderNavigatePrev(partRender, writer);
			if (partRender.HasNextButton ) RenderNavigateNext(partRender, writer);
		}


		internal override void OnBeforeRenderObjectTag(
			object source, BeforeRenderObjectTagEvent ev) 
		{
			ev.NeedPosSizeAttribute = false;
			ev.NeedIdAttribute = false;
			ev.NeedStyleAttribute = false;
			ev.AlwaysNeedAlignAttribute = false;
			ev.NeedAlignAttributeWhenNoBorders = false;
			ev.NeedEventAttribute = false;
		}

	}//End of Class ChtmlPartsRender
	#endregion //Class ChtmlPartsRender

}//End of namespace
