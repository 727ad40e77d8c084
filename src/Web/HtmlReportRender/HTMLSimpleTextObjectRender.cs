/*
 * Renders text objects and text fields as encoded plain text for the simplified HTML output.
 * RenderContent walks the paragraphs and writes only the lines from the object's StartLineN to its
 * EndLineN, numbered from 1 across all paragraphs. A line with tab units goes to RenderTabUnits,
 * which writes runs in visual order. Other lines go to RenderParagraphElements, which writes text
 * and tab elements in stored order. In both, a postback link sends each piece through
 * RenderPostBackEvent instead of the writer, and any other URL wraps each piece in its own anchor.
 */
namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Text.RegularExpressions;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;
	

	#region Class SimpleTextObjectRender
	/// <summary>
	/// Summary description for SimpleTextObjectRender.
	/// </summary>
	internal class SimpleTextObjectRender : ReportObjectRender
	{
		/// <summary>
		/// Written raw, without encoding, for every tab: four non-breaking spaces.
		/// </summary>
		private readonly string m_tab = "&nbsp;&nbsp;&nbsp;&nbsp;"; 
		// Constructor
		public SimpleTextObjectRender() 
		{
		}

		/// <summary>
		/// Maps a visual run position to an index in the tab unit's element list. With
		/// visualToLogical {2,0,1}, runCount 3 and startRunIndex 1, left-to-right runN 0 gives
		/// 2+1=3, while right-to-left runN 0 reads entry 2 and gives 1+1=2.
		/// </summary>
		protected virtual int GetRunIndex(int runN, int runCount, short[] visualToLogical,
			int startRunIndex, bool isRightToLeftReading)
		{
			int result = 0;
			if(!isRightToLeftReading)
				result = visualToLogical[runN];
			else
				result = visualToLogical[runCount - runN - 1];
			return result + startRunIndex;
		}
		/// <summary>
		/// RenderContent
		/// </summary>
		/// <param name="reportObject"></param>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		protected override void RenderContent(ReportObjectInstance reportObject, 
			ReportContentRender topRender, CrystalHtmlTextWriter writer) 
		{
			if(!(reportObject is TextObjectInstance))
				throw new System.ArgumentException(AlraLios.Shared.SharedSys.GetString("ID_InvalidReportObject"));

			TextObjectInstance textObject = (TextObjectInstance)reportObject;


			RenderDetailTagEvent beginDetailTagEv = new RenderDetailTagEvent(writer);
			// Adornment support is reported only when the object has at most one paragraph.
			beginDetailTagEv.CanSupportAdornment = textObject.Paragraphs.Count > 1 ? false : true;
			OnBeforeRenderDetailTag(beginDetailTagEv);

			// nLineCounter is the 1-based number of the current paragraph's first line, counted
			// across the whole object.
			int nLineCounter = 1;
			for(int nPara = 0, nCount = textObject.Paragraphs.Count; nPara < nCount; nPara++)
			{
				Paragraph para = textObject.Paragraphs[nPara];
				// A paragraph that ends before StartLineN or begins after EndLineN is skipped, and
				// the counter still advances. For a first paragraph of 3 lines with StartLineN 3,
				// 1+3=4 is not below 3, so the paragraph is rendered from index 3-1=2, its third
				// line.
				if(nLineCounter + para.TextLines.Count < textObject.StartLineN
					|| nLineCounter > textObject.EndLineN)
				{
					nLineCounter += para.TextLines.Count;
					continue;
				}
				int nStartLineN = 0;
				if(textObject.StartLineN > nLineCounter)
					nStartLineN = textObject.StartLineN - nLineCounter;

				for(int nLineN = nStartLineN, nLineCount = para.TextLines.Count; 
					nLineN < nLineCount && (nLineN + nLineCounter) <= textObject.EndLineN;
					nLineN++)
				{
					TextLine textLine = para.TextLines[nLineN];						
					int paraIndent = para.LeftIndent;
					if(nLineN == 0)
						paraIndent += para.FirstLineIndent;
						

					//hyperlink
					string hyperlink = GetHyperLinkUrl(topRender, textObject);

					if (textLine.TabUnits.Count > 0)
					{
						RenderTabUnits(textObject, textLine.TabUnits, topRender, writer, para.RightToLeftReading, hyperlink);
						
					}
					else
					{
						RenderParagraphElements(textObject, 0, textLine.ParagraphElements, topRender, writer, hyperlink);
					}

				}

				nLineCounter += para.TextLines.Count;
			}

			RenderDetailTagEvent endDetailTagEv = new RenderDetailTagEvent(writer);
			endDetailTagEv.CanSupportAdornment = textObject.Paragraphs.Count > 1 ? false : true;
			OnAfterRenderDetailTag(endDetailTagEv);
		}

		protected virtual void RenderTabUnits(TextObjectInstance textObject, TabUnits tabUnits, ReportContentRender topRender, CrystalHtmlTextWriter writer,
			bool ParagraphRightToLeftReading, string URL)
		{
			int tabUnitsCount = tabUnits.Count;
			for (int tabUnitN = 0; tabUnitN < tabUnitsCount; tabUnitN++)
			{
				TabUnit tabUnit = tabUnits[tabUnitN];
				ParagraphElements pElems = tabUnit.ParagraphElements;
				int startRunIndex = 0;

				ParagraphElement pElem = pElems[0];
                
				// Each leading tab element is written as m_tab, and startRunIndex moves past it so
				// that runs are indexed after the tabs.
				while (pElem is TabElement)
				{
					writer.Write(m_tab);
					startRunIndex++;
					pElem = pElems[startRunIndex];
				}

				int runCount = tabUnit.RunCount;
				for (int runN = 0; runN < runCount; runN++)
				{
					int runIndex = GetRunIndex(runN, runCount, tabUnit.VisualToLogical,
						startRunIndex, ParagraphRightToLeftReading);
					// The mapped element is cast to TextElement, so every run after the leading
					// tabs must be a text element.
					TextElement textElem = (TextElement)pElems[runIndex];

					// In postback mode each run becomes its own postback event, and nothing goes
					// to writer.
					if(IsPostBackLink(URL) &&
						topRender.PageAdapter != null && topRender.PostBackWriter != null)
					{
						topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter, 
							topRender.PostBackControlID, URL,
							System.String.Empty, textElem.Text);
						continue;
					}

					string s = HttpUtility.HtmlEncode(textElem.Text); 
					s = System.Text.RegularExpressions.Regex.Replace(s, " ", "&nbsp;");
				
					// Each run gets its own anchor, all with the same URL.
					if(URL != null && URL.Length > 0) 
					{
						writer.AddAttribute(HtmlTextWriterAttribute.Href, URL);
						writer.RenderBeginTag(HtmlTextWriterTag.A);
					}
					writer.WriteText(s);


					//Close A tag if hyperlink specified
					if(URL != null && URL.Length > 0)
						writer.RenderEndTag();


				}
			}
		}
		/// <summary>
		/// RenderParagraphElements.
		/// </summary>
		/// <param name="textObject"></param>
		/// <param name="indent"></param>
		/// <param name="paraElements"></param>
		/// <param name="topRender"></param>
		/// <param name="writer"></param>
		protected virtual void RenderParagraphElements(TextObjectInstance textObject, int indent, 
			ParagraphElements paraElements, ReportContentRender topRender,  CrystalHtmlTextWriter writer,
			string URL)
		{
			//Render inner elements now
			for(int nElemN = 0; nElemN < paraElements.Count; nElemN++) 
			{

				ParagraphElement elem = paraElements[nElemN];
				if (IsPostBackLink(URL) &&
					topRender.PageAdapter != null && topRender.PostBackWriter != null)
				{
					// In postback mode a tab is sent as an event whose text is the m_tab markup;
					// other element kinds send nothing.
					switch(elem.Kind)
					{
						case ParagraphElementKind.TextElement:
						{
							TextElement textElem = (TextElement)elem;

							topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter, 
								topRender.PostBackControlID, URL,
								System.String.Empty, textElem.Text);

							break;
						}
						case ParagraphElementKind.TabElement:
						{ 
							topRender.PageAdapter.RenderPostBackEvent(topRender.PostBackWriter, 
								topRender.PostBackControlID, URL,
								System.String.Empty, m_tab);
							break;
						}// end case
					}// end switch
					continue;
				}

				// Each element gets its own anchor, opened before the kind switch and closed after
				// it.
				if(URL != null && URL.Length > 0) 
				{
				    writer.AddAttribute(HtmlTextWriterAttribute.Href, URL);
				    writer.RenderBeginTag(HtmlTextWriterTag.A);
				}
				
				switch(elem.Kind)
				{
					case ParagraphElementKind.TextElement:
					{
						TextElement textElem = (TextElement)elem;
						//write Text
						string s = HttpUtility.HtmlEncode(textElem.Text); 
						s = System.Text.RegularExpressions.Regex.Replace(s, " ", "&nbsp;");
						writer.WriteText(s);
						break;
					}
					case ParagraphElementKind.TabElement:
					{ 
						writer.Write(m_tab);
						break;
					}// end case
				}// end switch
				//Close A tag if hyperlink specified
				if(URL != null && URL.Length > 0)
					writer.RenderEndTag();
			
			}//end for

		}
	}//End of Class SimpleTextObjectRender
	#endregion //Class SimpleTextObjectRender





	#region Class SimpleTextFieldObjectRender   
	/// <summary>
	/// Summary description for SimpleTextFieldObjectRender.
	/// </summary>
	internal class SimpleTextFieldObjectRender : SimpleTextObjectRender
	{

		// Constructor
		public SimpleTextFieldObjectRender() { }


		/// <summary>
		/// Follows the same order as the field render: an explicit hyperlink first, then a
		/// drilldown URL made of the prefix, the event-adjusted value and the suffix when drilldown
		/// applies, and otherwise null, which leaves the text unlinked.
		/// </summary>
		protected  override string GetHyperLinkUrl(ReportContentRender topRender, ReportObjectInstance reportObj)
		{
			string URL = null;
			if (HasHyperLink(reportObj))
			{
				URL = base.GetHyperLinkUrl(topRender, reportObj);
			}
			else if (topRender.EnableDrilldown && reportObj.canDrillDown() &&
				reportObj.SectionKind != AreaSectionKind.Detail && IsValid(reportObj.DataContext) &&
				!isCurrentDataContext(reportObj, topRender))

			{
				string drilldownValue = BuildDrilldownValue(reportObj);

				BeforeRenderDrilldownEvent brd = new BeforeRenderDrilldownEvent();
				brd.Value = drilldownValue;
				topRender.OnBeforeRenderDrilldown(brd);
				System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
				strBuilder.Append(topRender.DrilldownPrefix);
				strBuilder.Append(brd.Value);
				strBuilder.Append(topRender.DrilldownSuffix);
				URL = strBuilder.ToString();
			}

			return URL;
		}
	}
	#endregion //Class SimpleTextFieldObjectRender

}//End of namespace
