/*
 * A hidden, non-tabbable button that shows an image centred at the top with a text notice below
 * it, sized 220 by 80. Both image and text are given to the constructor and can be replaced later
 * through write-only properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	public class ProgressButton : Button
	{
        private static Padding BUTTON_PADDING = new Padding(2, 0, 2, 5);
		private static Size BUTTON_SIZE = new Size(220, 80);

        /// <summary>
        /// The button starts hidden at the origin, so the caller must make it Visible and place it
        /// before it is seen.
        /// </summary>
        public ProgressButton(Image animationImage, string notifyText)
		{           
			this.Location = new Point(0,0);
            this.Padding = BUTTON_PADDING;
            this.Size = BUTTON_SIZE;
			this.Image = animationImage;
			this.ImageAlign = ContentAlignment.TopCenter;
            this.Text = notifyText;
			this.TextAlign = ContentAlignment.BottomCenter;
			this.UseVisualStyleBackColor = true;
			this.TabStop = false;
            Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
            base.Dispose(disposing);
        }

		/// <summary>
		/// Write-only; it replaces Image directly, so reading back goes through Image.
		/// </summary>
		public Image AnimationImage
        {
            set
            {
                this.Image = value; 
            }
        }

        public String NotifyText
        {
            set
            {
                this.Text = value;
            }
        }
	}
}
