using System;
using System.IO;
using System.Web;
using System.Web.UI;
namespace AlraLios.Web.HtmlReportRender
{

/// <summary>
/// HTML writer for wireless markup pages that escapes '$' and replaces tags the target markup does
/// not support.
/// </summary>
internal class CrystalWmlTextWriter : HtmlTextWriter
	{
		static CrystalWmlTextWriter()
		{
		}

		public CrystalWmlTextWriter(TextWriter writer)
			: this(writer, "    ")
		{
		}

		public CrystalWmlTextWriter(TextWriter writer, string tabString) : base (writer, tabString)
		{
		}

		/// <summary>
		/// Returns the text accumulated so far, which assumes the inner writer is something like a
		/// StringWriter.
		/// </summary>
		public override string ToString()
		{
			return InnerWriter.ToString();
		}
		
		public virtual void WriteText(string text)
		{
			// $ is a reserved var in wireless application, so we replace the text node that has '$' with '$$'
			// so that WDK will translate it to $ only
			text = text.Replace("$", "$$");
			Write(text);
		}


		/// <summary>
		/// The first two entries of CrystalHtmlTextWriter.TAGS are rendered as bold instead.
		/// </summary>
		public override void RenderBeginTag(string tagKey)
		{
			// <BIG> or <SMALL> are not supported. use <B> instead
			if (tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[0]) == 0 ||
				tagKey.CompareTo(CrystalHtmlTextWriter.TAGS[1]) == 0)
			{
				tagKey = GetTagName(HtmlTextWriterTag.B);
			}
			base.RenderBeginTag (tagKey);
		}

	}
}
