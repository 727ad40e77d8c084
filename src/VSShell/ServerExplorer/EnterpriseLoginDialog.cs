/*
 * Login form that edits the connection settings of an EnterpriseReport. Setting ReportInfo copies
 * the report's fields into the controls, and OK copies the edited values back into that same
 * report object before closing. Cancel closes without copying anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using AlraLios.Shared;

namespace AlraLios.VSShell.ServerExplorer {

public class EnterpriseLoginDialog : System.Windows.Forms.Form {

	private System.ComponentModel.Container components;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox authUserText;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ComboBox authTypeList;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox authPasswordText;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox authNameText;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox authCMSText;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button b_ok;
    private System.Windows.Forms.Button b_cancel;

    /// <summary>
    /// Choices for the authentication list; the first entry is its initial text.
    /// </summary>
    protected string[] authTypeArray = new string[]{"secEnterprise", "secWindowsNT"};
    protected EnterpriseReport m_reportInfo = null;

    public EnterpriseLoginDialog(){
        InitializeComponent();
    }

    public EnterpriseReport  ReportInfo{
        get {
            if (m_reportInfo == null) m_reportInfo = new EnterpriseReport();
            return m_reportInfo;}
        // Overwrites the defaults that InitializeComponent placed in the controls. WebConnector
        // maps to authCMSText and ApsServer maps to authNameText.
        set {
            m_reportInfo = value;
            authCMSText.Text = m_reportInfo.WebConnector;
            authTypeList.Text = m_reportInfo.AuthenticationType;
            authPasswordText.Text = m_reportInfo.Password;
            authUserText.Text = m_reportInfo.Username;
            authNameText.Text = m_reportInfo.ApsServer;        
        }
    }

    protected override void Dispose(bool disposeManaged) {
		base.Dispose(disposeManaged);
        this.components.Dispose();
	}

	private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.label4 = new System.Windows.Forms.Label();
        this.authNameText = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label6 = new System.Windows.Forms.Label();
        this.b_cancel = new System.Windows.Forms.Button();
        this.label7 = new System.Windows.Forms.Label();
        this.b_ok = new System.Windows.Forms.Button();
        this.authPasswordText = new System.Windows.Forms.TextBox();
        this.authUserText = new System.Windows.Forms.TextBox();
        this.authTypeList = new System.Windows.Forms.ComboBox();
        this.label8 = new System.Windows.Forms.Label();
        this.authCMSText = new System.Windows.Forms.TextBox();
        this.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_LOGIN");
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(328, 221);
        this.Load += new System.EventHandler(this.frmLogon_Load);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;

        this.label8.Location = new System.Drawing.Point(8, 20);
        this.label8.TabIndex = 0;
        this.label8.Size = new System.Drawing.Size(96, 16);
        this.label8.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_AUTH");

        this.authTypeList.Items.AddRange(authTypeArray);
        this.authTypeList.Location = new System.Drawing.Point(112, 16);
        this.authTypeList.Text  = authTypeArray[0];
        this.authTypeList.Size = new System.Drawing.Size(208, 21);
        this.authTypeList.TabIndex = 1;

        this.label6.Location = new System.Drawing.Point(8, 52);
        this.label6.TabIndex = 2;
        this.label6.Size = new System.Drawing.Size(96, 16);
        this.label6.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_USERNAME");

        this.authUserText.Location = new System.Drawing.Point(112, 48);
        this.authUserText.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_GUEST");
        this.authUserText.TabIndex = 3;
        this.authUserText.Size = new System.Drawing.Size(208, 20);

        this.label7.Location = new System.Drawing.Point(8, 84);
        this.label7.TabIndex = 4;
        this.label7.Size = new System.Drawing.Size(96, 16);
        this.label7.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_PASSWD");
        this.authPasswordText.PasswordChar = '*';
        this.authPasswordText.Location = new System.Drawing.Point(112, 80);
        this.authPasswordText.TabIndex = 5;
        this.authPasswordText.Size = new System.Drawing.Size(208, 20);

        this.label4.Location = new System.Drawing.Point(8, 116);
        this.label4.TabIndex = 6;
        this.label4.Size = new System.Drawing.Size(96, 16);
        this.label4.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_APS");

        this.authNameText.Location = new System.Drawing.Point(112, 112);
        this.authNameText.Text = string.Empty;
        this.authNameText.TabIndex = 7;
        this.authNameText.Size = new System.Drawing.Size(208, 20);

        this.label5.Location = new System.Drawing.Point(8, 148);
        this.label5.TabIndex = 8;
        this.label5.Size = new System.Drawing.Size(96, 20);
        this.label5.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_WCS");
        this.authCMSText.Location = new System.Drawing.Point(112, 144);
        this.authCMSText.Text = string.Empty;
        this.authCMSText.TabIndex = 9;
        this.authCMSText.Size = new System.Drawing.Size(208, 20);
        this.groupBox1.Location = new System.Drawing.Point(0, 176);
        this.groupBox1.Size = new System.Drawing.Size(328, 8);
        this.groupBox1.TabIndex = 10;
        this.groupBox1.TabStop = false;

        this.b_ok.Size = new System.Drawing.Size(75, 23);
        this.b_ok.TabIndex = 11;
        this.b_ok.Location = new System.Drawing.Point(168, 192);
        this.b_ok.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_OK");
        this.b_ok.DialogResult = DialogResult.OK;
        this.b_ok.Click += new System.EventHandler(this.b_ok_Click);

        this.b_cancel.Size = new System.Drawing.Size(75, 23);
        this.b_cancel.TabIndex = 12;
        this.b_cancel.Location = new System.Drawing.Point(248, 192);
        this.b_cancel.Text = ResourceStrings.T("IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL");
        this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);

        this.Controls.Add(this.b_cancel);
        this.Controls.Add(this.b_ok);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.authCMSText);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.authNameText);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.authPasswordText);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.authUserText);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.authTypeList);
        this.Controls.Add(this.label8);
	}

    private void b_cancel_Click(object sender, EventArgs e) {
            this.Close();
    }

    private void b_ok_Click(object sender, EventArgs e) {
        // Writes into the report held by ReportInfo, so a report assigned by the caller is changed
        // in place; if none was assigned, a new one is created.
        EnterpriseReport info = ReportInfo;
        info.WebConnector = authCMSText.Text;
        info.AuthenticationType = authTypeList.Text;
        info.Password = authPasswordText.Text;
        info.Username = authUserText.Text;
        info.ApsServer = authNameText.Text;
        this.Close();
    }

    private void frmLogon_Load(object sender, EventArgs e) {
    }
}
}
