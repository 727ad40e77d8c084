/*
 * Keeps two paginated text export settings in ViewState under keys prefixed with this object's ID:
 * whether the Lines option is shown, and its label text. Setters store a value and raise a Change
 * notification only when it differs from the getter's current result, and a getter falls back to
 * its default when no entry exists.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.Utils;
using Utilities = AlraLios.Enterprise.Utils.Utilities;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for PaginatedTextProps.
	/// </summary>
	public class PaginatedTextProps : Subproperties
	{
		private const bool DEFAULT_SHOW_LINES = true;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public PaginatedTextProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)
		{
		}

		/// <summary>
		/// Gets or sets whether the Lines option is shown.
		/// Default is true.
		/// </summary>
		[LocalizedDescription("IDS_PROP_SHOW_LINES"), DefaultValue(DEFAULT_SHOW_LINES), NotifyParentProperty(true)]
		public bool ShowLines
		{
			get 
			{
				object o = ViewState[ID + ".ShowLines"];
				// A missing entry reads as the default true, so setting true before anything is
				// stored writes nothing.
				return (o == null) ? DEFAULT_SHOW_LINES : (bool) o ;
			}
			set
			{
				if (ShowLines != value)
				{
					ViewState[ID + ".ShowLines"] = value;
					Notify(NotifyType.Change, this, "ShowLines");
				}
			}
		}

		/// <summary>
		/// The Lines option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_LINES"), LocalizedDescription("IDS_PROP_LINES_LABEL_TEXT"), NotifyParentProperty(true)]
		public string LineText
		{
			get
			{
				// The entry is kept under the ".LinesText" suffix, with the localized IDS_LINES
				// text as fallback.
				string str = ViewState[ID + ".LinesText"] as string;
				return (str != null) ? str : GetLocalizedString("IDS_LINES");
			}
			set
			{
				// The converted value is compared with the current effective text; an equal value
				// is neither stored nor notified.
				string text = Utilities.ConvertEmptyToSpace(value);
				if (LineText != text)
				{
					ViewState[ID + ".LinesText"] = text;
					Notify(NotifyType.Change, this, "LineText");
				}
			}
		}
	}
}
