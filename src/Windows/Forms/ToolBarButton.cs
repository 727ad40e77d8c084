using System;
using System.Windows.Forms;
using System.Drawing;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// Picture-box-based button that redraws itself for normal, hover and pressed states and draws
	/// a shadow copy of its image on hover.
	/// </summary>
	internal class ToolBarButton : PictureBox
	{
		// default size of the button(in pixels)
		private const int DEFAULT_BUTTON_SIZE	= 24;   

		// (in pixels) - the movement of the picture in a button when pressed 
		//    i.e. how much the picture in the button moves up and left when
		//    when the button is pressed.
		private const int BUTTON_MOVEMENT		= 2;         
		
		// Possible states (visual representation) for the button
		protected enum ButtonState
		{
			ButtonStateNormal,      // normal button (no hover, no button down)
			ButtonStateHover,       // mouse is over button
			ButtonStatePressed      // mouse button is down on the button
		}

		protected bool		m_bButtonDown = false;  // is the button down currently?
		protected bool		m_bHovering = false;	// is the mouse hovering over the button?

		private string      m_toolTipText;
		private int			m_imageIndex = -1;  	// index of image in image collection
		
		// need this for drawing 'shadow' image when mouse hovers over button
		private System.Drawing.Image m_shadowImage = null; 
	
		public ToolBarButton()
		{		
			this.Width  = DEFAULT_BUTTON_SIZE;
			this.Height = DEFAULT_BUTTON_SIZE;
			
			// Event handlers for this button  
			this.MouseEnter		+=new EventHandler(this.HandleMouseEnter);
			this.MouseLeave		+=new EventHandler(this.HandleMouseLeave);
			this.MouseDown		+=new MouseEventHandler(this.HandleMouseDown);
			this.MouseUp		+=new MouseEventHandler(this.HandleMouseUp);
		}
		
    /// <summary>
    /// The image is centred; the up position shifts it 2 pixels up and left, so it appears to move
    /// down on press. With no image, only a black outline is drawn.
    /// </summary>
    private void DrawImage(Graphics g, bool drawInUpPosition, bool drawAsShadow, Color backGroundColor)
    {
      if (Image != null)
      {
        int imageWidth  = Image.Width;
        int imageHeight = Image.Height;
                        
        // position the image in the middle of the button
        int yPos = (Height/2) - (imageHeight/2);					
        int xPos = (Width/2)  - (imageWidth/2);
            
        Rectangle rc;
        // draw in 'up' position - move up left so that active area of the image is pushed in the 'down' position
        if (drawInUpPosition)
          rc = new Rectangle(xPos-BUTTON_MOVEMENT, yPos-BUTTON_MOVEMENT, imageWidth, imageHeight);
        else
          rc = new Rectangle(xPos, yPos, imageWidth, imageHeight);
            
        // draw the button image (i.e. the decriptive image that is on the button)
        Image image = null;
        if (drawAsShadow)
          image = m_shadowImage;
        else
          image = Image;
        
        // Copies before MakeTransparent so the shared source image is never modified.
        Bitmap bitmap = new Bitmap(image);
        bitmap.MakeTransparent();
        
        if (Enabled)
          g.DrawImage(bitmap, rc);
        else
          ControlPaint.DrawImageDisabled(g, bitmap, rc.X, rc.Y, backGroundColor);
      }
      else
      {
        g.DrawRectangle(Pens.Black, ClientRectangle);
      }            
    }
            
    private Color ShadowColor()
    {
      // A disabled button gets the system dark colour instead of the toolbar's configured shadow
      // colour.
      if (Enabled && (Parent != null) && (Parent is ToolBar))
        return ((ToolBar)Parent).ButtonImageShadowColor;
      return SystemColors.ControlDark;
    }

    private Color BorderColor()
    {
      if ((Parent != null) && (Parent is ToolBar))
        return ((ToolBar)Parent).ButtonBorderColor;
      return SystemColors.ActiveBorder;
    }
        
    private Color HoverBGColor()
    {
      if ((Parent != null) && (Parent is ToolBar))
        return ((ToolBar)Parent).ButtonHoverBGColor;
      return SystemColors.ActiveBorder;
    }

    private Color PressedBGColor()
    {
      if ((Parent != null) && (Parent is ToolBar))
        return ((ToolBar)Parent).ButtonPressedBGColor;
      return SystemColors.ActiveBorder;
    }
            
    private Color ParentBackColor()
    {
      if ((Parent != null) && (Parent is ToolBar))
        return ((ToolBar)Parent).BackColor;
      return SystemColors.Control;
    }

    /// <summary>
    /// Builds a solid silhouette: every non-transparent pixel is painted in the shadow colour.
    /// Returns null without an image.
    /// </summary>
    private Image MakeShadow()
    {
      if (Image == null)
        return null;
      int xPos = 0, yPos = 0;
		Color color;
      Color shadowColor = ShadowColor();
		Bitmap bitmap = new Bitmap(Image);
		// Transparency must be applied first so the background pixels have alpha 0 and are skipped
		// by the loop.
		bitmap.MakeTransparent();

		while( yPos < bitmap.Height )
		{
			xPos = 0;
			while ( xPos < bitmap.Width )
			{
				color = bitmap.GetPixel(xPos, yPos);
				// check alpha, if this is the "transparent" portion of the image and don't draw it.
				if (color.A > 0)
					bitmap.SetPixel(xPos, yPos, shadowColor);
				xPos++;
			}
			yPos++;
		}
		return bitmap;
	}
				
		// Returns/sets the image index or sets the Image	    
		#region Properties		
		public int ImageIndex
		{
			get
			{
				return m_imageIndex;
			}
			set
			{
				m_imageIndex = value;
                if ((Parent != null) && (Parent is ToolBar))
                {
                    ToolBar parent = (ToolBar)Parent;

                    // Out-of-range or negative indexes, a missing image list, or no toolbar parent
                    // leave the current image unchanged while the index is still stored.
                    if ((parent.ImageList != null) && (m_imageIndex >= 0) && (m_imageIndex < parent.ImageList.Images.Count))
                    {
                        Image = ((ToolBar)Parent).ImageList.Images[m_imageIndex];
                        OnImageChanged();
                    }
				}
			}
		}
		
		public new Image Image
		{
			get
			{
				return base.Image;  
			}
			set
			{
				base.Image = value;
				// Rebuilds the shadow whenever the image changes, so hover drawing never uses a
				// stale silhouette.
				OnImageChanged();
			}
		}
        
        // Tool Tip for the button
        public string ToolTipText
        {
            get
            {
                return m_toolTipText;
            }
            set
            {
                m_toolTipText = value;
                OnToolTipTextChanged(m_toolTipText);
            }
        }
		#endregion
		
		/*** 
			EVENTS
		***/
	
		// Event Handlers for Mouse Events 	    	    

		private void HandleMouseEnter(object sender, EventArgs e)
		{
			m_bHovering = true;
			this.Refresh();
		}

		private void HandleMouseLeave(object sender, EventArgs e)
		{
			m_bHovering = false;
			this.Refresh();
		}
		
		private void HandleMouseDown(object sender, MouseEventArgs e)
		{			
			if (e.Button == MouseButtons.Left)
			{
				m_bButtonDown = true;
				this.Refresh();
			}
		}
		
		private void HandleMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				m_bButtonDown = false;
				this.Refresh();
			}
		}
		
		///  GDI Drawing methods
		protected void DrawButton(Graphics g, ButtonState state)
		{
			switch (state)
			{
				case ButtonState.ButtonStateNormal :
					DrawButtonNormal(g);
					break;
				
				case ButtonState.ButtonStatePressed :
					DrawButtonPressed(g);
					break;

				case ButtonState.ButtonStateHover :
					DrawButtonHover(g);
					break;
			}
		}
		
        private void DrawButtonHover(Graphics g)
        {
            Color hoverBGColor = HoverBGColor();
            Color borderColor = BorderColor();
            Color parentBackColor = ParentBackColor();

            SolidBrush hoverBrush = new SolidBrush(hoverBGColor);
            Pen borderPen = new Pen(borderColor);
            Rectangle clientArea = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));

            g.Clear(hoverBGColor);
            // Shadow is drawn at rest position and the real image 2 pixels up-left, so the shadow
            // shows as an offset drop shadow.
            DrawImage(g, false, true, hoverBGColor);					// shadow image first
            DrawImage(g, true, false, hoverBGColor);
            g.DrawRectangle(borderPen, clientArea);
        }

        private void DrawButtonPressed(Graphics g)
        {
            Color pressedBGColor = PressedBGColor();
            Color borderColor = BorderColor();
            Color parentBackColor = ParentBackColor();

            SolidBrush hoverBrush = new SolidBrush(pressedBGColor);
            Pen borderPen = new Pen(borderColor);
            Rectangle clientArea = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Width - 1, ClientRectangle.Height - 1));


            // Clears to the toolbar colour before filling one pixel short, leaving a right and
            // bottom edge in the parent colour.
            g.Clear(parentBackColor);
            g.FillRectangle(hoverBrush, clientArea);
            g.DrawRectangle(borderPen, clientArea);
            DrawImage(g, false, false, pressedBGColor);

        }

        private void DrawButtonNormal(Graphics g)
        {
            Color parentBackColor = ParentBackColor();
            g.Clear(parentBackColor);
            DrawImage(g, false, false, parentBackColor);
        }
		
		/***
			OVERRIDDEN METHODS
		***/
		protected override void  OnPaint(PaintEventArgs e)
		{
			// Holding the button down while the mouse is outside shows hover, so sliding off a
			// press looks released; pressed only shows with both down and hovering.
			if (!m_bButtonDown)
			{
				if (!m_bHovering)
					DrawButton(e.Graphics, ButtonState.ButtonStateNormal);
				else
					DrawButton(e.Graphics, ButtonState.ButtonStateHover);
			}
			else
			{
				if (!m_bHovering)
					DrawButton(e.Graphics, ButtonState.ButtonStateHover);
				else
					DrawButton(e.Graphics, ButtonState.ButtonStatePressed);
			}
		}

        #region Events
        // Event and protected method for Tooltip
        internal event ToolTipTextChangedHandler ToolTipTextChanged;
        protected void OnToolTipTextChanged(string NewToolTipText)
        {
            if (ToolTipTextChanged != null)
                ToolTipTextChanged(this, new ToolTipTextChangedEventArgs(NewToolTipText));
        }

        // called when the Image for the this changes.
        // Derived classes can override this method
		protected void OnImageChanged()
		{
			// Shadow colour is taken at this moment, so a later change of enabled state or toolbar
			// shadow colour shows only after the image is set again.
			m_shadowImage = MakeShadow();
		}
        #endregion
	}
}
