/*
 * Builds an HTML string holding a table-based form where a user enters the database logons for a
 * report's tables. Render walks the TableLogOnInfos in order; for each logon it may write a header
 * row with the table name, then calls WriteField for the server, database, user and password rows,
 * plus a checkbox row when DisplayIntegratedSecurityCheckBox is set. Each input name joins a field
 * prefix to the logon's unique ID, which keeps the same field of different logons apart. The
 * public fields set labels, alignment, inline styles and the closing submit button, and Render
 * reads them as it writes.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;

namespace AlraLios.Web.HtmlReportRender
{
    /// <summary>
    /// Writes the form in which the user gives the database logons a report needs: for each
    /// connection its server, database, user and password (the fields named "ServerName-",
    /// "DatabaseName-", "User-", "Password-" and "UseIntegratedSecurity-" followed by the logon's
    /// unique ID, which the viewer's DatabaseLogon component reads back), and a submit button that
    /// runs FormSubmitCallBack.
    /// </summary>
    public class DatabaseLogonRenderer
    {
        public bool SubmitButtonVisible = true;
        public string SubmitButtonText = String.Empty;
        public ButtonType SubmitButtonType = ButtonType.Button;
        public string SubmitButtonImageURL = String.Empty;
        /// <summary>
        /// NotSet writes no align attribute; any other value is written as its lower-cased enum
        /// name, so Center gives align="center".
        /// </summary>
        public HorizontalAlign SubmitButtonAlignment = HorizontalAlign.NotSet;
        public string ServerNameLabelText = String.Empty;
        public string DatabaseNameLabelText = String.Empty;
        /// <summary>
        /// When set, each logon gets an extra checkbox row with the fixed label "Integrated
        /// security" rather than a configurable label field.
        /// </summary>
        public bool DisplayIntegratedSecurityCheckBox = false;
        public string UserNameLabelText = String.Empty;
        public string PasswordLabelText = String.Empty;
        public HorizontalAlign LabelAlignment = HorizontalAlign.NotSet;
        public bool ShowHeader = true;
        public string InlineStyle = String.Empty;
        public string InputInlineStyle = String.Empty;
        public string LabelInlineStyle = String.Empty;
        public int RenderingDPI = 96;
        public string UniqueID = String.Empty;
        public string ResourcePrefix = String.Empty;
        /// <summary>
        /// Joined directly to "return false;" in the submit button's onclick, with nothing between
        /// them; for example "submitLogon();" yields "submitLogon();return false;".
        /// </summary>
        public string FormSubmitCallBack = String.Empty;

        /// <summary>
        /// An empty collection gives a table holding only the submit row, or an empty table when
        /// SubmitButtonVisible is false.
        /// </summary>
        public string Render(TableLogOnInfos logOnInfos)
        {
            StringWriter text = new StringWriter();
            HtmlTextWriter writer = new HtmlTextWriter(text);
            // AddAttribute queues an attribute for the next RenderBeginTag, so each attribute must
            // be added just before the tag it belongs to.
            if (InlineStyle.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Style, InlineStyle);
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            for (int i = 0; i < logOnInfos.Count; i++)
            {
                TableLogOnInfo info = logOnInfos[i];
                ConnectionInfo connection = info.ConnectionInfo;
                string id = info.GetUniqueID();
                if (ShowHeader)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                    writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
                    writer.RenderBeginTag(HtmlTextWriterTag.Th);
                    // A null table name becomes an empty string, which leaves the header cell
                    // blank.
                    writer.WriteEncodedText(info.TableName == null ? String.Empty : info.TableName);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                WriteField(writer, ServerNameLabelText, "ServerName-" + id, connection.ServerName, "text");
                WriteField(writer, DatabaseNameLabelText, "DatabaseName-" + id, connection.DatabaseName, "text");
                WriteField(writer, UserNameLabelText, "User-" + id, connection.UserID, "text");
                // The password input is never filled in; its value is always empty, whatever the
                // connection holds.
                WriteField(writer, PasswordLabelText, "Password-" + id, String.Empty, "password");
                if (DisplayIntegratedSecurityCheckBox)
                    WriteField(writer, "Integrated security", "UseIntegratedSecurity-" + id, connection.IntegratedSecurity ? "on" : null, "checkbox");
            }
            if (SubmitButtonVisible)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, "2");
                if (SubmitButtonAlignment != HorizontalAlign.NotSet)
                    writer.AddAttribute(HtmlTextWriterAttribute.Align, SubmitButtonAlignment.ToString().ToLowerInvariant());
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                // ImageButton and CustomImageButton both render an image input pointing at
                // SubmitButtonImageURL. Any other ButtonType renders a plain button labelled with
                // SubmitButtonText.
                if (SubmitButtonType == ButtonType.ImageButton || SubmitButtonType == ButtonType.CustomImageButton)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "image");
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, SubmitButtonImageURL);
                }
                else
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, SubmitButtonText);
                }
                // The trailing "return false;" stops an image input from submitting the form on
                // its own, so only the callback decides what happens.
                writer.AddAttribute(HtmlTextWriterAttribute.Onclick, FormSubmitCallBack + "return false;");
                // Tags close in reverse order: the input, then the cell, then the row.
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            // Closes the table opened before the loop.
            writer.RenderEndTag();
            return text.ToString();
        }

        /// <summary>
        /// Writes one row with a label cell and an input cell. LabelAlignment and LabelInlineStyle
        /// apply only to the label cell, and InputInlineStyle applies only to the input.
        /// </summary>
        private void WriteField(HtmlTextWriter writer, string label, string name, string value, string type)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            if (LabelAlignment != HorizontalAlign.NotSet)
                writer.AddAttribute(HtmlTextWriterAttribute.Align, LabelAlignment.ToString().ToLowerInvariant());
            if (LabelInlineStyle.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Style, LabelInlineStyle);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.WriteEncodedText(label == null ? String.Empty : label);
            writer.RenderEndTag();
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
            // A checkbox gets no value attribute; it is checked only when value is non-null, and a
            // checked box posts the browser's default value.
            if (type == "checkbox")
            {
                if (value != null)
                    writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            }
            else
                writer.AddAttribute(HtmlTextWriterAttribute.Value, value == null ? String.Empty : value);
            if (InputInlineStyle.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Style, InputInlineStyle);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
    }
}
