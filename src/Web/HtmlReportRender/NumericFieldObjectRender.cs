namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Text;
	using AlraLios.Shared;
	using AlraLios.FenraBex.ViewerObjectModel;
    using System.Web.UI;
    using System.Web;

	/// <summary>
	/// Numeric field whose first line carries prefix and suffix, and which may be split into left,
	/// middle and right cells for fixed affixes.
	/// </summary>
	internal class NumericFieldObjectRender : FieldObjectRender
	{
		public NumericFieldObjectRender()
		{
		}

		protected override Alignment GetDefaultHAlignment()
		{
			return Alignment.RightAlign;
		}

		protected override string GetNthTextLine(FieldObjectInstance fieldObject, int nLineN)
		{			
			if (!(fieldObject is AlraLios.FenraBex.ViewerObjectModel.NumericFieldObjectInstance))
			{
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			}
			AlraLios.FenraBex.ViewerObjectModel.NumericFieldObjectInstance numericFieldObject = (AlraLios.FenraBex.ViewerObjectModel.NumericFieldObjectInstance)fieldObject;

			StringBuilder sb = new StringBuilder();
			string prefix;
			// Prefix and suffix belong to line 0 only, and later lines are plain text.
			if (nLineN == 0)
			{
				prefix = GetFixedStringWithReserve(numericFieldObject.Prefix, numericFieldObject.PrefixReserve);
				sb.Append(prefix);
			}

			sb.Append(numericFieldObject.TextLines[nLineN]);

			string suffix;
			if (nLineN == 0)
			{
				suffix = GetFixedStringWithReserve(numericFieldObject.Suffix, numericFieldObject.SuffixReserve);				
				sb.Append(suffix);
			}
			
			string returnValue = sb.ToString();
			return returnValue;
		}
		
		protected override void RenderNthTextLine(FieldObjectInstance fieldObject, int nLineN, ReportContentRender topRenderer, CrystalHtmlTextWriter writer)
		{
			if (!(fieldObject is AlraLios.FenraBex.ViewerObjectModel.NumericFieldObjectInstance))
			{
				throw new System.ArgumentException(SharedSys.GetString("ID_InvalidReportObject"));
			}
			AlraLios.FenraBex.ViewerObjectModel.NumericFieldObjectInstance numericFieldObject = (AlraLios.FenraBex.ViewerObjectModel.NumericFieldObjectInstance)fieldObject;

			// The table layout is used only for line 0 when a fixed left or right text exists, and
			// otherwise the base rendering applies.
			if (nLineN != 0 || 
				((numericFieldObject.FixedLeft == null || numericFieldObject.FixedLeft.Length < 1) 
				&& (numericFieldObject.FixedRight == null || numericFieldObject.FixedRight.Length < 1)))
			{
				base.RenderNthTextLine(fieldObject, nLineN, topRenderer, writer);
			}
			else
			{
				// A nested table of up to three cells keeps the fixed texts pinned to the edges
				// while the 100%-wide middle cell holds the value.
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				FontColor fontColor = fieldObject.FontColor;
				bool hasHref=false;

				bool validStyle = ReportObjectRender.IsValid(fieldObject.ObjectFormat.StyleSheetName);
				
				addFontClassAttribute(fontColor,fieldObject.ObjectFormat.StyleSheetName, topRenderer.FontColorManager, writer);

				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.RenderBeginTag(HtmlTextWriterTag.Table);
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				if (numericFieldObject.FixedLeft != null && numericFieldObject.FixedLeft.Length > 0)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
					writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "");
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					// Each cell opens its own link and font tags and closes them in reverse order:
					// font, then anchor, then cell.
					hasHref =RenderLink(fieldObject,fontColor,topRenderer,writer);
					bool hasFontTag = writeOverrideFontAttributes(fontColor, validStyle, writer);
										
					if (hasFontTag)
					{
						writer.RenderBeginTag(HtmlTextWriterTag.Font);
					}
	
					string fixedText = GetFixedStringWithReserve(numericFieldObject.FixedLeft, numericFieldObject.FixedLeftReserve);
					
					// OK, since we are not using borders around regions, we are striping off both
					// trailing and leading spaces. putting that back in for *field* objects so that
					// we can maintain fidelity with designer.
					if (topRenderer.EncodeHtmlForFields)
					{
						fixedText = HttpUtility.HtmlEncode(fixedText);
						// The spaces added for the reserve would collapse in HTML, so they become
						// &nbsp; after encoding. Without encoding, the text is written as is.
						fixedText = fixedText.Replace(" ", "&nbsp;");
					}
					writer.Write(fixedText);
				
					if (hasFontTag)
					{
						writer.RenderEndTag();
					}

					if (hasHref)
					{
						writer.RenderEndTag(); //anchor
					}
					writer.RenderEndTag();
				}

				writer.AddAttribute(HtmlTextWriterAttribute.Width, "100%");
				// We use HAlignment here, not FontHAlignment, since we need both the content and the 
				// background of the cell aligned.
				addHAlignmentAttribute(fieldObject.ObjectFormat, validStyle, writer);
				writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "");
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				hasHref =RenderLink(fieldObject,fontColor,topRenderer,writer);
				bool hasFont = writeOverrideFontAttributes(fontColor, validStyle, writer);
				
				if (hasFont)
				{
					writer.RenderBeginTag(HtmlTextWriterTag.Font);
				}
				
				// The middle cell text already holds prefix and suffix from GetNthTextLine.
				string s = GetNthTextLine(fieldObject, nLineN);
				
				// OK, since we are not using borders around regions, we are striping off both
				// trailing and leading spaces. putting that back in for *field* objects so that
				// we can maintain fidelity with designer.
				if (topRenderer.EncodeHtmlForFields)
				{
					s = HttpUtility.HtmlEncode(s);
					s = s.Replace(" ", "&nbsp;");
				}
				writer.Write(s);
		        
				if (hasFont)
				{
					writer.RenderEndTag();
				}
				if (hasHref)
				{
					writer.RenderEndTag();
				}
				writer.RenderEndTag();

				if (numericFieldObject.FixedRight != null && numericFieldObject.FixedRight.Length > 0)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
					writer.AddAttribute(HtmlTextWriterAttribute.Nowrap, "");
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					hasHref =RenderLink(fieldObject,fontColor,topRenderer,writer);
					bool hasFontTag = writeOverrideFontAttributes(fontColor, validStyle, writer);
					
					if (hasFontTag)
					{
						writer.RenderBeginTag(HtmlTextWriterTag.Font);
					}

					string fixedText = GetFixedStringWithReserve(numericFieldObject.FixedRight, numericFieldObject.FixedRightReserve);
					
					// OK, since we are not using borders around regions, we are striping off both
					// trailing and leading spaces. putting that back in for *field* objects so that
					// we can maintain fidelity with designer.
					if (topRenderer.EncodeHtmlForFields)
					{
						fixedText = HttpUtility.HtmlEncode(fixedText);
						fixedText = fixedText.Replace(" ", "&nbsp;");
					}
					writer.Write(fixedText);
					
					if (hasFontTag)
					{
						writer.RenderEndTag();
					}
					if (hasHref)
					{
						writer.RenderEndTag();
					}
					writer.RenderEndTag();
				}

				// Closes the row, the inner table and the outer cell opened above.
				writer.RenderEndTag();
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// Pads the affix with spaces to its reserve's length at the position where it appears in
		/// the reserve. For example, affix "$" with reserve "  $ " gives "  $ ".
		/// </summary>
		private string GetFixedStringWithReserve(string affix, string affixReserve)
		{
			//After normalized, the affix may be null if user only enter "-" in designer.
			//We need to make sure the affix always return empty string ""instead of null here.
			if (affix == null) 
			{
				affix = "";
			}
		
			// A reserve no longer than the affix leaves the affix unchanged.
			if (affixReserve != null && affixReserve.Length > 0 && affixReserve.Length > affix.Length)
			{
				StringBuilder sb = new StringBuilder();
				// If the affix is absent from the reserve, IndexOf returns -1, so there is no
				// leading padding and the trailing count grows by one.
				int indexReserve = affixReserve.IndexOf(affix);
				for (int i=0; i<indexReserve; i++)
				{
					sb.Append(" ");
				}
				sb.Append(affix);
				int count = affixReserve.Length - (indexReserve+affix.Length);
				for (int i=0; i<count; i++)
				{
					sb.Append(" ");
				}

				return sb.ToString();
			}
			else
				return affix;
		}


		protected override bool IsOverflowHiddenNeeded(ReportObjectInstance reportObject, ReportContentRender topRender)
		{
			// Never hide the overflow of numeric field
			return false;
		}

	}
}
