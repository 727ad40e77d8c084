/*
 * A web control that shows one group of table rows per database logon and, on post back, copies
 * what was typed back into those logons before raising its submit event. The logons live in
 * _logOnInfos. SaveViewState and LoadViewState carry them across requests as plain object arrays,
 * so that CreateChildControls can rebuild the same rows, with the same text box IDs, before the
 * Submit click is handled. SubmitButton_Click relies on that order, since it looks the boxes up by
 * the IDs CreateChildControls gave them. Row layout comes from ParameterList.AddRow.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise.WebControls;
using AlraLios.Enterprise.WebControls.Utils;
using AlraLios.Shared;

namespace AlraLios.Reporting.WebControls
{
    /// <summary>
    /// Lists a report's database logons, each with its server and database (editable where the
    /// logon allows a custom connection), user name and password; the Submit button takes what was
    /// typed into the logons and raises LogOnSubmit. The logons, without their passwords, are kept in
    /// view state between post backs.
    /// </summary>
    [ToolboxItem(false)]
    public class DatabaseLogOnList : WebControl, INamingContainer
    {
        /// <summary>
        /// Never null: the setter swaps a null for an empty collection and LoadViewState always
        /// assigns a new one, so the loops below need no null check.
        /// </summary>
        private TableLogOnInfos _logOnInfos = new TableLogOnInfos();

        public DatabaseLogOnList() : base(HtmlTextWriterTag.Div)
        {
            // Submit shows by default; every other auto property starts at its type's default, for
            // instance NotSet for the alignments and null for the texts.
            SubmitButtonVisible = true;
        }

        #region Properties
        public HorizontalAlign LabelAlignment { get; set; }

        public bool ShowHeader { get; set; }

        public string ServerNameLabelText { get; set; }

        public string DatabaseNameLabelText { get; set; }

        public string UserNameLabelText { get; set; }

        public string PasswordLabelText { get; set; }

        public AlraLios.Enterprise.WebControls.ButtonType SubmitButtonType { get; set; }

        public string SubmitButtonText { get; set; }

        public bool SubmitButtonVisible { get; set; }

        public HorizontalAlign SubmitButtonAlignment { get; set; }

        public string SubmitButtonImageURL { get; set; }

        public string InlineStyle { get; set; }

        public string InputInlineStyle { get; set; }

        public string LabelInlineStyle { get; set; }

        /// <summary>The logons shown, with what the user has typed into them.</summary>
        [Browsable(false)]
        public TableLogOnInfos LogOnInfos
        {
            get { return _logOnInfos; }
            set
            {
                _logOnInfos = value ?? new TableLogOnInfos();
                // Marking the children stale makes ASP.NET run CreateChildControls again before
                // they are next needed, so the rows match the new logons.
                ChildControlsCreated = false;
            }
        }
        #endregion

        public event EventHandler LogOnSubmit;

        #region State
        /// <summary>
        /// The result pairs the base state with one six-item array per logon. LoadViewState reads
        /// the items back by position, so both orders must stay the same; the password is not among
        /// them and is not restored.
        /// </summary>
        protected override object SaveViewState()
        {
            // per logon: report name, table name, custom connection allowed, server, database, user
            ArrayList logons = new ArrayList();
            foreach (TableLogOnInfo logon in _logOnInfos)
                logons.Add(new object[] { logon.ReportName, logon.TableName, logon.ConnectionInfo.AllowCustomConnection,
                    logon.ConnectionInfo.ServerName, logon.ConnectionInfo.DatabaseName, logon.ConnectionInfo.UserID });
            return new Pair(base.SaveViewState(), logons);
        }

        protected override void LoadViewState(object savedState)
        {
            // savedState must be the Pair built by SaveViewState; any other shape throws
            // InvalidCastException here or in the loop.
            Pair state = (Pair)savedState;
            base.LoadViewState(state.First);
            TableLogOnInfos logons = new TableLogOnInfos();
            // Logons are rebuilt in saved order, so index i here matches the index that
            // CreateChildControls and SubmitButton_Click put into the box IDs.
            foreach (object[] saved in (ArrayList)state.Second)
            {
                TableLogOnInfo logon = new TableLogOnInfo();
                logon.ReportName = (string)saved[0];
                logon.TableName = (string)saved[1];
                logon.ConnectionInfo.AllowCustomConnection = (bool)saved[2];
                logon.ConnectionInfo.ServerName = (string)saved[3];
                logon.ConnectionInfo.DatabaseName = (string)saved[4];
                logon.ConnectionInfo.UserID = (string)saved[5];
                logons.Add(logon);
            }
            // The restored list replaces the field outright, dropping any logons set before view
            // state was loaded.
            _logOnInfos = logons;
        }
        #endregion

        #region Hierarchy
        protected override void CreateChildControls()
        {
            // Clearing first lets this run again after LogOnInfos changes without leaving the old
            // rows behind.
            Controls.Clear();
            Table table = new Table();
            Controls.Add(table);

            // Each logon gets four rows, and the index in the IDs, as in Server0 or User1, ties a
            // box to its logon for SubmitButton_Click.
            for (int i = 0; i < _logOnInfos.Count; i++)
            {
                ConnectionInfo connection = _logOnInfos[i].ConnectionInfo;
                // Server and database are text boxes only when the logon allows a custom
                // connection; otherwise they are shown as read-only text.
                AddField(table, ServerNameLabelText, "Server" + i, connection.ServerName, connection.AllowCustomConnection, false);
                AddField(table, DatabaseNameLabelText, "Database" + i, connection.DatabaseName, connection.AllowCustomConnection, false);
                AddField(table, UserNameLabelText, "User" + i, connection.UserID, true, false);
                // User name and password are always editable. The password box is given null text,
                // so it starts empty whatever the logon holds.
                AddField(table, PasswordLabelText, "Password" + i, null, true, true);
            }

            if (SubmitButtonVisible)
            {
                // A null label still adds an empty label cell, which keeps the button in the input
                // column.
                TableCell submitCell = AddRow(table, null);
                submitCell.HorizontalAlign = SubmitButtonAlignment;
                IButton submitButton = WebUtils.CreateButton(SubmitButtonType, SubmitButtonText, SubmitButtonImageURL, "Submit");
                submitButton.Click += new EventHandler(SubmitButton_Click);
                submitCell.Controls.Add((Control)submitButton);
            }
            ChildControlsCreated = true;
        }

        private void AddField(Table table, string label, string id, string text, bool editable, bool password)
        {
            TableCell cell = AddRow(table, label);
            if (!editable)
            {
                // The value is HTML-encoded, so a server or database name is shown as text, not
                // read as markup.
                cell.Controls.Add(new LiteralControl(HttpUtility.HtmlEncode(text)));
                return;
            }
            TextBox box = new TextBox();
            box.ID = id;
            // ASP.NET does not write a password-mode box's text into the page, so typed passwords
            // are not echoed back after a post back.
            box.Text = text;
            if (password)
                box.TextMode = TextBoxMode.Password;
            if (!string.IsNullOrEmpty(InputInlineStyle))
                box.Attributes["style"] = InputInlineStyle;
            cell.Controls.Add(box);
        }

        /// <summary>A row of a label cell and an input cell, laid out as ParameterList's; returns the input cell.</summary>
        private TableCell AddRow(Table table, string label)
        {
            return ParameterList.AddRow(table, label, LabelAlignment, LabelInlineStyle);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            // The inline style becomes the div's style attribute; a null or empty style adds
            // nothing.
            if (!string.IsNullOrEmpty(InlineStyle))
                writer.AddAttribute(HtmlTextWriterAttribute.Style, InlineStyle);
        }
        #endregion

        /// <summary>Takes the typed server, database, user and password into the logons, then raises LogOnSubmit.</summary>
        private void SubmitButton_Click(object source, EventArgs e)
        {
            // This runs after CreateChildControls has rebuilt the rows from view state, so a box
            // with each index's IDs exists.
            for (int i = 0; i < _logOnInfos.Count; i++)
            {
                ConnectionInfo connection = _logOnInfos[i].ConnectionInfo;
                // Server and database are read back only where they were rendered as text boxes;
                // for other logons no text box carries those IDs, and the cast would fail.
                if (connection.AllowCustomConnection)
                {
                    connection.ServerName = ((TextBox)FindControl("Server" + i)).Text;
                    connection.DatabaseName = ((TextBox)FindControl("Database" + i)).Text;
                }
                connection.UserID = ((TextBox)FindControl("User" + i)).Text;
                // The password comes only from the typed text, so an empty box sets an empty
                // password.
                connection.Password = ((TextBox)FindControl("Password" + i)).Text;
            }
            // Handlers see the updated LogOnInfos; with none attached, the click only updates the
            // logons.
            if (LogOnSubmit != null)
                LogOnSubmit(this, e);
        }
    }
}
