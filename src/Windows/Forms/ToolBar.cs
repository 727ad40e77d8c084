using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Horizontal toolbar that lays out its child controls in a row and keeps their tooltips in one
	/// shared ToolTip.
	/// </summary>
	internal class ToolBar : System.Windows.Forms.UserControl
	{
		/// Htight of the toolbar
		private const int TOOLBAR_HEIGHT = 30;
		/// Fixed spacing between toolbar items in pixels
		private const int SPACE_BETWEEN_ITEMS = 2;
		/// Default width of a dividing line, if not set by user
		private const int DEFAULT_SEPARATOR_WIDTH = 5;
		/// Default width of the dividing line itself, if not set
		private const int DEFAULT_SEPARATOR_LINE_WIDTH = 1;
		/// Height of items in the toolbar, if not set
		private const int DEFAULT_CONTROL_HEIGHT = 24;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// Total width of the dividing line between toolbar items (in pixels)
		private int m_separatorWidth = DEFAULT_SEPARATOR_WIDTH;
		/// Width of the actual dividing line 
		private int		m_separatorLineWidth = DEFAULT_SEPARATOR_LINE_WIDTH;
		/// Tool Tip object, to display tooltips for the toolbar buttons/items    
		private System.Windows.Forms.ToolTip m_toolTip = null;
		/// <summary>
		/// Delegate to handle tool tip changed event from child controls
		/// </summary>
		private ToolTipTextChangedHandler m_toolTipChangedEventHandler = null;
		private System.Windows.Forms.ImageList m_ImageList = null;

		public ToolBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// 	
			m_toolTip = new System.Windows.Forms.ToolTip();
			m_toolTip.AutoPopDelay = 5000;
			m_toolTip.InitialDelay = 800;
			m_toolTip.ReshowDelay = 0;
			m_toolTip.ShowAlways = true;
			
			// One shared delegate instance, so the same reference can be unsubscribed in
			// OnControlRemoved.
			m_toolTipChangedEventHandler = new ToolTipTextChangedHandler(HandleChildToolTipChanged);
			
			// Change the backrgound for the toolbar to VS.Net default color
			m_ImageList = new ImageList();
			// The instance colour properties below are backed by static fields, so setting one on
			// any toolbar changes it for all toolbars.
			this.BackColor = ToolBarColors.VSNetControlColor();
		}

		/***
			PROPERTIES
		************/
    public int SeparatorWidth
    {
      get{return m_separatorWidth;}
      set{m_separatorWidth = value;}
    }

    public int SeparatorLineWidth
    {
      get{return m_separatorLineWidth;}
      set{m_separatorLineWidth = value;}
    }

    public Color SeparatorColor
    {
      get{return m_separatorColor;}
      set{m_separatorColor = value;}
    }

			private static Color m_ButtonImageShadowColor = Color.Gray;
      public Color ButtonImageShadowColor
      {
        get{return m_ButtonImageShadowColor;}
        set{m_ButtonImageShadowColor = value;}
      }

			private static Color m_ButtonBorderColor = SystemColors.Highlight;
      public Color ButtonBorderColor
      {
        get{return m_ButtonBorderColor;}
        set{m_ButtonBorderColor = value;}
      }

			private static Color m_ButtonHoverBGColor = ToolBarColors.VSNetSelectionColor();
      public Color ButtonHoverBGColor
      {
        get{return m_ButtonHoverBGColor;}
        set{m_ButtonHoverBGColor = value;}
      }

			private static Color m_ButtonPressedBGColor = ToolBarColors.VSNetPressedColor();
      public Color ButtonPressedBGColor
      {
        get{return m_ButtonPressedBGColor;}
        set{m_ButtonPressedBGColor = value;}
      }


		/***
			PUBLIC METHODS
		************/
		
		public void AddSeparator()
		{
			// create a new toolbar item separator and add it to the collection
			// of controls
			Controls.Add(new ToolBarItemSeparator(m_separatorLineWidth, m_separatorWidth));
		}

		public bool ShowToolTips
		{
            get
			{
                if (m_toolTip != null)
					return m_toolTip.Active;
				return false;
			}
            set
			{
                if (m_toolTip != null)
                    m_toolTip.Active = value;
			}
		}

		public Control.ControlCollection Buttons
		{
			get
			{
				return Controls;
			}
		}
		public ImageList ImageList
		{
			get
			{
				return m_ImageList;
			}
			set
			{
				m_ImageList = value;
			}
		}
		/***
			OVERRIDDEN CONTROL METHODS
		************/
		protected override void OnControlAdded(ControlEventArgs e)
		{
			// Re-lays out all children whenever one is added; each tooltip-carrying child type is
			// also hooked to the shared ToolTip.
			base.OnControlAdded (e);
			PlaceControls();
			if (e.Control is ToolBarButton)
			{
				ToolBarButton b = (ToolBarButton)e.Control;
                m_toolTip.SetToolTip(b, b.ToolTipText);
				b.ToolTipTextChanged += m_toolTipChangedEventHandler;
				// sets the toolbar button's ImageList after the button is in the
				// control. Fix for wierd C# designer error (applies to Everett VS only, not Whidbey)
				b.ImageIndex = b.ImageIndex;
			}
			else if (e.Control is ToolBarComboBox)
			{
				ToolBarComboBox t = (ToolBarComboBox)e.Control;
                m_toolTip.SetToolTip(t, t.ToolTipText);
				t.ToolTipTextChanged += m_toolTipChangedEventHandler;
			}
			else if (e.Control is ToolBarTextBox)
			{
				ToolBarTextBox t = (ToolBarTextBox)e.Control;
				m_toolTip.SetToolTip(t, t.ToolTipText);
				t.ToolTipTextChanged += m_toolTipChangedEventHandler;
			}
		  else if(e.Control is ToolBarPictureBox)
		  {
				ToolBarPictureBox t = (ToolBarPictureBox)e.Control;
				m_toolTip.SetToolTip(t, t.ToolTipText);
				t.ToolTipTextChanged += m_toolTipChangedEventHandler;
		  }
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved (e);

			// Unsubscribing prevents a removed control from updating this toolbar's tooltips; its
			// existing tooltip text stays set.
			PlaceControls();
			if (e.Control is ToolBarButton)
			{
				ToolBarButton b = (ToolBarButton)e.Control;
				b.ToolTipTextChanged -= m_toolTipChangedEventHandler;
			}
			else if (e.Control is ToolBarComboBox)
			{
				ToolBarComboBox t = (ToolBarComboBox)e.Control;
				t.ToolTipTextChanged -= m_toolTipChangedEventHandler;
			}
			else if (e.Control is ToolBarTextBox)
			{
				ToolBarTextBox t = (ToolBarTextBox)e.Control;
				t.ToolTipTextChanged -= m_toolTipChangedEventHandler;
			}
		  else if(e.Control is ToolBarPictureBox)
		  {
				ToolBarPictureBox t = (ToolBarPictureBox)e.Control;
				t.ToolTipTextChanged -= m_toolTipChangedEventHandler;
		  }
		}
		
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			PlaceControls();
		}
		
		/***
			MISC
		************/
		private void PlaceControls()
		{
			// Left-to-right controls pack from x 0; right-to-left controls pack leftward from the
			// right edge, each taking its width plus 2 pixels.
			int xPos = 0;
			int width = this.Width;

			foreach (Control c in this.Controls)
			{
				c.Top = SPACE_BETWEEN_ITEMS;
				
				// If a control refuses the 24-pixel height, it is centred vertically within that
				// 24-pixel band instead.
				c.Height = DEFAULT_CONTROL_HEIGHT;
				if (c.Height != DEFAULT_CONTROL_HEIGHT) 
					c.Top += (DEFAULT_CONTROL_HEIGHT - c.Height)/2;

				if (c.RightToLeft != RightToLeft.Yes)
				{
					c.Left = xPos;
					xPos += c.Width + SPACE_BETWEEN_ITEMS;
				}
				else
				{
					width -= (c.Width + SPACE_BETWEEN_ITEMS);
					c.Left = width;
				}
			}
		}
		
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_toolTip != null)
                    m_toolTip.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "ToolBar";
			this.Size = new System.Drawing.Size(648, DEFAULT_CONTROL_HEIGHT);
			this.Load += new System.EventHandler(this.ToolBar_Load);

		}
		#endregion

		private void ToolBar_Load(object sender, System.EventArgs e)
		{
			// Height and docking are applied at load, overriding the designer size of 24.
			this.Height = TOOLBAR_HEIGHT;
			this.Dock = DockStyle.Top;
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.PlaceControls();
		}
		private void HandleChildToolTipChanged(object sender, ToolTipTextChangedEventArgs e)
		{
			m_toolTip.SetToolTip((Control)sender, e.NewToolTipText);
		}
    
    #region Property variables
    private static Color m_separatorColor = SystemColors.ControlDarkDark;

    #endregion

	}
	internal class ToolBarColors
	{
		/// <summary>
		/// Linear mix weighted by alpha out of 255: alpha 255 gives colorFrom, 0 gives colorTo;
		/// e.g. 200 and 100 at alpha 70 give about 127.
		/// </summary>
		private static Color BlendColor(Color colorFrom, Color colorTo, int alpha)
		{
            return Color.FromArgb(colorFrom.R * alpha / 255 + colorTo.R * (255 - alpha) / 255, colorFrom.G * alpha / 255 + colorTo.G * (255 - alpha) / 255, colorFrom.B * alpha / 255 + colorTo.B * (255 - alpha) / 255);
		}
		public static Color VSNetControlColor()
		{
			return BlendColor(Color.FromKnownColor(KnownColor.Control), VSNetBackgroundColor(), 195);			
		}
		public static Color VSNetBackgroundColor()
		{
			return BlendColor(Color.FromKnownColor( KnownColor.Window), Color.FromKnownColor( KnownColor.Control), 220);
		}
		public static Color VSNetCheckedColor()
		{
			return BlendColor(Color.FromKnownColor(KnownColor.Highlight), Color.FromKnownColor( KnownColor.Window), 30);
		}
		public static Color VSNetBorderColor()
		{
			return Color.FromKnownColor(KnownColor.Highlight);
		}
		public static Color VSNetSelectionColor()
		{
			return BlendColor(Color.FromKnownColor(KnownColor.Highlight), Color.FromKnownColor( KnownColor.Window), 70);
		}
		public static Color VSNetPressedColor()
		{
			// Blends the highlight again over the selection colour, so pressed is always a
			// stronger highlight tint than hover.
			return BlendColor(Color.FromKnownColor(KnownColor.Highlight), VSNetSelectionColor(), 70);
		}
	}

}
