/*
 * Two sealed submit-button property classes, one for logon and one for logoff, that differ from
 * SubmitButtonProps only in their localized default text.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Specific parameters for a logon button.
	/// </summary>
	public sealed class LogonButtonProps : SubmitButtonProps
	{
		[LocalizedDefaultStringValue("IDS_LOGONBUTTONTEXT")]
		public override string Text
		{
			// Forwards to the base unchanged; the override is what carries the localized
			// default-value attribute above.
			get { return base.Text; }
			set { base.Text = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override string DefaultText
		{
			// Uses the same resource key as the attribute on Text, so the declared default and the
			// runtime default match.
			get { return GetLocalizedString("IDS_LOGONBUTTONTEXT"); }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public LogonButtonProps(BaseControl ownerControl, string id, Notify notify)
			: base(ownerControl, id, notify)
		{
		}
	}

	/// <summary>
	/// Specific parameters for a logoff button.
	/// </summary>
	public sealed class LogoffButtonProps : SubmitButtonProps
	{
		[LocalizedDefaultStringValue("IDS_LOGOFFBUTTONTEXT")]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected override string DefaultText
		{
			// Same pairing as the logon class, with the logoff key.
			get { return GetLocalizedString("IDS_LOGOFFBUTTONTEXT"); }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public LogoffButtonProps(BaseControl ownerControl, string id, Notify notify)
			: base(ownerControl, id, notify)
		{
		}
	}
}
