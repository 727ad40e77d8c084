/*
 * Shows one block of fields for each distinct connection among the report's tables and, on OK,
 * copies the entered values into each table's ConnectionInfo. The constructor groups tables by
 * report name, server and database, and records each table's connection index in connectionOf.
 * Controls are named with that index, so RefreshStrings and OnOK find them by name. Labels,
 * buttons and the title get their text only from RefreshStrings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Modal dialog that asks for the database logon of each connection the report needs (server,
	/// database, user ID and password, or integrated security). A connection without a user ID and
	/// without integrated security is refused. The answers go into every table of that connection.
	/// </summary>
	internal class DBLoginDlg : CommonForm
	{
		private TableLogOnInfos logOnInfos;
		private LocaleManager localeManager = null;
		private ArrayList connections = new ArrayList();	// first TableLogOnInfo of each connection
		private Hashtable connectionOf = new Hashtable();	// TableLogOnInfo -> index in connections
		private TableLayoutPanel layout;
		private Label promptLabel, messageLabel;
		private Button okButton, cancelButton;

		public DBLoginDlg(TableLogOnInfos logOnInfos)
		{
			this.logOnInfos = logOnInfos;
			foreach (TableLogOnInfo info in logOnInfos)
			{
				int index = connections.Count;
				// Index stays at Count when no connection matches, which makes this table the
				// first of a new connection. Example: tables A (r, s1, d1), B (r, s1, d1) and C
				// (r, s2, d1) give connections [A, C] and indexes A 0, B 0, C 1.
				for (int i = connections.Count - 1; i >= 0; i--)
					if (SameConnection((TableLogOnInfo)connections[i], info))
						index = i;
				if (index == connections.Count)
					connections.Add(info);
				connectionOf[info] = index;
			}

			promptLabel = new Label();
			promptLabel.Dock = DockStyle.Top;
			promptLabel.Height = 24;
			layout = new TableLayoutPanel();
			layout.Dock = DockStyle.Fill;
			// Each AddRow fills one row with a label and a box, and the check box spans both
			// cells, so each connection takes six rows.
			layout.ColumnCount = 2;
			layout.AutoScroll = true;
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			for (int i = 0; i < connections.Count; i++)
			{
				ConnectionInfo ci = ((TableLogOnInfo)connections[i]).ConnectionInfo;
				// The report name is read-only and OnOK never writes it back.
				AddRow(i, "reportName", ((TableLogOnInfo)connections[i]).ReportName, true);
				AddRow(i, "serverName", ci.ServerName, false);
				AddRow(i, "databaseName", ci.DatabaseName, false);
				AddRow(i, "userID", ci.UserID, false);
				TextBox pwd = AddRow(i, "password", ci.Password, false);
				pwd.UseSystemPasswordChar = true;
				CheckBox integrated = new CheckBox();
				integrated.Name = "integratedSecurity" + i;
				integrated.Checked = ci.IntegratedSecurity;
				integrated.AutoSize = true;
				layout.Controls.Add(integrated);
				layout.SetColumnSpan(integrated, 2);
			}

			Panel bottom = new Panel();
			bottom.Dock = DockStyle.Bottom;
			bottom.Height = 36;
			messageLabel = new Label();
			messageLabel.Name = "messageLabel";
			messageLabel.ForeColor = Color.Red;
			messageLabel.Dock = DockStyle.Fill;
			messageLabel.TextAlign = ContentAlignment.MiddleLeft;
			okButton = new Button();
			okButton.Name = "okButton";
			okButton.Dock = DockStyle.Right;
			okButton.Click += new EventHandler(OnOK);
			cancelButton = new Button();
			cancelButton.Name = "cancelButton";
			cancelButton.Dock = DockStyle.Right;
			cancelButton.DialogResult = DialogResult.Cancel;
			bottom.Controls.Add(messageLabel);
			// Docked controls are laid out from the last added to the first, so cancelButton sits
			// at the far right with okButton to its left.
			bottom.Controls.Add(okButton);
			bottom.Controls.Add(cancelButton);

			// For the same reason the bottom panel and the prompt take their space first, and
			// layout fills what is left.
			Controls.Add(layout);
			Controls.Add(promptLabel);
			Controls.Add(bottom);
			// Enter runs OnOK and Escape closes with Cancel; okButton has no DialogResult, so the
			// form stays open until OnOK sets one.
			AcceptButton = okButton;
			CancelButton = cancelButton;
			// 120 pixels for the prompt and buttons plus 150 per connection: two connections give
			// 420 by 420, and the table scrolls when its rows need more.
			ClientSize = new Size(420, 120 + 150 * connections.Count);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
		}

		private TextBox AddRow(int index, string name, string value, bool readOnly)
		{
			Label label = new Label();
			label.Name = name + "Label" + index;
			label.AutoSize = true;
			TextBox box = new TextBox();
			box.Name = name + index;
			box.Text = value;
			box.ReadOnly = readOnly;
			box.Dock = DockStyle.Fill;
			layout.Controls.Add(label);
			layout.Controls.Add(box);
			return box;
		}

		private static bool SameConnection(TableLogOnInfo a, TableLogOnInfo b)
		{
			// Uses string ==, so names that differ only in case count as separate connections;
			// user ID and password are not part of the key.
			return a.ReportName == b.ReportName
				&& a.ConnectionInfo.ServerName == b.ConnectionInfo.ServerName
				&& a.ConnectionInfo.DatabaseName == b.ConnectionInfo.DatabaseName;
		}

		internal LocaleManager LocaleManager
		{
			get
			{
				if (localeManager == null)
					localeManager = new LocaleManager();
				return localeManager;
			}
			set { localeManager = value; }
		}

		internal void RefreshStrings()
		{
			Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_LOGINDLG_TITLE);
			promptLabel.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_DB_LOGON_PROMPT);
			okButton.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_OK);
			cancelButton.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_CANCEL);
			string[,] labels = {
				{ "reportName", CRViewerSys.IDS_REPORTNAMELABEL }, { "serverName", CRViewerSys.IDS_SERVERNAME },
				{ "databaseName", CRViewerSys.IDS_DATABASENAME }, { "userID", CRViewerSys.IDS_LOGINID },
				{ "password", CRViewerSys.IDS_PWD } };
			// Label names are the field name, then "Label", then the connection index, as AddRow
			// built them.
			for (int i = 0; i < connections.Count; i++)
			{
				for (int j = 0; j < labels.GetLength(0); j++)
					layout.Controls[labels[j, 0] + "Label" + i].Text = CRViewerSys.GetString(LocaleManager.ProductLocale, labels[j, 1]);
				layout.Controls["integratedSecurity" + i].Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_USEINTEGRATEDSECURITYCHECKBOX);
			}
		}

		/// <summary>
		/// Shows the dialog; 0 when the logons were entered, -1 when it was cancelled.
		/// </summary>
		public int DoModal(Control owner)
		{
			DialogResult result = owner != null ? ShowDialog(owner) : ShowDialog();
			// Any result other than OK, such as closing with the title-bar box, gives -1.
			return result == DialogResult.OK ? 0 : -1;
		}

		private void OnOK(object sender, EventArgs e)
		{
			// Every connection is checked before any value is written, so a refusal leaves each
			// ConnectionInfo unchanged; the first connection with no user ID and no integrated
			// security gets the message and the focus.
			for (int i = 0; i < connections.Count; i++)
			{
				bool integrated = ((CheckBox)layout.Controls["integratedSecurity" + i]).Checked;
				if (!integrated && layout.Controls["userID" + i].Text.Length == 0)
				{
					messageLabel.Text = CRViewerSys.GetString(LocaleManager.ProductLocale, CRViewerSys.IDS_USER_ID_PROMPT);
					layout.Controls["userID" + i].Focus();
					return;
				}
			}
			// Each table takes the values of its connection's block, so tables that share report
			// name, server and database end up with the same logon.
			foreach (TableLogOnInfo info in logOnInfos)
			{
				int i = (int)connectionOf[info];
				{
					ConnectionInfo ci = info.ConnectionInfo;
					ci.ServerName = layout.Controls["serverName" + i].Text;
					ci.DatabaseName = layout.Controls["databaseName" + i].Text;
					ci.UserID = layout.Controls["userID" + i].Text;
					ci.Password = layout.Controls["password" + i].Text;
					ci.IntegratedSecurity = ((CheckBox)layout.Controls["integratedSecurity" + i]).Checked;
				}
			}
			// Setting DialogResult closes the modal form and makes ShowDialog return OK.
			DialogResult = DialogResult.OK;
		}
	}
}
