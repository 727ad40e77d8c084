/*
 * Renders one report page as a WML card for a ReportMobileRender. Render takes the column count
 * from the first section's objects and opens the card: BeginRender on the postback writer, the
 * title, and an optional table. It then renders every visible object of every section through its
 * own object render, with position, id, style, align and event attributes turned off. It closes
 * the card with the previous and next page postback events, followed by EndRender.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Web;
	using System.Web.UI;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;	

	#region Class WmlPartsRender
    /////////////////////////////////////////////////////////////////
    // for wireless app base.
    /////////////////////////////////////////////////////////////////




	/// <summary>
	/// Summary description for WmlPartsRender.
	/// </summary>
	internal class WmlPartsRender : PartsRender
	{
		private bool m_bHasBorder = false;
		private const string ZERO = "0";

		// Constructor
        public WmlPartsRender()	: base() {}

               
		/// <summary>
		/// another implementation of Word Model.
		/// </summary>
		/// <param name="page"></param>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		public override void Render(PageObject page, 
			ReportContentRender topRender, CrystalHtmlTextWriter writer) 
		{
			// Any other top render gets no output.
			if (topRender is ReportMobileRender == false) return;
			ReportMobileRender partRender = (ReportMobileRender)topRender;

			SectionInstances sectionInstances = page.SectionInstances;
			int sectionInstanceN = sectionInstances.Count;
			
			int colsCount = 0;
			if ( sectionInstanceN > 0 && 
				sectionInstances[0].ReportObjectInstances != null )
			{
				// The column count comes from the first section only; other sections are not
				// checked against it.
				colsCount = sectionInstances[0].ReportObjectInstances.Count;
			}
			
			bool hasTableTag = NeedWriteTableTag(colsCount);
			
			RenderBeginCard( page, partRender, writer, colsCount);

			for(int nSectN = 0; nSectN < sectionInstanceN; nSectN++)
			{
				SectionInstance sectionInstance = sectionInstances[nSectN];
				ReportObjectInstances reportObjects = sectionInstance.ReportObjectInstances;
			
				if ( hasTableTag) writer.RenderBeginTag(HtmlTextWriterTag.Tr);

				// A section whose ReportObjectInstances is null is treated as having no objects.
				for(int nObjN = 0, nObjNs = (reportObjects != null) ? reportObjects.Count : 0; nObjN < nObjNs; nObjN++)
				{
					if ( hasTableTag) writer.RenderBeginTag(HtmlTextWriterTag.Td);

					ReportObjectInstance reportObj = reportObjects[nObjN];
					bool bVisible = reportObj.Visible;
					// When a format exists, its Visible flag overrides the object's own Visible.
					if(reportObj.ObjectFormat != null) 
						bVisible = reportObj.ObjectFormat.Visible;

					if(bVisible == true) 
					{
						ReportObjectRender bodyRender = ReportContentRender.CreateObjectRender(reportObj, topRender);
						bodyRender.BeforeRenderObjectTag +=	new BeforeRenderObjectTagEventHandler(OnBeforeRenderObjectTag);
						bodyRender.Render(reportObj, topRender, writer);
					}
					
					if ( hasTableTag) writer.RenderEndTag();
					// Every object, visible or not, is followed by a WML line break, so a hidden
					// object leaves an empty line.
					writer.Write("<br/>");

				}

				if ( hasTableTag) writer.RenderEndTag();
			}
			RenderEndCard( partRender, writer, colsCount);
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

		/// <summary>
		/// Write Title.
		/// </summary>
		/// <param name="page"></param>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		private   void RenderTitle(PageObject page, ReportPartsRender topRender, CrystalHtmlTextWriter writer)
		{
			if (topRender.IsDisplayTitle)
			{							
				string sTitle = null;
				if(page.PageInfo != null) 
				{
					sTitle = page.PageInfo.ReportTitle;
				}
				if( sTitle != null && sTitle.Length > 0) 
				{
					// The title is HTML-encoded, set in big type and ended with a line break; a
					// null or empty title writes nothing.
					writer.Write("<big>");
					writer.WriteText(HttpUtility.HtmlEncode( sTitle));
					writer.Write("</big><br/>\r\n");
				} 
			}

		}

		/// <summary>
		/// Render a new card.
		/// </summary>
		/// <param name="page"></param>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		/// <param name="colsCount"></param>
		private   void RenderBeginCard(PageObject page, ReportPartsRender topRender, CrystalHtmlTextWriter writer,
			int  colsCount)
		{
			// BeginRender is called only when the postback writer is a CrystalWmlTextWriter. It is
			// paired with the EndRender at the end of RenderEndCard.
			if ( topRender.PostBackWriter != null && 
				topRender.PostBackWriter is CrystalWmlTextWriter )
				((CrystalWmlTextWriter)topRender.PostBackWriter).BeginRender();

			RenderTitle(page, topRender, writer);
			
			bool hasTableTag = NeedWriteTableTag(colsCount);

			if ( hasTableTag)
			{						
				// The columns attribute carries the count, so 3 objects in the first section give
				// a table with columns="3".
				writer.Write("<table columns=\"" + colsCount + "\">\r\n" );
			}
		}

		/// <summary>
		/// Render the end of the card for paging.
		/// </summary>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		/// <param name="colsCount"></param>
		private   void RenderEndCard(ReportPartsRender topRender, CrystalHtmlTextWriter writer,
			int  colsCount)
		{
			bool hasTableTag = NeedWriteTableTag(colsCount);

			if ( hasTableTag)
			{	
				writer.Write("</table>\r\n" );
			}
	
			if (topRender.HasPrevButton )
			{							
				if (topRender.PageAdapter != null && topRender.PostBackWriter != null) 				
				{
					// Navigation exists only as postback events labelled from the localized
					// ID_PrevPage and ID_NextPage strings; without a page adapter and a postback
					// writer, the buttons produce no output.
					topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter,
						topRender.PostBackControlID, PART_NAVIGATEPREV, 
						System.String.Empty, 
						 SharedSys.GetString("ID_PrevPage"));
				}
			}

			if (topRender.HasNextButton )
			{
				if (topRender.PageAdapter != null && topRender.PostBackWriter != null) 
				{
					topRender.PageAdapter.RenderPostBackEvent(
						topRender.PostBackWriter,
						topRender.PostBackControlID, 
						PART_NAVIGATENEXT, 
						System.String.Empty, SharedSys.GetString("ID_NextPage"));
				}					
			}
			// EndRender runs after the navigation events, so those events fall inside the card
			// that BeginRender opened.
			if (topRender.PostBackWriter != null && 
				topRender.PostBackWriter is CrystalWmlTextWriter)
					((CrystalWmlTextWriter)topRender.PostBackWriter).EndRender();

		}

		/// <summary>
		/// Returns false for every column count, so no table, row or cell tags are written and
		/// objects are separated only by line breaks.
		/// </summary>
		private   bool NeedWriteTableTag(int  colsCount)
		{
			return false;
		}

	}//End of Class WmlPartsRender
	#endregion //Class WmlPartsRender

}//End of namespace
