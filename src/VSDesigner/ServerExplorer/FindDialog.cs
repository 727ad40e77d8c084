/*
 * Shows a small fixed-size dialog that asks for search text and exposes the accepted text through
 * FindText. Clicking OK copies the text box into FindText and closes with DialogResult.OK; Cancel
 * or Escape closes without touching FindText.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlraLios.FenraBex.Design;

namespace AlraLios.VSDesigner.ServerExplorer {
	public class FindDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.Windows.Forms.Label m_labelFindText;
		private System.Windows.Forms.TextBox m_textboxFindText;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Starts empty, so a caller that reads FindText after a cancel gets an empty string unless
        /// it set the property beforehand.
        /// </summary>
        private string m_sFindText = string.Empty;

		public FindDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Form initialization
            //
            base.AcceptButton = m_buttonOK ;
            // Enter triggers OK and Escape triggers Cancel; both buttons also carry DialogResult
            // values that ShowDialog returns.
            base.CancelButton = m_buttonCancel ;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
				
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.m_labelFindText = new System.Windows.Forms.Label();
            this.m_textboxFindText = new System.Windows.Forms.TextBox();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelFindText
            // 
            this.m_labelFindText.Location = new System.Drawing.Point(8, 8);
            this.m_labelFindText.Name = "m_labelFindText";
            this.m_labelFindText.Size = new System.Drawing.Size(296, 16);
            this.m_labelFindText.TabIndex = 0;
            this.m_labelFindText.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_FINDDLG_FINDTEXT_LABEL");
            // 
            // m_textboxFindText
            // 
            this.m_textboxFindText.Location = new System.Drawing.Point(8, 32);
            this.m_textboxFindText.Name = "m_textboxFindText";
            this.m_textboxFindText.Size = new System.Drawing.Size(296, 20);
            this.m_textboxFindText.TabIndex = 1;
            this.m_textboxFindText.Text = "";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(152, 72);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_OK");
            this.m_buttonOK.Click += new System.EventHandler(this.OnOKButtonClick);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(232, 72);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_CE_LOGINDLG_CANCEL");
            this.m_buttonCancel.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // FindDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 101);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_buttonCancel,
                                                                          this.m_buttonOK,
                                                                          this.m_textboxFindText,
                                                                          this.m_labelFindText});
            this.Name = "Form1";
            this.Text = VSShellSys.GetString("IDS_SERVEREXPLORER_FINDDLG_TITLE");
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			System.Windows.Forms.Application.Run(new FindDialog());
		}

        /// <summary>
        /// FindText is copied before Close, so the value is available to the caller once ShowDialog
        /// returns.
        /// </summary>
        private void OnOKButtonClick(object sender, EventArgs e)
        {
            FindText = m_textboxFindText.Text ;
            Close() ;
        }
        
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            Close() ;
        }

        public string FindText
        {
            get { return m_sFindText ; }
            set { m_sFindText = value ; }
        }
    }
}
