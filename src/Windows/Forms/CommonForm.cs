/*
 * Base form that scales its layout by font and, on its first load, switches to the system dialog
 * font, disposing that font with the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	internal class CommonForm : System.Windows.Forms.Form
	{
        private Font m_fontMessage = null;
        public CommonForm ()
		{
            AutoScaleMode = AutoScaleMode.Font;
		}
        protected override void OnLoad(EventArgs e)
        {
            // The null check limits the font change to the first load.
            if (m_fontMessage == null)
            {
                    m_fontMessage = SystemFonts.DialogFont;
                    this.Font = m_fontMessage;
            }
            base.OnLoad(e);
        }
        protected override void Dispose(bool disposeManaged)
        {
            if (disposeManaged)
            {
                if (m_fontMessage != null)
                {
                    m_fontMessage.Dispose();
                    m_fontMessage = null;
                }
            }
            base.Dispose(disposeManaged);
        }
	}
}
