using System.Windows.Forms;
using System.Drawing;

namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// Button that stays hidden until the caller shows it, with the animation above the notice
    /// text.
    /// </summary>
    public class ProgressButton : Button
    {
        #region Constructor
        /// <summary>
        /// Constructor to create ProgressButton with specified animation image and notification text
        /// </summary>
        /// <param name="animationImage">Image to play during progress</param>
        /// <param name="notifyText">Notification text to display during progress</param>
        public ProgressButton(Image animationImage, string notifyText)
        {
            Location = new Point(0, 0);
            // The bottom padding keeps the bottom-aligned text 5 pixels off the lower edge of the
            // 220 x 80 button.
            Padding = BUTTON_PADDING;
            Size = BUTTON_SIZE;

            Image = animationImage;
            ImageAlign = System.Drawing.ContentAlignment.TopCenter;

            Text = notifyText;
            TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            UseVisualStyleBackColor = true;
            TabStop = false;

            // Starts hidden, so nothing appears until the caller sets Visible while the task runs.
            Visible = false;
        }
        #endregion


        #region Overriden, overloaded methods
        /// <summary>
        /// Overriden Dispose method to release the ProgressButton's resources
        /// </summary>
        /// <param name="disposing">True for disposing, false for finalizing</param>
        protected override void Dispose(bool disposing)
        {
            //Always call Dispose() on the base class
            base.Dispose(disposing);
        }
        #endregion


        #region Properties
        /// <summary>
        /// Write-only: these only forward to the base Image and Text, which is where the values are
        /// read back.
        /// </summary>
        public Image AnimationImage
        {
            set { Image = value; }
        }

        public string NotifyText
        {
            set { Text = value; }
        }
        #endregion


        #region Private constants
        private static Padding BUTTON_PADDING = new Padding(2, 0, 2, 5);
        private static Size BUTTON_SIZE = new Size(220, 80);
        #endregion
    }

}
