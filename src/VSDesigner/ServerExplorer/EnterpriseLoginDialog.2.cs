/*
 * Shows a modal logon form for a server, username, password and authentication type, and copies
 * the entered values into an EnterpriseReport when OK is clicked. The constructor first loads the
 * installed authentication types into two parallel arrays, then builds the controls from them.
 * Assigning ReportInfo fills the controls from the given object, and OnClickOK writes the fields
 * back into that same object. The caller therefore reads its result from ReportInfo after
 * ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLios.Enterprise;
using AlraLios.Shared;
using AlraLios.VSDesigner;

namespace AlraLios.VSDesigner.ServerExplorer
{
	public class EnterpriseLoginDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox m_groupDivider;
		private System.Windows.Forms.ComboBox m_comboAuthType;
		private System.Windows.Forms.Label m_labelAuthType;
		private System.Windows.Forms.TextBox m_textPassword;
		private System.Windows.Forms.Label m_labelPassword;
		private System.Windows.Forms.TextBox m_textUsername;
		private System.Windows.Forms.Label m_labelUsername;
		private System.Windows.Forms.TextBox m_textAPS;
		private System.Windows.Forms.Label m_labelAPS;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;

        protected AlraLios.Shared.EnterpriseReport m_logonInfo = null;
        /// <summary>
        /// Parallel arrays indexed alike: authTypeArray holds the program IDs stored in
        /// EnterpriseReport.AuthenticationType, and authTypeNames holds the display names shown in
        /// the combo box.
        /// </summary>
        protected string[] authTypeArray;
        protected string[] authTypeNames;

		public EnterpriseLoginDialog()
		{
			// Must run before InitializeComponent, which fills the combo box from authTypeNames
			// and reads authTypeNames[0].
			InitializeAuthTypes();
			InitializeComponent();
		}

		public EnterpriseReport ReportInfo
		{
			get
			{
				// Created lazily so that OnClickOK has an object to write into when no ReportInfo
				// was assigned.
				if (m_logonInfo == null)
				{
					m_logonInfo = new EnterpriseReport();
				}

				return m_logonInfo;
			}
			set
			{
				m_logonInfo = value;

				// An AuthenticationType not found in authTypeArray maps to an empty name.
				m_comboAuthType.Text = FindAuthName(m_logonInfo.AuthenticationType);
				m_textPassword.Text = m_logonInfo.Password;
				m_textUsername.Text = m_logonInfo.Username;
				m_textAPS.Text = m_logonInfo.CmsServer;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposeManaged )
		{
			base.Dispose( disposeManaged );
			components.Dispose();
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_textAPS = new System.Windows.Forms.TextBox();
            this.m_labelAuthType = new System.Windows.Forms.Label();
            this.m_groupDivider = new System.Windows.Forms.GroupBox();
            this.m_labelPassword = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_labelAPS = new System.Windows.Forms.Label();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_textPassword = new System.Windows.Forms.TextBox();
            this.m_textUsername = new System.Windows.Forms.TextBox();
            this.m_comboAuthType = new System.Windows.Forms.ComboBox();
            this.m_labelUsername = new System.Windows.Forms.Label();
            this.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_LOGIN");
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(346, 191);
            this.Load += new System.EventHandler(OnFormLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // 
            // m_labelAuthType
            // 
            this.m_labelAuthType.Location = new System.Drawing.Point(10, 116);
            this.m_labelAuthType.TabIndex = 6;
            this.m_labelAuthType.Size = new System.Drawing.Size(118, 16);
            this.m_labelAuthType.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_AUTH");
            // 
            // m_comboAuthType
            // 
            this.m_comboAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboAuthType.Items.AddRange((object[])authTypeNames);
            this.m_comboAuthType.Location = new System.Drawing.Point(126, 112);
            this.m_comboAuthType.Text = authTypeNames[0];
            this.m_comboAuthType.Size = new System.Drawing.Size(210, 21);
            this.m_comboAuthType.TabIndex = 7;
            // 
            // m_labelUsername
            // 
            this.m_labelUsername.Location = new System.Drawing.Point(10, 52);
            this.m_labelUsername.TabIndex = 2;
            this.m_labelUsername.Size = new System.Drawing.Size(118, 16);
            this.m_labelUsername.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_USERNAME");
            // 
            // m_textUsername
            // 
            this.m_textUsername.Location = new System.Drawing.Point(126, 48);
            this.m_textUsername.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_GUEST");
            this.m_textUsername.TabIndex = 3;
            this.m_textUsername.Size = new System.Drawing.Size(210, 20);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.Location = new System.Drawing.Point(10, 84);
            this.m_labelPassword.TabIndex = 4;
            this.m_labelPassword.Size = new System.Drawing.Size(118, 16);
            this.m_labelPassword.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_PASSWD");
            // 
            // m_textPassword
            // 
            this.m_textPassword.PasswordChar = '*';
            this.m_textPassword.Location = new System.Drawing.Point(126, 80);
            this.m_textPassword.TabIndex = 5;
            this.m_textPassword.Size = new System.Drawing.Size(210, 20);
            // 
            // m_labelAPS
            // 
            this.m_labelAPS.Location = new System.Drawing.Point(10, 20);
            this.m_labelAPS.TabIndex = 0;
            this.m_labelAPS.Size = new System.Drawing.Size(118, 16);
            this.m_labelAPS.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_APS");
            // 
            // m_textAPS
            // 
            this.m_textAPS.Location = new System.Drawing.Point(126, 16);
            this.m_textAPS.Text = "";
            this.m_textAPS.TabIndex = 1;
            this.m_textAPS.Size = new System.Drawing.Size(210, 20);
            // 
            // m_groupDivider
            // 
            this.m_groupDivider.Location = new System.Drawing.Point(0, 144);
            this.m_groupDivider.Size = new System.Drawing.Size(344, 8);
            this.m_groupDivider.TabIndex = 9;
            this.m_groupDivider.TabStop = false;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 10;
            this.m_btnOK.Location = new System.Drawing.Point(180, 160);
            this.m_btnOK.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_OK");
            this.m_btnOK.DialogResult = DialogResult.OK;
            this.m_btnOK.Click += new System.EventHandler(OnClickOK);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 11;
            this.m_btnCancel.Location = new System.Drawing.Point(264, 160);
            this.m_btnCancel.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL");
            this.m_btnCancel.Click += new System.EventHandler(OnClickCancel);
            // 
            // this.AcceptButton
            // 
            this.AcceptButton = this.m_btnOK;
            // 
            // this.CancelButton
            // 
            this.CancelButton = this.m_btnCancel;
            // 
            // EnterpriseLoginDialog
            // 
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_groupDivider);
            this.Controls.Add(this.m_textAPS);
            this.Controls.Add(this.m_labelAPS);
            this.Controls.Add(this.m_textPassword);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_textUsername);
            this.Controls.Add(this.m_labelUsername);
            this.Controls.Add(this.m_comboAuthType);
            this.Controls.Add(this.m_labelAuthType);
        }

		private void OnClickCancel(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnClickOK(object sender, System.EventArgs e)
		{
			EnterpriseReport info = ReportInfo;

			// With no selection, the previous AuthenticationType is kept.
			if (m_comboAuthType.SelectedIndex >= 0)
				info.AuthenticationType = authTypeArray[m_comboAuthType.SelectedIndex];
			info.Password = m_textPassword.Text;
			info.Username = m_textUsername.Text;
			info.CmsServer = m_textAPS.Text;

			Close();
		}

		private void OnFormLoad(object sender, System.EventArgs e)
		{
			// Starts the caret in the password box rather than at the first tab stop, which is the
			// server box.
			this.ActiveControl = m_textPassword;
		}

		private void InitializeAuthTypes()
		{
            SessionMgr sm = new SessionMgr();
            Strings progIds = sm.InstalledAuthProgIds;
            int size = progIds.Count;
            authTypeArray = new string[size];
            authTypeNames = new string[size];
            for (int i = 0; i < size; i++)
            {
                // Reads entries 1 through Count, each one position ahead of the array slot it
                // fills.
                authTypeArray[i] = progIds[i + 1];
                authTypeNames[i] = sm.NameFromProgId(authTypeArray[i]);
            }
		}

		private string FindAuthName(String type)
		{
            int num = authTypeArray.Length;
            for (int index = 0; index < num; index++)
            {
                if (authTypeArray[index].Equals(type))
                {
                    return authTypeNames[index];
                }
            }

            return "";
		}
	}
}
