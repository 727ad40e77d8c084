/*
 * Builds a logon form whose authentication choices come from the installed types reported by a
 * session manager, then moves connection details between an EnterpriseReport and the controls. The
 * constructor fills two parallel arrays of type IDs and display names before the controls are
 * made, because the combo is loaded from them. Assigning ReportInfo copies its values into the
 * controls, and OnClickOK copies the edited values back into the same object, mapping the chosen
 * combo position to a type ID through the shared arrays. The caller reads ReportInfo after
 * ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLios.Enterprise;
using AlraLios.Shared;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	/// <summary>
	/// Logon form for an EnterpriseReport's CMS server, user name, password and authentication
	/// type. OK writes these fields back into ReportInfo.
	/// </summary>
	public class EnterpriseLoginDialog : Form
	{
		private System.ComponentModel.Container components;
		private GroupBox m_groupDivider;
		private ComboBox m_comboAuthType;
		private Label m_labelAuthType;
		private TextBox m_textPassword;
		private Label m_labelPassword;
		private TextBox m_textUsername;
		private Label m_labelUsername;
		private TextBox m_textAPS;
		private Label m_labelAPS;
		private Button m_btnCancel;
		private Button m_btnOK;

		/// <summary>
		/// Holds type IDs, and authTypeNames holds the display name at the same index; FindAuthName
		/// and OnClickOK convert between the two by index.
		/// </summary>
		protected string[] authTypeArray;
		protected string[] authTypeNames;
		protected EnterpriseReport m_logonInfo = null;

		public EnterpriseLoginDialog()
		{

			// Required for the Windows Form Designer
			InitializeAuthTypes();
			// Auth types must be loaded first, because InitializeComponent fills the combo from
			// authTypeNames and reads authTypeNames[0].
			InitializeComponent();

		}

		public EnterpriseReport ReportInfo 
		{ 
			get 
			{ 
				// An empty info object is created on first use, so OK works even when no
				// ReportInfo was assigned.
				if(m_logonInfo == null)
				{
					m_logonInfo = new EnterpriseReport();
				}
				return m_logonInfo;
			}
			
			// The value must not be null, because its fields are read into the controls straight
			// away.
			set
			{
				m_logonInfo = value;
				// A type that is not among the installed ones finds no name, so no combo entry
				// matches it.
				m_comboAuthType.Text = FindAuthName(m_logonInfo.AuthenticationType);
				m_textPassword.Text = m_logonInfo.Password;
				m_textUsername.Text = m_logonInfo.Username;
				m_textAPS.Text = m_logonInfo.CmsServer;
			}
		}
		protected override void Dispose( bool disposeManaged )
		{
			base.Dispose( disposeManaged );
			components.Dispose();
		}

		/// <summary>
		/// This method is required by the Forms Designer.
		/// Do not use the code editor to modify the contents
		/// of this method.
		/// </summary>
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
			this.m_labelAuthType.Location = new System.Drawing.Point(10, 116);
			this.m_labelAuthType.TabIndex = 6;
			this.m_labelAuthType.Size = new System.Drawing.Size(118, 16);
			this.m_labelAuthType.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_AUTH");
			this.m_comboAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboAuthType.Items.AddRange((Object[])authTypeNames);
			this.m_comboAuthType.Location = new System.Drawing.Point(126, 112);
			this.m_comboAuthType.Text = authTypeNames[0];
			this.m_comboAuthType.Size = new System.Drawing.Size(210, 21);
			this.m_comboAuthType.TabIndex = 7;
			this.m_labelUsername.Location = new System.Drawing.Point(10, 52);
			this.m_labelUsername.TabIndex = 2;
			this.m_labelUsername.Size = new System.Drawing.Size(118, 16);
			this.m_labelUsername.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_USERNAME");
			this.m_textUsername.Location = new System.Drawing.Point(126, 48);
			this.m_textUsername.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_GUEST");
			this.m_textUsername.TabIndex = 3;
			this.m_textUsername.Size = new System.Drawing.Size(210, 20);
			this.m_labelPassword.Location = new System.Drawing.Point(10, 84);
			this.m_labelPassword.TabIndex = 4;
			this.m_labelPassword.Size = new System.Drawing.Size(118, 16);
			this.m_labelPassword.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_PASSWD");
			this.m_textPassword.PasswordChar = '*';
			this.m_textPassword.Location = new System.Drawing.Point(126, 80);
			this.m_textPassword.TabIndex = 5;
			this.m_textPassword.Size = new System.Drawing.Size(210, 20);
			this.m_labelAPS.Location = new System.Drawing.Point(10, 20);
			this.m_labelAPS.TabIndex = 0;
			this.m_labelAPS.Size = new System.Drawing.Size(118, 16);
			this.m_labelAPS.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_APS");
			this.m_textAPS.Location = new System.Drawing.Point(126, 16);
			this.m_textAPS.Text = String.Empty;
			this.m_textAPS.TabIndex = 1;
			this.m_textAPS.Size = new System.Drawing.Size(210, 20);
			this.m_groupDivider.Location = new System.Drawing.Point(0, 144);
			this.m_groupDivider.Size = new System.Drawing.Size(344, 8);
			this.m_groupDivider.TabIndex = 9;
			this.m_groupDivider.TabStop = false;
			this.m_btnOK.Size = new System.Drawing.Size(75, 23);
			this.m_btnOK.TabIndex = 10;
			this.m_btnOK.Location = new System.Drawing.Point(180, 160);
			this.m_btnOK.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_OK");
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Click += new System.EventHandler(OnClickOK);
			this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
			this.m_btnCancel.TabIndex = 11;
			this.m_btnCancel.Location = new System.Drawing.Point(264, 160);
			this.m_btnCancel.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL");
			this.m_btnCancel.Click += new System.EventHandler(OnClickCancel);
			this.AcceptButton = m_btnOK;
			this.CancelButton = m_btnCancel;
			this.Controls.Add(m_btnCancel);
			this.Controls.Add(m_btnOK);
			this.Controls.Add(m_groupDivider);
			this.Controls.Add(m_textAPS);
			this.Controls.Add(m_labelAPS);
			this.Controls.Add(m_textPassword);
			this.Controls.Add(m_labelPassword);
			this.Controls.Add(m_textUsername);
			this.Controls.Add(m_labelUsername);
			this.Controls.Add(m_comboAuthType);
			this.Controls.Add(m_labelAuthType);

		}

		/// <summary>
		/// ReportInfo is left untouched, so the info object keeps whatever values it had before the
		/// dialog opened.
		/// </summary>
		private void OnClickCancel(object sender, EventArgs e)
		{
			Close();
		}

		private void OnClickOK(object sender, EventArgs e)
		{
			EnterpriseReport rptInfo = ReportInfo;
			// This relies on the combo's items following the order of authTypeArray, since both
			// come from the same loop.
			if(m_comboAuthType.SelectedIndex >= 0)
			{
				rptInfo.AuthenticationType = authTypeArray[m_comboAuthType.SelectedIndex];
			}
			// The text fields are copied even when no authentication type is selected, in which
			// case the previous type stays.
			rptInfo.Password = m_textPassword.Text;
			rptInfo.Username = m_textUsername.Text;
			rptInfo.CmsServer = m_textAPS.Text;
			Close();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// Focus starts on the password because the server and user boxes are already filled.
			this.ActiveControl = m_textPassword;
		}

		private void InitializeAuthTypes()
		{
			SessionMgr sessionMgr = new SessionMgr();
			Strings installedAuthStrings = sessionMgr.InstalledAuthProgIds;
			int authCount = installedAuthStrings.Count;
			authTypeArray = new string[authCount];
			authTypeNames = new string[authCount];
			for(int i=0;i<authCount;i++)
			{
				// The collection is indexed from 1. With 3 installed types, entries 1 to 3 fill
				// slots 0 to 2.
				authTypeArray[i] = installedAuthStrings[i + 1];
				authTypeNames[i] = sessionMgr.NameFromProgId(authTypeArray[i]);

			}
		}

		/// <summary>
		/// Does a linear, case-sensitive scan of the IDs. A null or unknown type matches nothing
		/// and gives the empty string.
		/// </summary>
		private string FindAuthName(string type)
		{
			int count = authTypeArray.Length;
			for(int i=0;i<count;i++)
			{
				if(authTypeArray[i].Equals(type))
				{
					return authTypeNames[i];
				}
			}
			return "";
		}

	}
}
