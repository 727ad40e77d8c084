/*
 * A fixed-border dialog for editing one port number. The text box starts at the Port value, OK
 * parses the typed text back into Port, and Cancel leaves Port unchanged. The Port setter writes
 * to the text box, so Port can only be assigned after the constructor has built the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VSDesigner.ServerExplorer;
using Microsoft.VisualStudio;
using System.ComponentModel.Design;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer
{
	public class PortSettingDialog : System.Windows.Forms.Form
	{
		private const int kDefaultPort = 1566;
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.Windows.Forms.Label m_labelPortText;
		private System.Windows.Forms.TextBox m_textboxPortText;
		private int                          m_Port = kDefaultPort;
		private System.ComponentModel.Container components = null;

		
		public PortSettingDialog()
		{			
			InitializeComponent();
			this.AcceptButton=this.m_buttonOK;
			this.CancelButton=this.m_buttonCancel;
			this.FormBorderStyle=FormBorderStyle.FixedToolWindow;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing&&( this.components != null ))
				this.components.Dispose(  );
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.m_labelPortText=new System.Windows.Forms.Label(  );
			this.m_textboxPortText=new System.Windows.Forms.TextBox();
			this.m_buttonOK=new System.Windows.Forms.Button();
			this.m_buttonCancel=new System.Windows.Forms.Button();
			this.SuspendLayout(  );
			// 
			// m_labelPortText
			// 
			this.m_labelPortText.Location=new System.Drawing.Point(8,8);
			this.m_labelPortText.Name="m_labelPortText";
			this.m_labelPortText.Size=new System.Drawing.Size(296,16);
			this.m_labelPortText.TabIndex=0;
			this.m_labelPortText.Text=VSShellSys.GetString("IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_PORT");
			// 
			// m_textboxPortText
			// 
			this.m_textboxPortText.Location=new System.Drawing.Point(8,32);
			this.m_textboxPortText.Name="m_textboxPortText";
			this.m_textboxPortText.Size=new System.Drawing.Size(296,20);
			this.m_textboxPortText.TabIndex=1;
			this.m_textboxPortText.Text=this.Port.ToString();
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.m_buttonOK.Location=new System.Drawing.Point(152,72);
			this.m_buttonOK.Name="m_buttonOK";
			this.m_buttonOK.TabIndex=2;
			this.m_buttonOK.Text=VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_OK");
			this.m_buttonOK.Click+=new EventHandler(this.OnOK);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location=new System.Drawing.Point(232,72);
			this.m_buttonCancel.Name="m_buttonCancel";
			this.m_buttonCancel.TabIndex=3;
			this.m_buttonCancel.Text=VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL");
			this.m_buttonCancel.Click+=new EventHandler(this.OnCancel);
			// 
			// PortSettingDialog
			// 
			this.AutoScaleBaseSize=new System.Drawing.Size( 5, 13 );
			this.ClientSize=new System.Drawing.Size( 312, 101 );
			this.Controls.AddRange( new System.Windows.Forms.Control[] {
																		   this.m_buttonCancel,
																		   this.m_buttonOK,
																		   this.m_textboxPortText,
																		   this.m_labelPortText} );
			this.Name="Form1";
			this.Text=VSShellSys.GetString("IDS_SERVEREXPLORER_RAS_PORTSETTINGDLG_TITLE");
			this.ResumeLayout( false );
		}

		private void OnOK( Object e, EventArgs y )
		{
			int port;
			// Text that does not parse as an Int32, such as "abc" or an empty box, leaves Port at
			// its previous value, and the dialog still closes with the OK result set on the
			// button.
			if (Int32.TryParse(this.m_textboxPortText.Text, out port))
				this.Port = port;
			this.Close();
		}

		private void OnCancel( Object e, EventArgs y )
		{
			this.Close();
		}

		public int Port
		{
			get
			{			
				return m_Port;				 
			}
			set
			{
				this.m_Port = value;
				this.m_textboxPortText.Text = this.m_Port.ToString();
			}
		}
	}
}
