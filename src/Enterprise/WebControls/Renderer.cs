/*
 * Static helpers that turn a WebControl's style properties into CSS inline-style strings, and
 * render a BaseControl as a span wrapping a table of its child controls. The input style covers
 * colors and font family and size. The label style adds weight, italics and decoration on top of
 * it. The container style covers background and borders. Each property is emitted only when it is
 * set, so an unstyled control yields an empty string.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Text;

namespace AlraLios.Enterprise.WebControls
{
	internal class Renderer
	{
		/// <summary>
		/// Emits only colors and font family and size. For example, font names Arial and Verdana
		/// with nothing else set give "font-family:Arial,Verdana;".
		/// </summary>
		internal static string InputInlineStyleToHtml(WebControl control)
		{
			StringBuilder inLineStyle = new StringBuilder();
			
			// render ForeColor
			if (control.ForeColor != Color.Empty)
			{
				inLineStyle.Append("color:");
				inLineStyle.Append(ColorTranslator.ToHtml(control.ForeColor));
				inLineStyle.Append(";");
			}
			// render BackColor
			if (control.BackColor != Color.Empty)
			{
				inLineStyle.Append("background-color:");
				inLineStyle.Append(ColorTranslator.ToHtml(control.BackColor));
				inLineStyle.Append(";");
			}
			// render Font
			if (control.Font.Names.Length > 0)
			{
				inLineStyle.Append("font-family:");
				for (int i = 0; i < control.Font.Names.Length; i++)
				{
					inLineStyle.Append(control.Font.Names[i].ToString());
					// Adds a comma between names only, never after the last one.
					if (i != control.Font.Names.Length - 1)
						inLineStyle.Append(",");
				}
				inLineStyle.Append(";");
			}
			// render Size
			if (control.Font.Size != FontUnit.Empty)
			{
				inLineStyle.Append("font-size:");
				inLineStyle.Append(control.Font.Size.ToString());
				inLineStyle.Append(";");
			}
			return inLineStyle.ToString();
		}

		internal static string LabelStyleToHtml(WebControl control)
		{
			//this method provides a workaround to overcome problems when
			//the rendered html has nested tags with contradicting styles.
			//styles for label are defined before style for input fields
			StringBuilder labelInlineStyle = new StringBuilder();
			// Starts from the full input style so the label carries the same colors and font
			// before its own weight and decoration are added.
			labelInlineStyle.Append(InputInlineStyleToHtml(control));
            
			// render Bold
			if (control.Font.Bold)
				labelInlineStyle.Append("font-weight:bold;");
			// render Italic
			if (control.Font.Italic)
				labelInlineStyle.Append("font-style:italic;");
			// render Underline
			if (control.Font.Overline || control.Font.Underline || control.Font.Strikeout)
			{
				// All decorations share one text-decoration property as space-separated values.
				// For example, Underline plus Strikeout gives "text-decoration:underline
				// line-through;".
				labelInlineStyle.Append("text-decoration:");
				if (control.Font.Overline)
					labelInlineStyle.Append("overline ");
				if (control.Font.Underline)
					labelInlineStyle.Append("underline ");
				if (control.Font.Strikeout)
					labelInlineStyle.Append("line-through");
				labelInlineStyle.Append(";");
			}
			return labelInlineStyle.ToString();
		}

		/// <summary>
		/// Container style: background and border properties only, while foreground color and font
		/// are left to the input and label strings.
		/// </summary>
		internal static string InlineStyleToHtml(WebControl control)
		{
			// Render styles of control
			StringBuilder inLineStyle = new StringBuilder();

			// render BackColor
			if (control.BackColor != Color.Empty)
			{
				inLineStyle.Append("background-color:");
				inLineStyle.Append(ColorTranslator.ToHtml(control.BackColor));
				inLineStyle.Append(";");
			}
			// render BorderColor
			if (control.BorderColor != Color.Empty)
			{
				inLineStyle.Append("border-color:");
				inLineStyle.Append(ColorTranslator.ToHtml(control.BorderColor));
				inLineStyle.Append(";");
			}
			// render BorderWidth
			if (control.BorderWidth != Unit.Empty)
			{
				inLineStyle.Append("border-width:");
				inLineStyle.Append(control.BorderWidth.ToString());
				inLineStyle.Append(";");
			}
			// render BorderStyle
			if (control.BorderStyle != BorderStyle.NotSet)
			{
				inLineStyle.Append("border-style:");
				// Writes the enum name as is, so Dashed becomes "border-style:Dashed;".
				inLineStyle.Append(control.BorderStyle.ToString());
				inLineStyle.Append(";");
			}
			return inLineStyle.ToString();
		}

		/// <summary>
		/// Id is always written. Access key, tab index and tooltip are written only when non-empty
		/// or non-zero, and every entry of the Style collection is serialized as "key:value;".
		/// </summary>
		internal static void AddSpanAttributes(BaseControl control, HtmlTextWriter output)
		{
			output.AddAttribute(HtmlTextWriterAttribute.Id, control.ID);
			if (control.AccessKey.Length != 0)
				output.AddAttribute(HtmlTextWriterAttribute.Accesskey, control.AccessKey);
			if (control.TabIndex != 0)
				output.AddAttribute(HtmlTextWriterAttribute.Tabindex, control.TabIndex.ToString());
			if (control.ToolTip.Length != 0)
				output.AddAttribute(HtmlTextWriterAttribute.Title, control.ToolTip);
			StringBuilder styleString = new StringBuilder();
			IEnumerator enumerator = control.Style.Keys.GetEnumerator();
			enumerator.Reset();
			while (enumerator.MoveNext())
			{
				string key = enumerator.Current.ToString();
                styleString.Append(enumerator.Current.ToString());
				styleString.Append(":");
				styleString.Append(control.Style[key]);
				styleString.Append(";");
			}
			output.AddAttribute(HtmlTextWriterAttribute.Style, styleString.ToString());
		}

		/// <summary>
		/// Class and style are added only when non-empty. Border 0 and cellpadding 2 are always
		/// added.
		/// </summary>
		internal static void AddTableAttributes(BaseControl control, HtmlTextWriter output)
		{
			if (control.CssClass.Length != 0)
				output.AddAttribute(HtmlTextWriterAttribute.Class, control.CssClass);

			string style = InlineStyleToHtml(control);
			if (style.Length != 0)
				output.AddAttribute(HtmlTextWriterAttribute.Style, style);

			// layout properties
			output.AddAttribute(HtmlTextWriterAttribute.Border, "0");
			output.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "2");
		}

		/// <summary>
		/// HtmlTextWriter attaches pending attributes to the next tag it opens, so each
		/// Add…Attributes call must come right before its RenderBeginTag.
		/// </summary>
		internal static void RenderContent(BaseControl control, HtmlTextWriter output)
		{
			// span start
			AddSpanAttributes(control, output);	
			output.RenderBeginTag(HtmlTextWriterTag.Span);

			//table start
			AddTableAttributes(control, output);
			output.RenderBeginTag(HtmlTextWriterTag.Table);

			// Children render inside the table. Each RenderEndTag closes the innermost open tag,
			// so the table closes before the span.
			foreach (Control child in control.Controls)
				child.RenderControl(output);

			//table end
			output.RenderEndTag();

			//span end
			output.RenderEndTag();
		}
	}
}
