namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Security.Permissions;
	using System.Web;
	using System.Web.UI;
	using System.Security;
	using AlraLios.Shared;

	#region Class CrystalChtmlTextWriter
	/// <summary>
	/// Summary description for CrystalChtmlTextWriter.
	/// </summary>
	internal class CrystalChtmlTextWriter : ChtmlTextWriter
	{
		#region Constructers and Destructers

		/// <summary>
		/// Defaults the indent string to four spaces so callers only need to supply the target
		/// writer.
		/// </summary>
		public CrystalChtmlTextWriter(TextWriter writer) : 	this(writer, "    ")	{}

		public CrystalChtmlTextWriter(TextWriter writer, string tabString) : base(writer, tabString)  {}
		#endregion //Constructers and Destructers

		#region Methods	

		/// <summary>
		/// Returns the accumulated markup of the wrapped writer rather than the writer's type name,
		/// so callers can read back what was rendered.
		/// </summary>
		public override string ToString() 
		{
			return InnerWriter.ToString();
		}

		public override void  RenderBeginTag(string tagKey) 
		{
			// Compact HTML gets no tables: a table or split-cell begin tag is turned into a line
			// break, so each such block starts on its own line instead.
			if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[(int)HtmlTags.TABLE]) == 0  ||
				tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[(int)HtmlTags.TD_SPLIT]) == 0 )
			{
				tagKey =GetTagName(HtmlTextWriterTag.Br);
			}
			base.RenderBeginTag(tagKey);
		}

        public override void  AddStyleAttribute(string name, string value) 
		{
			// Width, height, letter spacing, border width and text align styles are dropped for
			// compact HTML; text align is instead turned into an align attribute when styles are
			// rendered.
			if	(name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.Width])		== 0  ||
				name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.Height])	== 0  ||
				name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.LetterSpacing])	== 0  ||
				name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.BorderWidth])	== 0  ||
				name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.TextAlign]) == 0)
			{
				// Returning without calling the base writer means the style is never queued and
				// never reaches the output.
				return;
			}
			base.AddStyleAttribute(name, value);
        }





		public override void  AddAttribute(string name, string value)
		{
			// Border attributes are never written for compact HTML.
			if ( name.CompareTo(CrystalHtmlTextWriter.ATTRS[(int)HtmlAttrs.Border]) == 0 ) 
			{
				return;
			}
			else if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[(int)HtmlAttrs.Width]) == 0) 
			{
				// The report's width attribute name is mapped to the standard ASP.NET width
				// attribute name before it is queued.
				name = GetAttributeName(HtmlTextWriterAttribute.Width);
			}
			base.AddAttribute(name, value);
		}


		/// <summary>
		/// A text-align style is rendered as an align attribute, and returning false keeps the
		/// style itself out of the output.
		/// </summary>
		protected override bool OnStyleAttributeRender(string name, string value, HtmlTextWriterStyle key) 
		{
			if (name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.TextAlign])		== 0)
			{	
				AddAttribute(HtmlTextWriterAttribute.Align, value);
				return false;
			}

			return	base.OnStyleAttributeRender(name, value, key);

		}

		/// <summary>
		/// An attribute is written unless compact HTML suppresses it (GlobalSuppressedAttributes, or
		/// SuppressedAttributes of the tag) and the tag does not recognize it (RecognizedAttributes).
		/// Decided here from the writer's own tables: Mono's ChtmlTextWriter.OnAttributeRender looks
		/// up a null key and throws ArgumentNullException on every attribute.
		/// </summary>
		protected override bool OnAttributeRender(string name, string value, HtmlTextWriterAttribute key)
		{
			Hashtable recognized = (Hashtable)RecognizedAttributes[TagName];
			Hashtable suppressed = (Hashtable)SuppressedAttributes[TagName];
			return (recognized != null && recognized[name] != null)
				|| (GlobalSuppressedAttributes[name] == null && (suppressed == null || suppressed[name] == null));
		}

		#endregion //Methods

	}//End of Class CrystalChtmlTextWriter

	#endregion //Class CrystalChtmlTextWriter


	#region Class CrystalXhtmlTextWriter
	/// <summary>
	/// Summary description for CrystalXhtmlTextWriter.
	/// </summary>
	internal class CrystalXhtmlTextWriter : XhtmlTextWriter
	{
		#region Constructers and Destructers
		/// <summary>
		/// Defaults the indent string to four spaces so callers only need to supply the target
		/// writer.
		/// </summary>
		public CrystalXhtmlTextWriter(TextWriter writer) : 	this(writer, "    ")	{}

        public CrystalXhtmlTextWriter(TextWriter writer, string tabString) : base(writer, tabString) {}
        
		#endregion //Constructers and Destructers

		#region Methods	
		public override string ToString() 
		{
			return	InnerWriter.ToString();
		}


		/// <summary>
		/// Report width and height style names are mapped to the standard ASP.NET style names; any
		/// other style passes through unchanged.
		/// </summary>
		public override void  AddStyleAttribute(string name, string value)
		{			
			if (name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.Width])		== 0)
				name = GetStyleName(HtmlTextWriterStyle.Width);
			
			else if (name.CompareTo(CrystalHtmlTextWriter.STYLES[(int)HtmlStyles.Height]) == 0)
				name = GetStyleName(HtmlTextWriterStyle.Height);
			
			base.AddStyleAttribute(name, value);
		
		}

	
		/// <summary>
		/// Adds an attribute that will be rendered when the next tag
		/// is rendered.
		/// </summary>
		public override void  AddAttribute(string name, string value)
		{

			// Report border and width attribute names are mapped to the standard ASP.NET attribute
			// names; any other attribute passes through unchanged.
			if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[(int)HtmlAttrs.Border]) == 0)
				name = GetAttributeName(HtmlTextWriterAttribute.Border);

			else if (name.CompareTo(CrystalHtmlTextWriter.ATTRS[(int)HtmlAttrs.Width]) == 0)
				name = GetAttributeName(HtmlTextWriterAttribute.Width);
			
			base.AddAttribute(name, value);
		}

		/// <summary>
		/// An attribute is written when the tag names it (ElementSpecificAttributes), or when it is
		/// common to XHTML elements (CommonAttributes) and the tag keeps those
		/// (SuppressCommonAttributes). Decided here from the writer's own tables: Mono's
		/// XhtmlTextWriter.OnAttributeRender throws ArgumentNullException on every attribute.
		/// </summary>
		protected override bool OnAttributeRender(string name, string value, HtmlTextWriterAttribute key)
		{
			Hashtable specific = (Hashtable)ElementSpecificAttributes[TagName];
			return (specific != null && specific[name] != null)
				|| (CommonAttributes[name] != null && SuppressCommonAttributes[TagName] == null);
		}


		/// <summary>
		/// Starts rendering content for the control specified by the tagKey parameter.
		/// </summary>
		public override void  RenderBeginTag(string tagKey)
		{	
			string newTag = tagKey;
			// XHTML output uses no tables: a table begin tag is rendered as a div instead.
			if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[(int)HtmlTags.TABLE]) == 0 )
			{
				newTag = GetTagName(HtmlTextWriterTag.Div);
			}
			
			// A split cell also becomes a div.
			if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[(int)HtmlTags.TD_SPLIT]) == 0 )
			{
				newTag = GetTagName(HtmlTextWriterTag.Div);
			}

			base.RenderBeginTag(newTag);


			// A split cell is closed straight away, so it leaves an empty div and opens no nesting
			// that a later end tag has to close.
			if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[(int)HtmlTags.TD_SPLIT]) == 0)
			{
				base.RenderEndTag();
			}
		}

        #endregion //Methods	
    }//End of Class CrystalXhtmlTextWriter
    #endregion //Class CrystalXhtmlTextWriter
}
