/*
 * Holds an alert's settings as a group of subproperties: whether it is visible, its image URL, and
 * whether the alert message and alert time are shown. Visible is kept in ViewState under a key
 * built from this object's ID. The other three are kept in plain fields. Every setter returns
 * early when given the current value, and otherwise stores the new value and then raises a change
 * notification naming the property.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
	#region Alert props

	public sealed class AlertProps: Subproperties
	{
		// Constant Fields
		const string DEFAULT_IMAGE_URL = "/raltanixviewers115/images/misc/bell.gif";
		const bool DEFAULT_VISIBLE = true;
		const bool DEFAULT_SHOW_ALERT_MESSAGE = true;
		const bool DEFAULT_SHOW_ALERT_TIME = true;

		
		// member data
		string _imageUrl = DEFAULT_IMAGE_URL;
		bool _showAlertMessage = DEFAULT_SHOW_ALERT_MESSAGE;
		bool _showAlertTime = DEFAULT_SHOW_ALERT_TIME;


		[
		NotifyParentProperty(true),
		DefaultValue(DEFAULT_VISIBLE),
		LocalizedDescriptionAttribute("IDS_PROP_ALERT_VISIBLE")
		]
		public bool Visible
		{
			// A missing ViewState entry means Visible was never set, so the default of true is
			// returned. With ID "Alert", the key read is "Alert.Visible".
			get { object val = ViewState[ID + ".Visible"];  return (val != null)? (bool)val: DEFAULT_VISIBLE; }
			set
			{
				if (Visible == value)
					return;

				ViewState[ID + ".Visible"] = value;
				Notify(NotifyType.Change, this, "Visible");
			}
		}


		[
		DefaultValue(DEFAULT_IMAGE_URL),
		LocalizedDescriptionAttribute("IDS_PROP_ALERT_IMAGE_URL"),
		NotifyParentProperty(true)
		]
		public string ImageUrl
		{
			get { return _imageUrl; }
			set
			{
				if (ImageUrl == value)
					return;

				_imageUrl = value;
				Notify(NotifyType.Change, this, "ImageUrl");
			}
		}


		[
		DefaultValue(DEFAULT_SHOW_ALERT_MESSAGE),
		LocalizedDescriptionAttribute("IDS_PROP_SHOW_ALERT_MESSAGE"),
		NotifyParentProperty(true)
		]
		public bool ShowAlertMessage
		{
			get { return _showAlertMessage; }
			set
			{
				if (ShowAlertMessage == value)
					return;

				_showAlertMessage = value;
				Notify(NotifyType.Change, this, "ShowAlertMessage");
			}
		}


		[
		DefaultValue(DEFAULT_SHOW_ALERT_TIME),
		LocalizedDescriptionAttribute("IDS_PROP_SHOW_ALERT_TIME"),
		NotifyParentProperty(true)
		]
		public bool ShowAlertTime
		{
			get { return _showAlertTime; }
			set
			{
				if (ShowAlertTime == value)
					return;

				_showAlertTime = value;
				Notify(NotifyType.Change, this, "ShowAlertTime");
			}
		}


		[EditorBrowsable(EditorBrowsableState.Never)]
		public AlertProps(BaseControl ownerControl, string id, Notify notify): base(ownerControl, id, notify) {}
	}
	#endregion
}
