/*
 * Fixed-size modal find dialog with a search box, a Find Next button and a Cancel button, all
 * labelled by CRViewerSys.GetString for the LocaleManager's product locale. The owner registers
 * one callback for each button through the add methods. Find Next rejects empty text with a
 * message box, otherwise passes the text to its callback. Cancel calls its callback with no
 * argument. RefreshStrings reads every caption again, so the labels can follow a locale change.
 */
namespace AlraLios.Windows.Forms 
{
    using System.Windows.Forms;
    using System.Drawing;
    using AlraLios.Shared;

	/// <summary>
	/// Base dialog used for find.
	/// </summary>
	internal class TextSearchDialog : CommonForm
	{
		private Label label1;
		private Button Cancel_Button;
		private Button FindNext_Button;
		private TextBox SearchTextBox;
 
        /// <summary>
        /// Each field holds one delegate; the add methods assign rather than combine, so only the
        /// last registered handler runs.
        /// </summary>
        private Event_OK findNextEventHandler;
        private Event_Cancel cancelEventHandler;
        private LocaleManager localeManager;

        public delegate void Event_OK (string text);
        public delegate void Event_Cancel();

		public TextSearchDialog() 
		{
			InitForm();
		}

        protected override void Dispose(bool disposeManaged)
        {
            base.Dispose(disposeManaged);
        }

        internal LocaleManager LocaleManager
        {
            // Created on first use because InitForm reads ProductLocale during construction,
            // before a caller can assign a manager; a manager set later changes the labels only
            // once RefreshStrings runs.
            get
            {
                if (localeManager == null)
                {
                    localeManager = new LocaleManager ();
                }
                return localeManager;
            }
            set
            {
                localeManager = value;
            }
        }

        internal void RefreshStrings ()
        {
            this.Text                   = CRViewerSys.GetString (LocaleManager.ProductLocale,"ID_SEARCH");
            label1.Text                 = CRViewerSys.GetString (LocaleManager.ProductLocale,"IDC_FINDWHAT_LABEL");
            FindNext_Button.Text        = CRViewerSys.GetString (LocaleManager.ProductLocale,"IDC_FINDNEXT");
            Cancel_Button.Text          = CRViewerSys.GetString (LocaleManager.ProductLocale,"IDCANCEL");
            SearchTextBox.AccessibleName= CRViewerSys.GetString (LocaleManager.ProductLocale,"IDC_FINDWHAT_LABEL");
        }

        public void addEventOKHandler (Event_OK okHandler)
        {
            findNextEventHandler = okHandler;
        }

        public void addEventCancelHandler (Event_Cancel cancelHandler)
        {
            cancelEventHandler = cancelHandler;
        }

        private void InitForm()
		{
            label1          = new Label ();
            Cancel_Button   = new Button ();
            FindNext_Button = new Button ();
			SearchTextBox   = new TextBox ();
 
			// Enter clicks FindNext_Button and Esc clicks Cancel_Button, so keyboard use goes
			// through the same click handlers.
			AcceptButton    = FindNext_Button;
		    CancelButton    = (IButtonControl) Cancel_Button;

			this.Text  = CRViewerSys.GetString (LocaleManager.ProductLocale,"ID_SEARCH");
			this.Size  = new Size(367, 140);
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ShowInTaskbar = false;
 
 			label1.Text = CRViewerSys.GetString (LocaleManager.ProductLocale,"IDC_FINDWHAT_LABEL");
			label1.Size = new Size(200, 22);
			label1.Location = new Point(15, 16);

			SearchTextBox.Size = new Size(200, 22);
			SearchTextBox.TabIndex = 0;
			SearchTextBox.Location = new Point(15,40);

			FindNext_Button.Text = CRViewerSys.GetString (LocaleManager.ProductLocale,"IDC_FINDNEXT");
			FindNext_Button.Size = new Size(115, 25);
			FindNext_Button.TabIndex = 0;
			FindNext_Button.Location = new Point(230, 40);
			FindNext_Button.Click += new System.EventHandler(this.FindNext_Button_Click);

			Cancel_Button.Text = CRViewerSys.GetString (LocaleManager.ProductLocale,"IDCANCEL");
			Cancel_Button.Size = new Size(115, 25);
			Cancel_Button.TabIndex = 1;
			Cancel_Button.Location = new Point(230, 68);
			Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);

			Controls.Add(SearchTextBox);
			Controls.Add(FindNext_Button);
			Controls.Add(Cancel_Button);
			Controls.Add(label1);
		}

 		private void Cancel_Button_Click(object sender, System.EventArgs e) 
		{
            cancelEventHandler();
		}

		private void FindNext_Button_Click(object sender, System.EventArgs e) 
		{
			// An empty search string never reaches the callback: the user sees a message and the
			// dialog stays open.
			if (SearchTextBox.Text == null || SearchTextBox.Text == string.Empty) 
			{	
				MessageBox.Show (CRViewerSys.GetString (LocaleManager.ProductLocale,"IDS_ENTERSEARCHSTRING"),
								CRViewerSys.GetString (LocaleManager.ProductLocale,"IDS_MSG_TITLE"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Asterisk);

				return;
			}
            // The callback runs synchronously, so the wait cursor shows for exactly as long as the
            // search takes.
            this.Cursor = Cursors.WaitCursor;
            findNextEventHandler (SearchTextBox.Text);
            this.Cursor=Cursors.Default;
			// After a search the box moves to TabIndex 2, behind Find Next (0) and Cancel (1), so
			// tabbing starts at Find Next for the next search.
			SearchTextBox.SendToBack();
			SearchTextBox.TabIndex = 2;
		}

		private void TextSearchDialog_Click(object sender, System.EventArgs e) 
		{}

		/// <summary>
		/// Blocks until the dialog closes; with StartPosition set to CenterParent, it opens
		/// centered on Owner.
		/// </summary>
		public void DoModal()
		{
            ShowDialog (Owner);
		}

		public static void Main (string[] args)
		{
			TextSearchDialog form = new TextSearchDialog();
			form.ShowDialog();
		}
	}
}
