/*
 * Holds two label texts, for the Delimiter and Separator options, in ViewState under keys prefixed
 * with this object's ID. A getter returns the localized default until a different value has been
 * stored. Each setter passes the value through Utilities.ConvertEmptyToSpace, then stores it and
 * raises a Change notification only if the result differs from what the getter returns.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.Utils;
using System.Web;
using Utilities = AlraLios.Enterprise.Utils.Utilities;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for CharacterSeparatedProps.
	/// </summary>
	public class CharacterSeparatedProps : Subproperties
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public CharacterSeparatedProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)
		{
		}

		/// <summary>
		/// The Delimitor option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_DELIMITER"), LocalizedDescription("IDS_PROP_DELIMITER_LABEL_TEXT"), NotifyParentProperty(true)]
		public string DelimiterText
		{
			get
			{
				string str = ViewState[ID + ".DelimiterText"] as string;
				// With no stored entry this returns the localized IDS_DELIMITER text.
				return (str != null) ? str : GetLocalizedString("IDS_DELIMITER");
			}
			set
			{
				string text = Utilities.ConvertEmptyToSpace(value);
				// The comparison is against the getter, so assigning text equal to the localized
				// default while nothing is stored writes nothing and sends no notification.
				if (DelimiterText != text)
				{
					ViewState[ID + ".DelimiterText"] = text;
					Notify(NotifyType.Change, this, "DelimiterText");
				}
			}
		}

		/// <summary>
		/// The Separator option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_SEPARATOR"), LocalizedDescription("IDS_PROP_SEPARATOR_LABEL_TEXT"), NotifyParentProperty(true)]
		public string SeparatorText
		{
			get
			{
				string str = ViewState[ID + ".SeparatorText"] as string;
				return (str != null) ? str : GetLocalizedString("IDS_SEPARATOR");
			}
			set
			{
				string text = Utilities.ConvertEmptyToSpace(value);
				// Same rule as DelimiterText: a value equal to the current effective text, stored
				// or localized default, is neither stored nor notified.
				if (SeparatorText != text)
				{
					ViewState[ID + ".SeparatorText"] = text;
					Notify(NotifyType.Change, this, "SeparatorText");
				}
			}
		}
	}
}
