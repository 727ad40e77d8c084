using System.Drawing;
using AlraLios.FenraBex.Engine.Migration;

using rasReportDefModel = AlraLios.ReportAppServer.ReportDefModel;
using rasController = AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ReportDefModel;
using System.Security.Permissions;
using System.Web;
using System;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// When you select a text object in the Format Editor, you obtain a reference to a TextObject
	/// that represents the actual object in the report.
	/// </summary>
	[AspNetHostingPermission(SecurityAction.InheritanceDemand)]
	[AspNetHostingPermission(SecurityAction.LinkDemand)]
	public class TextObject : ReportObject
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		internal TextObject()
		{}

		private rasReportDefModel.ISCRTextObject RasTextObject
		{
			get
			{
				return (rasReportDefModel.ISCRTextObject)this.RasObject;
			}
		}


		/// <summary>
		/// Colour to use for this Text object. Allows you to dynamically change the
		/// colour of the Text object at runtime.
		/// Specify the colour in normal .Net format.
		/// </summary>
		public virtual System.Drawing.Color Color
		{

			get
			{
				// The report stores colours as OLE values in a uint; the cast round-trips through
				// int, for example red is 0x000000FF.
				return (System.Drawing.ColorTranslator.FromOle((int)RasTextObject.FontColor.Color)); 
			}
			// Changes go through a deep clone handed to Modify; the object is never edited in
			// place.
			set
			{
				rasReportDefModel.ISCRTextObject newTextObject = (rasReportDefModel.ISCRTextObject) RasTextObject.Clone(true);
				rasReportDefModel.FontColor rasFontColor = newTextObject.FontColor.Clone(true);
				rasFontColor.Color = (uint)System.Drawing.ColorTranslator.ToOle(value);
				newTextObject.FontColor = rasFontColor;
											
				RasDocument.ReportDefController.ReportObjectController.Modify(RasTextObject,newTextObject);


			}
		}

		/// <summary>
		/// The font used for displaying the text. You can use the Font object
		/// to provide similar functionality to what you'd get in the Format Editor --- you
		/// could check if it's bold, underlined, font size, font family, etc.
		/// Use ApplyFont to change the font of the Text object.
		/// </summary>
		public virtual System.Drawing.Font Font
		{
			get
			{
				// The cached font is never refreshed when Color, Text or another writer changes
				// the report object; only ApplyFont replaces it.
				if(m_Font == null)
				{
					// convert the font once and cache it
					m_Font = FormatConverter.EROMFontToDNETFont(RasTextObject.FontColor.Font); 
				}
				return m_Font ;
			}
		}

		/// <summary>
		/// The text that's displayed by default in the Text object in the report
		/// </summary>
		public virtual string Text
		{
			get
			{
				return RasTextObject.Text;
			}

			set
			{
				// each TextObject object can have several paragraphs
				// each paragraph can have several elements (the Run element /Run tag in xml that contains
				// multiple styles. The RPT styles in a Run element are resolved when the object is executed/filled)

				rasReportDefModel.ISCRTextObject newTextObject = (rasReportDefModel.ISCRTextObject) RasTextObject.Clone(true);

				// Paragraphs is a collection
				rasReportDefModel.Paragraphs rasParagraphs = newTextObject.Paragraphs;

				// Line endings are normalized so that "\r\n", "\r" and "\n" each start a new
				// paragraph; "a\r\nb\rc" gives three paragraphs.
				string newText = value.Replace("\r\n", "\n");
				newText = newText.Replace("\r", "\n");
				
				// to keep original paragraph objects (we don't want to loose Styles, etc information) we seperate the paragraphs according to the Split
				// we use this array then to populate the original collection
				string[] texts = newText.Split('\n');
				Paragraph[] rasParagraphArray = new Paragraph[texts.Length];

				for(int i = 0; i < texts.Length; i++)
				{
					ParagraphTextElement elem = null;

                    // Existing paragraphs keep their styles; extra lines copy the last paragraph's
                    // style, and surplus old paragraphs are dropped by the RemoveAll below.
                    if (rasParagraphs.Count > 0)
                    {
                        // reuse the old paragraph, or copy the last one when there are more lines than paragraphs
                        if (i < rasParagraphs.Count)
                            rasParagraphArray[i] = rasParagraphs[i];
                        else
                            rasParagraphArray[i] = rasParagraphs[rasParagraphs.Count - 1].Clone(true);

                        // Only the first text element is kept so its formatting stays; other
                        // elements, such as embedded fields, are lost.
                        if (rasParagraphArray[i].ParagraphElements.Count > 0)
                        {
                            // keep the first text element, discard the other elements
                            foreach (object elemObj in rasParagraphArray[i].ParagraphElements)
                            {
                                elem = elemObj as ParagraphTextElement;
                                if (elem != null)
                                    break;
                            }
                            if (elem == null)
                                elem = new ParagraphTextElement();

                            rasParagraphArray[i].ParagraphElements.RemoveAll();
                        }
                        else
                        {
                            elem = new ParagraphTextElement();
                        }
                    }
                    else
                    {
                        rasParagraphArray[i] = new Paragraph();
						elem = new ParagraphTextElement();
					}

					// update its text element
					elem.Text = texts[i];

					// append the text element to the current's paragraphs element collection
					rasParagraphArray[i].ParagraphElements.Add(elem);
				}

				// Paragraphs reused from the clone are held in the array, so clearing the
				// collection before re-adding them does not lose them.
				rasParagraphs.RemoveAll();

				// assign the new paragraphs
				for(int i = 0; i < texts.Length; i++)
				{
					rasParagraphs.Add(rasParagraphArray[i]);
				}

				RasDocument.ReportDefController.ReportObjectController.Modify(RasTextObject,newTextObject);
			}
		}

		/// <summary>
		/// Applies a System.Drawing font
		/// </summary>
		public virtual void ApplyFont(System.Drawing.Font font)
		{
			rasReportDefModel.ISCRTextObject newTextObject = (rasReportDefModel.ISCRTextObject) RasTextObject.Clone(true);
			
			rasReportDefModel.FontColor rasFontColor = newTextObject.FontColor.Clone(true);
			// The font is converted before Modify, and the cache is updated only once Modify
			// returns without throwing.
			rasFontColor.Font = FormatConverter.DNETFontToEROMFont(font);
			newTextObject.FontColor = rasFontColor;

			RasDocument.ReportDefController.ReportObjectController.Modify(RasTextObject,newTextObject);
			// cache font
			m_Font = font;
		}

		private System.Drawing.Font m_Font = null;
		

	}
}
