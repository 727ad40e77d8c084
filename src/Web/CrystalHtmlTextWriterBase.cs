namespace AlraLios.Web
{
	using System;
	using System.IO;
	using System.Web.UI;
	using AlraLios.Web.HtmlReportRender;

	/// <summary>
	/// The writer every report renderer writes to. It holds the HtmlTextWriter of the output schema
	/// (HTML 4.0, HTML 3.2, XHTML, compact HTML, WML) and adds what the renderers need on top:
	/// twips turned into pixels at the rendering resolution and zoom, and the report's own tag,
	/// style and attribute names (TAGS, STYLES, ATTRS) that each schema's writer maps to what it
	/// supports.
	/// </summary>
	public class CrystalHtmlTextWriter
	{
		/// <summary>
		/// The report's own tag names: a layout table and a split cell.
		/// </summary>
		public static readonly string[] TAGS = { "crtable", "crtdsplit" };

		/// <summary>
		/// Style names, indexed by HtmlStyles: the report's own width and height, and the CSS
		/// names that some schemas leave out.
		/// </summary>
		public static readonly string[] STYLES = new string[25];

		/// <summary>
		/// Attribute names, indexed by HtmlAttrs: the report's own border and width.
		/// </summary>
		public static readonly string[] ATTRS = new string[20];

		static CrystalHtmlTextWriter()
		{
			STYLES[(int)HtmlStyles.Width] = "crwidth";
			STYLES[(int)HtmlStyles.Height] = "crheight";
			STYLES[(int)HtmlStyles.LetterSpacing] = "letter-spacing";
			STYLES[(int)HtmlStyles.BorderWidth] = "border-width";
			STYLES[(int)HtmlStyles.TextAlign] = "text-align";
			ATTRS[(int)HtmlAttrs.Border] = "crborder";
			ATTRS[(int)HtmlAttrs.Width] = "crwidth";
		}

		/// <summary>
		/// The report's own style names for sizes, which each schema's writer maps.
		/// </summary>
		public static class CrystalStyleKey
		{
			public static readonly string Width = STYLES[(int)HtmlStyles.Width];
			public static readonly string Height = STYLES[(int)HtmlStyles.Height];
		}

		private readonly HtmlTextWriter m_Writer;
		private int m_RenderingDPI = 96;
		private double m_ZoomFactor = 1.0;

		/// <summary>
		/// Writes into a buffer of its own; ToString returns what was written.
		/// </summary>
		public CrystalHtmlTextWriter(HtmlOutputSchema schema) : this(new StringWriter(), schema)
		{
		}

		/// <summary>
		/// Writes through to the given writer.
		/// </summary>
		public CrystalHtmlTextWriter(TextWriter writer, HtmlOutputSchema schema)
		{
			switch (schema)
			{
				case HtmlOutputSchema.Html32:
					m_Writer = new CrystalHtml32TextWriter(writer);
					break;
				case HtmlOutputSchema.Chtml:
					m_Writer = new CrystalChtmlTextWriter(writer);
					break;
				case HtmlOutputSchema.Xhtml:
					m_Writer = new CrystalXhtmlTextWriter(writer);
					break;
				case HtmlOutputSchema.Wml:
					m_Writer = new CrystalWmlTextWriter(writer);
					break;
				default:
					m_Writer = new CrystalHtml40TextWriter(writer);
					break;
			}
		}

		public int RenderingDPI
		{
			get { return m_RenderingDPI; }
			set { m_RenderingDPI = value; }
		}

		/// <summary>
		/// Scale applied to every twip value before it becomes pixels.
		/// </summary>
		public double ZoomFactor
		{
			get { return m_ZoomFactor; }
			set { m_ZoomFactor = value; }
		}

		public static int TwipsToPixels(int twips, int dpi)
		{
			return (int)Math.Round(twips * (double)dpi / 1440.0);
		}

		public int TwipsToPixels(int twips)
		{
			return TwipsToPixels((int)Math.Round(twips * m_ZoomFactor), m_RenderingDPI);
		}

		private string Px(int twips)
		{
			return TwipsToPixels(twips).ToString() + "px";
		}

		public void AddAttribute(string name, string value) { m_Writer.AddAttribute(name, value); }
		public void AddAttribute(HtmlTextWriterAttribute key, string value) { m_Writer.AddAttribute(key, value); }
		public void AddAttribute(string name, string value, bool encode) { m_Writer.AddAttribute(name, value, encode); }
		public void AddAttribute(HtmlTextWriterAttribute key, string value, bool encode) { m_Writer.AddAttribute(key, value, encode); }
		public void AddStyleAttribute(string name, string value) { m_Writer.AddStyleAttribute(name, value); }
		public void AddStyleAttribute(HtmlTextWriterStyle key, string value) { m_Writer.AddStyleAttribute(key, value); }
		public void RenderBeginTag(string tagName) { m_Writer.RenderBeginTag(tagName); }
		public void RenderBeginTag(HtmlTextWriterTag tag) { m_Writer.RenderBeginTag(tag); }
		public void RenderEndTag() { m_Writer.RenderEndTag(); }
		public void Write(string s) { m_Writer.Write(s); }
		public void Write(char c) { m_Writer.Write(c); }
		public void Write(object o) { m_Writer.Write(o); }
		public void WriteLine() { m_Writer.WriteLine(); }
		public void WriteLine(string s) { m_Writer.WriteLine(s); }
		public void WriteStyleAttribute(string name, string value) { m_Writer.WriteStyleAttribute(name, value); }

		/// <summary>
		/// Writes text that is already fit for the output as it is; WML's writer escapes the '$'
		/// that WML reserves.
		/// </summary>
		public void WriteText(string s)
		{
			if (m_Writer is CrystalWmlTextWriter)
				((CrystalWmlTextWriter)m_Writer).WriteText(s);
			else
				m_Writer.Write(s);
		}

		public void writeAttributeInPixels(HtmlTextWriterAttribute key, int twips)
		{
			m_Writer.AddAttribute(key, TwipsToPixels(twips).ToString());
		}

		public void writeAttributeInPixels(string name, int twips)
		{
			m_Writer.AddAttribute(name, TwipsToPixels(twips).ToString());
		}

		public void AddStyleAttributeInPixel(HtmlTextWriterStyle key, int twips)
		{
			m_Writer.AddStyleAttribute(key, Px(twips));
		}

		public void writeStyleInPixels(HtmlTextWriterStyle key, int twips)
		{
			m_Writer.AddStyleAttribute(key, Px(twips));
		}

		public void writeStyleInPixels(string name, int twips)
		{
			m_Writer.AddStyleAttribute(name, Px(twips));
		}

		/// <summary>
		/// Places the next element absolutely at (left, top), given in twips.
		/// </summary>
		public void writeTwipsPosition(int top, int left)
		{
			m_Writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
			m_Writer.AddStyleAttribute(HtmlTextWriterStyle.Top, Px(top));
			m_Writer.AddStyleAttribute(HtmlTextWriterStyle.Left, Px(left));
		}

		/// <summary>
		/// Places and sizes the next element absolutely, all in twips.
		/// </summary>
		public void writeActualTwipsPositionSize(int width, int height, int left, int top)
		{
			writeTwipsPosition(top, left);
			m_Writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Px(width));
			m_Writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Px(height));
		}

		public override string ToString()
		{
			return m_Writer.ToString();
		}
	}
}
