/*
 * Keeps two Excel export option settings in ViewState under keys prefixed with this object's ID:
 * whether the Columns option is shown, and that option's label text. Each setter stores the value
 * and raises a Change notification only when it differs from what the getter returns at that
 * moment.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.Utils;
using Utilities = AlraLios.Enterprise.Utils.Utilities;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for ExcelProps.
	/// </summary>
	public class ExcelProps : Subproperties
	{
		private const bool DEFAULT_SHOW_COLUMNS = true;

		[EditorBrowsable(EditorBrowsableState.Never)]
		public ExcelProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)
		{
		}

		/// <summary>
		/// Gets or sets whether the Columns option is shown.
		/// </summary>
		[DefaultValue(DEFAULT_SHOW_COLUMNS), LocalizedDescription("IDS_PROP_SHOW_COLUMNS"), NotifyParentProperty(true)]
		public bool ShowColumns
		{
			get 
			{
				object o = ViewState[ID + ".ShowColumns"];
				// A missing entry reads as true. Setting true while nothing is stored matches that
				// default, so nothing is written.
				return (o == null) ? DEFAULT_SHOW_COLUMNS : (bool) o ;
			}
			set
			{
				if (ShowColumns != value)
				{
					ViewState[ID + ".ShowColumns"] = value;
					Notify(NotifyType.Change, this, "ShowColumns");
				}
			}
		}

		/// <summary>
		/// The Columns option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_COLUMNS"), LocalizedDescription("IDS_PROP_COLUMNS_LABEL_TEXT"), NotifyParentProperty(true)]
		public string ColumnsText
		{
			get
			{
				string str = ViewState[ID + ".ColumnsText"] as string;
				// Without a stored entry the localized IDS_COLUMNS text is returned.
				return (str != null) ? str : GetLocalizedString("IDS_COLUMNS");
			}
			set
			{
				// The converted value is what gets compared and stored; setting text equal to the
				// current effective label changes nothing.
				string text = Utilities.ConvertEmptyToSpace(value);
				if (ColumnsText != text)
				{
					ViewState[ID + ".ColumnsText"] = text;
					Notify(NotifyType.Change, this, "ColumnsText");
				}
			}
		}
	}
}
