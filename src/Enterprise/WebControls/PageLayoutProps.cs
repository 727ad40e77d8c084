/*
 * Holds four page layout label texts in ViewState under keys prefixed with this object's ID:
 * Orientation, Page Size, Page Layout and Printer. Every getter falls back to its own localized
 * resource string while no entry is stored. Every setter passes the value through
 * Utilities.ConvertEmptyToSpace, compares the result with the getter, and stores it and raises a
 * Change notification named after the property only when it differs.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.WebControls.Utils;
using System.Web;
using Utilities = AlraLios.Enterprise.Utils.Utilities;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for PageLayoutProps.
	/// </summary>
	public class PageLayoutProps : Subproperties
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PageLayoutProps(BaseControl ownerControl, string id, Notify notify) : base(ownerControl, id, notify)
		{
		}

		/// <summary>
		/// The Orientation option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_ORIENTATION"), LocalizedDescription("IDS_PROP_ORIENTATION_LABEL_TEXT"), NotifyParentProperty(true)]
		public string OrientationText
		{
			get
			{
				string str = ViewState[ID + ".OrientationText"] as string;
				// Falls back to the localized IDS_ORIENTATION text when no entry is stored.
				return (str != null) ? str : GetLocalizedString("IDS_ORIENTATION");
			}
			set
			{
				string text = Utilities.ConvertEmptyToSpace(value);
				// Setting text equal to the localized default while nothing is stored writes
				// nothing, so the label keeps following the resource.
				if (OrientationText != text)
				{
					ViewState[ID + ".OrientationText"] = text;
					Notify(NotifyType.Change, this, "OrientationText");
				}
			}
		}

		/// <summary>
		/// The Page Size option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_PAGE_SIZE"), LocalizedDescription("IDS_PROP_PAGESIZE_LABEL_TEXT"), NotifyParentProperty(true)]
		public string PageSizeText
		{
			get
			{
				string str = ViewState[ID + ".PageSizeText"] as string;
				// Same fallback rule, here using IDS_PAGE_SIZE.
				return (str != null) ? str : GetLocalizedString("IDS_PAGE_SIZE");
			}
			set
			{
				string text = Utilities.ConvertEmptyToSpace(value);
				if (PageSizeText != text)
				{
					ViewState[ID + ".PageSizeText"] = text;
					Notify(NotifyType.Change, this, "PageSizeText");
				}
			}
		}

		/// <summary>
		/// The Page Layout option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_PAGE_LAYOUT"), LocalizedDescription("IDS_PROP_PAGELAYOUT_LABEL_TEXT"), NotifyParentProperty(true)]
		public string LayoutText
		{
			get
			{
				string str = ViewState[ID + ".LayoutText"] as string;
				// The key suffix is "LayoutText", while the default comes from IDS_PAGE_LAYOUT.
				return (str != null) ? str : GetLocalizedString("IDS_PAGE_LAYOUT");
			}
			set
			{
				string text = Utilities.ConvertEmptyToSpace(value);
				if (LayoutText != text)
				{
					ViewState[ID + ".LayoutText"] = text;
					Notify(NotifyType.Change, this, "LayoutText");
				}
			}
		}

		/// <summary>
		/// The Printer option label text.
		/// </summary>
		[LocalizedDefaultStringValue("IDS_PRINTER_LABEL"), LocalizedDescription("IDS_PROP_PRINTER_LABEL_TEXT"), NotifyParentProperty(true)]
		public string PrinterText
		{
			get
			{
				string str = ViewState[ID + ".PrinterText"] as string;
				// The default comes from IDS_PRINTER_LABEL.
				return (str != null) ? str : GetLocalizedString("IDS_PRINTER_LABEL");
			}
			set
			{
				string text = Utilities.ConvertEmptyToSpace(value);
				// The comparison uses the converted value, so the stored text and the compared
				// text are the same.
				if (PrinterText != text)
				{
					ViewState[ID + ".PrinterText"] = text;
					Notify(NotifyType.Change, this, "PrinterText");
				}
			}
		}
	}
}
