/*
 * Provides a base dialog form for the designer. It sets a fixed-size, centred dialog style and
 * routes both the title-bar help button and F1 help requests to ShowHelp. ShowHelp gets
 * IHelpService through the component's GetService and shows the topic for HelpKeyword. Subclasses
 * override HelpKeyword; the default empty keyword shows nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace AlraLios.VSDesigner
{
	// A base class for modal system dialogs
	//
	internal class DesignTimeForm : Form
	{
		private string m_HelpKeyword = String.Empty;

		public DesignTimeForm()
		{
			HelpButton      = true;
			MaximizeBox     = false;
			MinimizeBox     = false;
			ShowInTaskbar   = false;
            AutoScaleMode   = AutoScaleMode.Font;
			StartPosition   = FormStartPosition.CenterParent;
			ShowIcon        = false;
			HelpButtonClicked += new CancelEventHandler( OnHelpButtonClicked );
			HelpRequested += new HelpEventHandler( OnHelpRequested );
		}

		protected virtual string HelpKeyword
		{
			get
			{
					return m_HelpKeyword;
			}
		}

		private void ShowHelp()
		{
			if( HelpKeyword == null || HelpKeyword == String.Empty )
				return;

			// GetService needs a sited component; if the form has no site or the service is
			// missing, this yields null and no help is shown.
			IHelpService helpSvr = (IHelpService) GetService( typeof( IHelpService ) );
			if( helpSvr != null )
			{
				helpSvr.ShowHelpFromKeyword( HelpKeyword );
			}
		}

		private void OnHelpButtonClicked( object sender, CancelEventArgs e )
		{
			// Cancelling stops the form from entering its default context-help cursor mode, so
			// only the keyword help appears.
			e.Cancel = true;
			ShowHelp();
		}

		private void OnHelpRequested( object sender, HelpEventArgs hlpevent )
		{
			ShowHelp();
		}
	}
}
