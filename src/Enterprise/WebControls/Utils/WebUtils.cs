using System;
using System.Web;
using System.Web.UI;
using System.Collections;
using System.Web.UI.WebControls;
using System.Text;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using AlraLios.Enterprise.Utils;
using AlraLios.Enterprise.Design;

using AlraLios.Enterprise;

namespace AlraLios.Enterprise.WebControls.Utils
{
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	/// <summary>
	/// Common utilities to aid in the building of UIs for Web applications.
	/// </summary>
	internal sealed class WebUtils
    {
		// =========================================================================================
        // Class constants.
		#region Public read-only constants

		/// <summary>
		/// The root URL for the resource tree.
		/// </summary>
		public const string RESOURCE_ROOT_URL = "/raltanixviewers115/";

		/// <summary>
		/// The keycode for the enter key (13).
		/// </summary>
		public const int ASCII_ENTER = 13;

		/// <summary>
		/// Prefix for all <see cref="Page.RegisterStartupScript"/> script tags (<c>ce</c>).
		/// </summary>
		public const string SCRIPT_TAG_PREFIX = "ce";

		// Image constants.

		/// <summary>
		/// Location of web component global images.
		/// </summary>
		public const string IMAGE_RESOURCE_URL = RESOURCE_ROOT_URL + "images/";

		/// <summary>
		/// Location of web component explorer direction images.
		/// </summary>
		public const string DIRECTION_IMAGE_RESOURCE_URL = RESOURCE_ROOT_URL + "images/direction/";

		/// <summary>
		/// Location of web component toolbar images.
		/// </summary>
		public const string TOOLBAR_IMAGE_RESOURCE_URL = RESOURCE_ROOT_URL + "images/toolbar/";

		/// <summary>
		/// Location of web component hierarchy images.
		/// </summary>
		public const string HIERARCHY_IMAGE_RESOURCE_URL = RESOURCE_ROOT_URL + "images/hierarchy/";

		// Misc constants.

		/// <summary>
		/// The default margin (<c>"2px"</c>).
		/// </summary>
		public const string DEFAULT_MARGIN = "2px";

		/// <summary>
		/// Location of web component HTML files.
		/// </summary>
		public const string HTML_RESOURCE_URL = RESOURCE_ROOT_URL + "html/";

		/// <summary>
		/// An empty HTML table cell string (<c>&amp;nbsp;</c>).
		/// </summary>
		public const string STR_HTML_SPACE = "&nbsp;";

		/// <summary>
		/// The <c>margin-top</c> attribute key is <c>"margin-top"</c>.
		/// </summary>
		public const string STYLE_KEY_MARGIN_TOP = "margin-top";

		/// <summary>
		/// The <c>margin-bottom</c> attribute key is <c>"margin-bottom"</c>.
		/// </summary>
		public const string STYLE_KEY_MARGIN_BOTTOM = "margin-bottom";

		/// <summary>
		/// The <c>margin-left</c> attribute key is <c>"margin-left"</c>.
		/// </summary>
		public const string STYLE_KEY_MARGIN_LEFT = "margin-left";

		/// <summary>
		/// The <c>margin-right</c> attribute key is <c>"margin-right"</c>.
		/// </summary>
		public const string STYLE_KEY_MARGIN_RIGHT = "margin-right";

		/// <summary>
		/// The <c>text-align</c> attribute key is <c>"text-align"</c>.
		/// </summary>
		public const string STYLE_KEY_TEXT_ALIGN = "text-align";

		/// <summary>
		/// The <c>left</c> attribute value is <c>"left"</c>.
		/// </summary>
		public const string STYLE_VALUE_ALIGN_LEFT = "left";

		/// <summary>
		/// The <c>center</c> attribute value is <c>"center"</c>.
		/// </summary>
		public const string STYLE_VALUE_ALIGN_CENTER = "center";

		/// <summary>
		/// The <c>right</c> attribute value is <c>"right"</c>.
		/// </summary>
		public const string STYLE_VALUE_ALIGN_RIGHT = "right";

		/// <summary>
		/// The <c>justify</c> attribute value is <c>"justify"</c>.
		/// </summary>
		public const string STYLE_VALUE_ALIGN_JUSTIFY = "justify";

		/// <summary>
		/// The <c>onkeydown</c> attribute key is <c>"onkeydown"</c>.
		/// </summary>
		public const string ATTR_ON_KEY_DOWN = "onkeydown";

		/// <summary>
		/// Location of web component JavaScript files.
		/// </summary>
		public const string JAVASCRIPT_RESOURCE_URL = RESOURCE_ROOT_URL + "js/";

		/// <summary>
		/// Format for key-press to button click mapping. Use with a format tag of 0 to pass in the keycode,
		/// and 1 to pass in the button client ID (enforced if used with
		/// <see cref="BindTextBoxEnterKeyToButton"/>).
		/// </summary>
		public const string JAVASCRIPT_KEY_CLICK_MAP_FORMAT = "if(event.keyCode == {0}) {{document.all['{1}'].click();return false;}} else return true;";

		#endregion Public read-only constants

		// =========================================================================================
		// Class constants.

		/// <summary>
		/// Delimiter character to separate multiple command argument string entries (<c>"|"</c>).
		/// </summary>
		internal const char COMMAND_ARGS_DELIM = '|';

		/// <summary>
		/// Query string question-mark delimiter (<c>"?"</c>).
		/// </summary>
		private const char QUERYSTRING_DELIM = '?';

		/// <summary>
		/// Query string parameter delimiter character (<c>"&"</c>).
		/// </summary>
		private const char QUERYSTRING_PARAM_DELIM = '&';

		/// <summary>
		/// Query string parameter assignment character (<c>"="</c>).
		/// </summary>
		private const char QUERYSTRING_PARAM_ASSIGN = '=';

		// =========================================================================================
		// Data members.

		/// <seealso cref="ID"/>
		private readonly string _id = null;

		/// <seealso cref="Page"/>
		private readonly Page _page = null;

		#region Public read-only properties

		/// <summary>
		/// Gets the control ID.
		/// </summary>
		public string ID { get { return _id; } }

		/// <summary>
		/// Gets the page object.
		/// </summary>
		private Page Page { get { return _page; } }

		/// <summary>
		/// Gets/sets the <B>expiry</B> time of the generated HTML in minutes.
		/// </summary>
		/// <seealso cref="Page.Response"/>
		/// <seealso cref="HttpResponse.Expires"/>
		internal int PageExpiry
		{
			get { return Page.Response.Expires; }
			set { Page.Response.Expires = value; }
		}

		/// <summary>
		/// Gets whether the control is being run under a web development tool.
		/// </summary>
		/// <seealso cref="IsDesignMode"/>
		public bool DesignMode
		{
			get { return IsDesignMode(Page); }
		}

        #endregion Public read-only properties

		// =========================================================================================
		// Ctors.

		#region Private Ctors

		/// <summary>
		/// Empty ctor.
		/// </summary>
		private WebUtils() { }

		#endregion Private Ctors

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="id">the component ID</param>
		/// <param name="page">the web page</param>
		/// <exception cref="ArgumentNullException">if <paramref name="id"/> or <paramref name="page"/> is <c>null</c> or empty</exception>
		public WebUtils(string id, Page page) : this()
		{
			// Both arguments are required because the instance members read Page directly and
			// would otherwise fail later, far from the cause. An empty id is rejected the same way
			// as a null one.
			if (id == null || id.Length <= 0) throw new ArgumentNullException("id");
			if (page == null) throw new ArgumentNullException("page");

			_id = id;
			_page = page;
		}

		// =========================================================================================
		// Commands.

		#region Command arguments

		/// <summary>
		/// Convert a string array of command arguments to a string.
		/// </summary>
		/// <param name="commandArgs">the list of command arguments</param>
		/// <returns>the string to use when setting a control's command argument</returns>
		internal static string StringFromCommandArgs(IList commandArgs)
		{
			// Elements are joined with '|'. An ID of 42 and an item type of "Folder" would give
			// "42|Folder". CommandArgsFromString splits with the same delimiter and flags, so the
			// two must stay in step.
			return StringUtils.StringFromElements(commandArgs, COMMAND_ARGS_DELIM, false, true, null);
		}

		/// <summary>
		/// Convert a string to a list of command arguments.
		/// </summary>
		/// <param name="commandArgsStr">the string</param>
		/// <returns>the list of supplied command arguments</returns>
		internal static IList CommandArgsFromString(string commandArgsStr)
		{
			// This must mirror StringFromCommandArgs exactly. Changing the delimiter or flags on
			// only one side breaks round-tripping of command arguments.
			return StringUtils.ElementsFromString(commandArgsStr, COMMAND_ARGS_DELIM, false, true, null);
		}

		/// <summary>
		/// Determine the string to use when setting a control's command argument.
		/// </summary>
		/// <param name="item">the information object for which to get the command args string</param>
		/// <returns>the string to use when setting a control's command argument</returns>
		/// <exception cref="ArgumentNullException">if <paramref name="item"/> is <c>null</c></exception>
		internal static string BuildCommandArgsString(AlraLios.Enterprise.InfoObject item)
		{
			if (item == null) throw new ArgumentNullException("item");

			// The order is fixed: the ID comes first and the item type second. Readers of the
			// parsed list depend on these positions.
			IList commandArgs = new ArrayList(2);
			commandArgs.Add(item.ID.ToString());
			commandArgs.Add(Utilities.ItemTypeFromItem(item));
			return StringFromCommandArgs(commandArgs);
		}

		#endregion Command arguments

		// =========================================================================================
		// Controls.

		#region Controls

		/// <summary>
		/// Gets the text from a control.
		/// </summary>
		/// <param name="control">the control</param>
		/// <returns>the text from the control if the control is supported; otherwise, <c>null</c></returns>
		/// <exception cref="ArgumentNullException">if <paramref name="control"/> is <c>null</c></exception>
		/// <seealso cref="WebUtils.GetControlText(Control, string)"/>
		/// <seealso cref="WebUtils.SetControlText(Control, string)"/>
		/// <seealso cref="WebUtils.SetControlText(Control, string, string)"/>
		/// <seealso cref="HttpUtility.HtmlEncode"/>
		internal static string GetControlText(Control control)
		{
			if (control == null) throw new ArgumentNullException("control");

			// Each check tests a concrete type. The first match wins, and an unlisted control type
			// yields null rather than an exception.
			if (control is System.Web.UI.WebControls.Literal)
			{
				return ((System.Web.UI.WebControls.Literal) control).Text;
			}
			if (control is LiteralControl)
			{
				return ((LiteralControl) control).Text;
			}
			if (control is System.Web.UI.WebControls.Label)
			{
				return ((System.Web.UI.WebControls.Label) control).Text;
			}
			if (control is TextBox)
			{
				return ((TextBox) control).Text;
			}
			if (control is System.Web.UI.WebControls.Button)
			{
				return ((System.Web.UI.WebControls.Button) control).Text;
			}
			if (control is LinkButton)
			{
				return ((LinkButton) control).Text;
			}
			// An image button has no visible text, so its alternate text stands in for it.
			// SetControlText writes the same property, so the pair stays symmetric.
			if (control is System.Web.UI.WebControls.ImageButton)
			{
				return ((System.Web.UI.WebControls.ImageButton) control).AlternateText;
			}
			if (control is System.Web.UI.WebControls.HyperLink)
			{
				return ((System.Web.UI.WebControls.HyperLink) control).Text;
			}
			if (control is CheckBox)
			{
				return ((CheckBox) control).Text;
			}
			return null;
		}

		/// <summary>
		/// Gets the text from a control (within the specified root control).
		/// </summary>
		/// <param name="rootControl">the root control</param>
		/// <param name="controlID">the control ID whose text is to be retrieved</param>
		/// <returns>the text from the control if the control is supported; otherwise, <c>null</c></returns>
		/// <exception cref="ArgumentNullException">if <paramref name="rootControl"/> or <paramref name="controlID"/> is <c>null</c> or empty</exception>
		/// <seealso cref="WebUtils.GetControlText(Control, string)"/>
		/// <seealso cref="WebUtils.SetControlText(Control, string)"/>
		/// <seealso cref="WebUtils.SetControlText(Control, string, string)"/>
		/// <seealso cref="HttpUtility.HtmlEncode"/>
		internal static string GetControlText(Control rootControl, string controlID)
		{
			if (rootControl == null) throw new ArgumentNullException("rootControl");
			if (controlID == null || controlID.Length <= 0) throw new ArgumentNullException("controlID");

			Control control = rootControl.FindControl(controlID);
			// A missing control is reported as null, the same as an unsupported type. Callers
			// cannot tell the two cases apart.
			if (control == null) return null;

			return GetControlText(control);
		}

		/// <summary>
		/// Set the text of a control. The supported controls are:
		/// <seealso cref="Literal"/>,
		/// <seealso cref="LiteralControl"/>,
		/// <seealso cref="Label"/>,
		/// <seealso cref="TextBox"/>,
		/// <seealso cref="Button"/>,
		/// <seealso cref="LinkButton"/>,
		/// <seealso cref="ImageButton"/>,
		/// <seealso cref="HyperLink"/>,
		/// <seealso cref="CheckBox"/>
		/// </summary>
		/// <param name="control">the control to set the text for</param>
		/// <param name="text">the label text</param>
		/// <returns><c>true</c> if control text was set successfully; otherwise <c>false</c></returns>
		/// <exception cref="ArgumentNullException">if <paramref name="control"/> is <c>null</c></exception>
		/// <seealso cref="WebUtils.GetControlText(Control)"/>
		/// <seealso cref="WebUtils.GetControlText(Control, string)"/>
		/// <seealso cref="WebUtils.SetControlText(Control, string, string)"/>
		/// <seealso cref="HttpUtility.HtmlEncode"/>
		internal static bool SetControlText(Control control, string text)
		{
			if (control == null) throw new ArgumentNullException("control");

			// The text is HTML-encoded once, here, for controls that render it as markup. Text
			// boxes and buttons encode their attribute text themselves, so they get the raw text.
			// Callers must pass raw text, not markup. For example, "a<b" is stored as "a&lt;b".
			string rawText = text;
			text = HttpUtility.HtmlEncode(text);

			if (control is System.Web.UI.WebControls.Literal)
			{
				((System.Web.UI.WebControls.Literal) control).Text = text;
				return true;
			}
			if (control is LiteralControl)
			{
				((LiteralControl) control).Text = text;
				return true;
			}
			if (control is System.Web.UI.WebControls.Label)
			{
				((System.Web.UI.WebControls.Label) control).Text = text;
				return true;
			}
			if (control is TextBox)
			{
				((TextBox) control).Text = rawText;
				return true;
			}
			if (control is System.Web.UI.WebControls.Button)
			{
				((System.Web.UI.WebControls.Button) control).Text = rawText;
				return true;
			}
			if (control is LinkButton)
			{
				((LinkButton) control).Text = text;
				return true;
			}
			if (control is System.Web.UI.WebControls.ImageButton)
			{
				((System.Web.UI.WebControls.ImageButton) control).AlternateText = rawText;
				return true;
			}
			if (control is System.Web.UI.WebControls.HyperLink)
			{
				((System.Web.UI.WebControls.HyperLink) control).Text = text;
				return true;
			}
			if (control is CheckBox)
			{
				((CheckBox) control).Text = text;
				return true;
			}
			// False means the control type is not one of those listed. Nothing has been changed in
			// that case.
			return false;
		}

		/// <summary>
		/// Set the text of a control (within the specified root control).
		/// </summary>
		/// <param name="rootControl">the root control</param>
		/// <param name="controlID">the control ID whose text is to be set</param>
		/// <param name="text">the label text</param>
		/// <returns><c>true</c> if control text was set successfully; otherwise <c>false</c></returns>
		/// <exception cref="ArgumentNullException">if <paramref name="rootControl"/> or <paramref name="controlID"/> is <c>null</c> or empty</exception>
		/// <seealso cref="WebUtils.GetControlText(Control)"/>
		/// <seealso cref="WebUtils.GetControlText(Control, string)"/>
		/// <seealso cref="WebUtils.SetControlText(Control, string)"/>
		/// <seealso cref="HttpUtility.HtmlEncode"/>
		internal static bool SetControlText(Control rootControl, string controlID, string text)
		{
			if (rootControl == null) throw new ArgumentNullException("rootControl");
			if (controlID == null || controlID.Length <= 0) throw new ArgumentNullException("controlID");

			Control control = rootControl.FindControl(controlID);
			// A control ID that is not found returns false without throwing. Only the argument
			// checks above throw.
			if (control == null) return false;

			return SetControlText(control, text);
		}

		#endregion Controls

		// =========================================================================================
		// DHTML event handling.

		#region Client-side DHTML event handling stuff

		/// <summary>
		/// Map text box <c>Enter</c> keypresses to click events for a button (editing version).
		/// </summary>
		/// <param name="textBox">the text box</param>
		/// <param name="button">the button</param>
		/// <remarks>
		/// This sets the following tags for the text box:
		/// <c>
		/// onkeydown=<format tag with 0=<see cref="ASCII_ENTER"/>, 1=<paramref name="button"/>.clientClick>
		/// </c>
		/// </remarks>
		internal static void BindTextBoxEnterKeyToButton(TextBox textBox, IButton button)
		{
			// {0} becomes 13 and {1} becomes the button's client ID. The doubled braces in the
			// format are literal braces. On Enter, the handler clicks the button and returns
			// false, so the key press goes no further. Any other key returns true and is handled
			// normally.
			string attrVal = string.Format(JAVASCRIPT_KEY_CLICK_MAP_FORMAT, ASCII_ENTER, button.ClientID);
			textBox.Attributes.Add(WebUtils.ATTR_ON_KEY_DOWN, attrVal);
		}

		#endregion Client-side DHTML event handling stuff

		// =========================================================================================
		// Controls.

        #region List controls

        /// <summary>
        /// Build a typical (vertically-aligned) cell label.
        /// </summary>
        /// <param name="text">the text</param>
        /// <returns>the built label</returns>
        internal static Label BuildTableCellLabel(string text)
        {
            Label label = new Label();
            // Non-empty text is encoded. Null or empty text falls to the branch below, which uses
            // a non-breaking space instead.
            if (text != null && text.Length > 0) label.Text = HttpUtility.HtmlEncode(text);
            else
            {
                label.Text = STR_HTML_SPACE;
                // This is to maintain the actual physical space taken up by a label, so that a table's
                // spacing won't collapse when the text is an empty string.
                SetVisibility(label.Style, Visibility.Hidden);
            }
            return label;
        }

        /// <summary>
        /// Bind a list control to a data source.
        /// </summary>
        /// <param name="listControl">the list control</param>
        /// <param name="dataSource">the data source</param>
        /// <param name="textField">the text field; ignored if <c>null</c> or empty</param>
        /// <param name="valueField">the value field; ignored if <c>null</c> or empty</param>
        internal static void BindListControl(ListControl listControl, object dataSource, string textField, string valueField)
        {
            // The existing items are cleared first, so each bind replaces the list instead of
            // appending to it.
            listControl.Items.Clear();
            listControl.DataSource = dataSource;
            // A null or empty field name leaves the control's current DataTextField or
            // DataValueField unchanged. It does not reset them.
            if (textField != null && textField.Length > 0) listControl.DataTextField = textField;
            if (valueField != null && valueField.Length > 0) listControl.DataValueField = valueField;
            listControl.DataBind();
            // The source is detached after DataBind. The built items remain, but the source is not
            // held by the control afterwards, and a later DataBind has nothing to bind.
            listControl.DataSource = null;
        }

        /// <summary>
        /// Bind a list control to a data source.
        /// </summary>
        /// <param name="listControl">the list control</param>
        /// <param name="dataSource">the data source</param>
        internal static void BindListControl(ListControl listControl, object dataSource)
        {
            BindListControl(listControl, dataSource, null, null);
        }

        /// <summary>
        /// Bind a list control to a dictionary.
        /// </summary>
        /// <param name="listControl">the list control</param>
        /// <param name="dictionary">the dictionary</param>
        /// <param name="sortByValue">order the items by value rather than key</param>
        /// <param name="selectFirst"><c>true</c> to select the first item, <c>false</c> for no
        /// select operation</param>
        internal static void BindListControl(ListControl listControl, IDictionary dictionary, bool sortByValue, bool selectFirst)
        {
            // The dictionary's DictionaryEntry items are copied into a list so they can be sorted.
            // Without sorting, the order is whatever the dictionary enumerates.
            ArrayList arrList = new ArrayList(dictionary);
            if (sortByValue) arrList.Sort(DictionaryEntryValueComparer.Default);
            // Each entry's Value becomes the displayed text and its Key becomes the item value.
            // The reverse lookups in SelectListControlItem and ExtractListControlItems rely on
            // this.
            BindListControl(listControl, arrList, "Value", "Key");

            // The Count check keeps an empty dictionary from setting SelectedIndex 0 on a list
            // that has no items.
            if (selectFirst && listControl.Items.Count > 0) listControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Bind a list control to a dictionary.
        /// </summary>
        /// <param name="listControl">the list control</param>
        /// <param name="dictionary">the dictionary</param>
        internal static void BindListControl(ListControl listControl, IDictionary dictionary)
        {
            BindListControl(listControl, dictionary, false, false);
        }

        /// <summary>
        /// Select a matching item in a list control. First an attempt is made to match the value field, then if that fails,
        /// the method attempts a match on the text field.
        /// </summary>
        /// <param name="listControl">the list control</param>
        /// <param name="itemKey">the item key</param>
        /// <returns><c>true</c> if a match was made and selected, <c>false</c> otherwise</returns>
        /// <exception cref="ArgumentNullException">if <paramref name="listControl"/> is <c>null</c></exception>
        internal static bool SelectListControlItem(ListControl listControl, string itemKey)
        {
            if (listControl == null) throw new ArgumentNullException("listControl");

            // A value match always takes precedence. A text match is tried only when no item has
            // that value, so a key equal to one item's value and another item's text selects the
            // first of these.
            ListItem item = listControl.Items.FindByValue(itemKey);
            if (item == null) item = listControl.Items.FindByText(itemKey);
            if (item == null) return false;

            listControl.SelectedIndex = listControl.Items.IndexOf(item);

            return true;
        }

        /// <summary>
        /// Select a matching item in a list control (within the specified root control).
        /// </summary>
        /// <param name="rootControl">the root control</param>
        /// <param name="listControlID">the list control ID</param>
        /// <param name="itemKey">the item key</param>
        /// <returns><c>true</c> if a match was found and selected, <c>false</c> otherwise</returns>
        /// <exception cref="ArgumentNullException">if <paramref name="rootControl"/> or <paramref name="listControlID"/> is <c>null</c> or empty</exception>
        internal static bool SelectListControlItem(Control rootControl, string listControlID, string itemKey)
        {
            if (rootControl == null) throw new ArgumentNullException("rootControl");
            if (listControlID == null || listControlID.Length <= 0) throw new ArgumentNullException("listControlID");

            // A control that is found but is not a ListControl is treated the same as a missing
            // one, and the method returns false.
            ListControl listControl = rootControl.FindControl(listControlID) as ListControl;
            if (listControl == null) return false;

            return SelectListControlItem(listControl, itemKey);
        }

        /// <summary>
        /// Extract the items from a list control and add them to an <B>unsorted</B> dictionary.
        /// </summary>
        /// <param name="listControl">the list control</param>
        /// <param name="dictionary">the unsorted dictionary</param>
        /// <exception cref="ArgumentNullException">if the specified list control or dictionary is <c>null</c></exception>
        internal static void ExtractListControlItems(ListControl listControl, IDictionary dictionary)
        {
            if (listControl == null) throw new ArgumentNullException("listControl");
            if (dictionary == null) throw new ArgumentNullException("dictionary");

            foreach (ListItem item in listControl.Items)
            {
                // Values become keys. A list with two items of the same value makes Add throw on
                // any dictionary that rejects duplicate keys, such as Hashtable.
                dictionary.Add(item.Value, item.Text);
            }
        }

        internal static void ExtractSelectedListControlItems(ListControl listControl, IDictionary dictionary)
        {
            if (listControl == null) throw new ArgumentNullException("listControl");
            if (dictionary == null) throw new ArgumentNullException("dictionary");

            foreach (ListItem item in listControl.Items)
            {
                // Only selected items are copied. With a multi-select list, every selected item is
                // included, under the same duplicate-key rule as ExtractListControlItems.
                if (!item.Selected)
                    continue;
                dictionary.Add(item.Value, item.Text);
            }
        }

        /// <summary>
        /// Determine whether the specified list-item is a data-item type (if an item type is not a data item,
        /// then it is a header, footer, separator or pager type).
        /// </summary>
        /// <param name="listItem">the list item type</param>
        /// <returns><c>true</c> if <paramref name="listItem"/> is an item, alternating item, edit item or selected item; otherwise, <c>false</c></returns>
        internal static bool IsIndexable(ListItemType listItem)
        {
            // Header, Footer, Separator and Pager return false. This is the set of item types that
            // hold data rows.
            return listItem == ListItemType.Item
                || listItem == ListItemType.AlternatingItem
                || listItem == ListItemType.EditItem
                || listItem == ListItemType.SelectedItem;
        }

        #endregion List controls

		// =========================================================================================
		// Buttons.

		#region Buttons

		/// <summary>
		/// Create a button.
		/// </summary>
		/// <param name="buttonType">the button type</param>
		/// <returns>the button</returns>
		internal static IButton CreateButton(ButtonType buttonType)
		{
			switch (buttonType)
			{
				case ButtonType.LinkButton:
					return new BaseLinkButton();
				case ButtonType.ImageButton:
					return new BaseImageButton();
				case ButtonType.Button:
				// Any unrecognised button type falls through to a push button rather than failing.
				default:
					return new BaseButton();
			}
		}

		/// <summary>
		/// Create a button.
		/// </summary>
		/// <param name="buttonType">the button type</param>
		/// <param name="text">the text; will be ignored if <c>null</c> or empty</param>
		/// <returns>the button</returns>
		internal static IButton CreateButton(ButtonType buttonType, string text)
		{
			IButton button = CreateButton(buttonType);

			if (text != null)
			{
				// The text is trimmed before the empty test, so whitespace-only text leaves the
				// button's default text in place.
				text = text.Trim();
				if (text.Length > 0) button.Text = text;
			}

			return button;
		}

		/// <summary>
		/// Create a button.
		/// </summary>
		/// <param name="buttonType">the button type</param>
		/// <param name="text">the text; will be ignored if <c>null</c> or empty</param>
		/// <param name="imageUrl">the image URL; will be ignored if <c>null</c> or empty</param>
		/// <returns>the button</returns>
		internal static IButton CreateButton(ButtonType buttonType, string text, string imageUrl)
		{
	        IButton button = CreateButton(buttonType, text);
	        // The cast is valid only because IMAGE_BUTTON always creates a BaseImageButton in
	        // CreateButton(ButtonType). An image URL given for any other type is ignored.
	        if (buttonType == ButtonType.ImageButton && imageUrl != null && imageUrl.Length > 0)
	        {
				ImageButton imageButton = (ImageButton) button;
				imageButton.ImageUrl = imageUrl;
	        }
			return button;
		}

		/// <summary>
		/// Create a button.
		/// </summary>
		/// <param name="buttonType">the button type</param>
		/// <param name="text">the text; will be ignored if <c>null</c> or empty</param>
		/// <param name="imageUrl">the image URL; will be ignored if <c>null</c> or empty</param>
		/// <param name="id">the control ID; will be ignored if <c>null</c> or empty</param>
		/// <returns>the button</returns>
		internal static IButton CreateButton(ButtonType buttonType, string text, string imageUrl, string id)
		{
	        IButton button = CreateButton(buttonType, text);
	        if (buttonType == ButtonType.ImageButton && imageUrl != null && imageUrl.Length > 0)
	        {
				ImageButton imageButton = (ImageButton) button;
				imageButton.ImageUrl = imageUrl;
	        }
			// An empty ID is skipped, so the framework assigns its own ID when the control is
			// added.
			if (id != null && id.Length > 0) button.ID = id;
			return button;
		}

		/// <summary>
		/// Create a button.
		/// </summary>
		/// <param name="buttonProps">the button properties</param>
		/// <param name="id">the control ID; will be ignored if <c>null</c> or empty</param>
		/// <returns>the button</returns>
		/// <exception cref="ArgumentNullException">if <paramref name="buttonProps"/> is <c>null</c></exception>
		internal static IButton CreateButton(ButtonProps buttonProps, string id)
		{
            if (buttonProps == null) throw new ArgumentNullException("buttonProps");
			// The ID comes from the argument, not from buttonProps.
			return CreateButton(buttonProps.Type, buttonProps.Text, buttonProps.ImageUrl, id);
		}

		/// <summary>
		/// Create a button.
		/// </summary>
		/// <param name="buttonProps">the button properties</param>
		/// <returns>the button</returns>
		internal static IButton CreateButton(ButtonProps buttonProps)
		{
			return CreateButton(buttonProps.Type, buttonProps.Text, buttonProps.ImageUrl, null);
		}

		#endregion Buttons

		// =========================================================================================
		// Button operations.

		#region Button operations

		/// <summary>
		/// Set a button's image.
		/// </summary>
		/// <param name="button">the button</param>
		/// <param name="imageUrl">the image URL</param>
		/// <remarks>
		/// The new image is <B>only</B> set if the default image is empty/null.
		/// </remarks>
		internal static void SetButtonImage(IButton button, string imageUrl)
		{
			// Non-image buttons are left untouched, which makes the cast below valid.
			if (button.ButtonType != ButtonType.ImageButton) return;

			ImageButton imageButton = (ImageButton) button;
			// An image URL that is already set is never replaced. On a button whose image was set
			// at creation, later calls here have no effect.
			if (imageButton.ImageUrl == null || imageButton.ImageUrl.Length <= 0) imageButton.ImageUrl = imageUrl;
		}

		/// <summary>
		/// Set a button's state.
		/// </summary>
		/// <param name="button">the button</param>
		/// <param name="enabled"><c>true</c> to enable the button, <c>false</c> to disable it</param>
		/// <param name="enabledFile">the image file to show when the button is enabled</param>
		/// <param name="disabledFile">the image file to show when the button is disabled</param>
		internal static void SetButtonEnabled(IButton button, bool enabled, string enabledFile, string disabledFile)
		{
			button.Enabled = enabled;
			// A disabled button gets the default cursor so it no longer looks clickable.
			// Re-enabling it does not restore the previous cursor.
			if (!button.Enabled) SetMouseOver(button.Style, MouseOverType.Default);
			// The image is chosen from the enabled state just assigned. Passing null for both
			// files changes no image, because SetButtonImage then writes only into an empty URL.
			SetButtonImage(button, button.Enabled ? enabledFile : disabledFile);
		}

		/// <summary>
		/// Set a button's state.
		/// </summary>
		/// <param name="button">the button</param>
		/// <param name="enabled"><c>true</c> to enable the button, <c>false</c> to disable it</param>
		internal static void SetButtonEnabled(IButton button, bool enabled)
		{
			SetButtonEnabled(button, enabled, null, null);
		}

		#endregion Button operations

		// =========================================================================================
		// Style operations.

		#region Style operations

		/// <summary>
		/// Set the visibility of a style object.
		/// </summary>
		/// <param name="style">the style object (from a <c>WebControl</c>)</param>
		/// <param name="visibility">the designated visibility</param>
		/// <seealso cref="SetMouseOver"/>
		/// <seealso cref="Visibility"/>
		internal static void SetVisibility(CssStyleCollection style, Visibility visibility)
		{
			// Visible sets only visibility and leaves display alone. A control collapsed earlier
			// therefore keeps display:none.
			if (visibility == Visibility.Visible)
			{
				style["visibility"] = "visible";
			}
			else
			{
				style["visibility"] = "hidden";
				// Hidden still takes up layout space. Collapsed also sets display:none, so the
				// element takes up no space.
				if (visibility == Visibility.Collapsed) style["display"] = "none";
			}
		}

		/// <summary>
		/// Set the "mouse-over" state for a style object.
		/// </summary>
		/// <param name="style">the style object (from a <c>WebControl</c>)</param>
		/// <param name="mouseOver">the designated "mouse-over" state</param>
		/// <seealso cref="SetVisibility"/>
		/// <seealso cref="MouseOverType"/>
		internal static void SetMouseOver(CssStyleCollection style, MouseOverType mouseOver)
		{
			string value = null;
			switch (mouseOver)
			{
				case MouseOverType.Default: value = "default"; break;
				case MouseOverType.Hand: value = "hand"; break;
				case MouseOverType.Text: value = "text"; break;
				// Any unlisted MouseOverType maps to "auto".
				default: value = "auto"; break;
			}
			style["cursor"] = value;
		}

		/// <summary>
		/// Clone a style object, but not its size attributes.
		/// </summary>
		/// <param name="style">the original style object</param>
		/// <returns>the cloned style object</returns>
		/// <exception cref="ArgumentNullException">if <paramref name="style"/> is <c>null</c></exception>
		internal static Style CloneStyleNoSize(Style style)
		{
			if (style == null) throw new ArgumentNullException("style");
			Style clonedStyle = new Style();
			// All style values are copied, then the height and width are cleared. The clone can
			// then be applied to a control of a different size without forcing the source's
			// dimensions.
			clonedStyle.CopyFrom(style);
			clonedStyle.Height = Unit.Empty;
			clonedStyle.Width = Unit.Empty;
			return clonedStyle;
		}

		#endregion Style operations

		// =========================================================================================
		// Control properties.

		#region Control properties

		/// <summary>
		/// Merge the dominant properties of a source control to a destination control (does not recurse).
		/// </summary>
		/// <param name="srcControl">the source control</param>
		/// <param name="destControl">the destination control</param>
		/// <exception cref="ArgumentNullException">if <paramref name="srcControl"/> or <paramref name="destControl"/> is <c>null</c></exception>
		/// <seealso cref="CascadeControlProperties(WebControl, ICollection)"/>
		/// <seealso cref="WebUtils.CascadeControlPropertiesRecurse"/>
		internal static void MergeControlProperties(WebControl srcControl, WebControl destControl)
		{
			if (srcControl == null) throw new ArgumentNullException("srcControl");
			if (destControl == null) throw new ArgumentNullException("destControl");

			// merge in non-font stuff
			if (destControl.Enabled) destControl.Enabled = srcControl.Enabled;
			// CssClass is always overwritten, including with an empty source value.
			destControl.CssClass = srcControl.CssClass;
			// A table takes its back colour here. Rows and cells are skipped by the block below
			// and inherit from the table instead.
			if (destControl is Table) destControl.BackColor = srcControl.BackColor;

			// tables will take on their defaults
			// table rows and cells will inherit from their tables
			if (!(destControl is Table) && !(destControl is TableRow) && !(destControl is TableCell))
			{
				destControl.BackColor = srcControl.BackColor;
				destControl.Font.Size = srcControl.Font.Size;
				destControl.Font.Name = srcControl.Font.Name;
				destControl.Font.Names = srcControl.Font.Names;

				// Validators keep their own fore colour, so their message colour is not
				// overridden.
				if (!(destControl is BaseValidator))
				{
					destControl.ForeColor = srcControl.ForeColor;

					// Input and button controls keep their own bold, italic, overline, strikeout
					// and underline settings. Only their colour, size and face are cascaded.
					if (! ((destControl is DropDownList) || (destControl is TextBox) || (destControl is ListBox)
						|| (destControl is LinkButton) || (destControl is ImageButton) || (destControl is Button)))
					{
						// merge in font cascadables except for those that are inherent controls
						// (it will get very confusing to configure the bolding of a dropdownlist's text, textbox's
						//  text, button's text, or listbox's text from here)
						destControl.Font.Bold = srcControl.Font.Bold;
						destControl.Font.Italic = srcControl.Font.Italic;
						destControl.Font.Overline = srcControl.Font.Overline;
						destControl.Font.Strikeout = srcControl.Font.Strikeout;
						destControl.Font.Underline = srcControl.Font.Underline;
					}
				}
			}

			// cell-specific properties
			if (destControl is TableCell)
			{
				TableCell destCell = (TableCell) destControl;
				// Every cell reached is made non-wrapping. An unset vertical alignment becomes
				// Middle, but an explicit alignment is kept.
				destCell.Wrap = false;
				if (destCell.VerticalAlign == VerticalAlign.NotSet) destCell.VerticalAlign = VerticalAlign.Middle;
			}
		}

        /// <summary>
        /// Cascade visual properties from a starting point.
        /// </summary>
        /// <param name="topControl">the base control from where the properties are to be inherited</param>
        /// <param name="controls">the controls to cascade</param>
        /// <exception cref="ArgumentNullException">if <paramref name="topControl"/> or <paramref name="controls"/> is <c>null</c></exception>
        /// <seealso cref="MergeControlProperties"/>
        internal static void CascadeControlProperties(WebControl topControl, ICollection controls)
        {
            if (topControl == null) throw new ArgumentNullException("topControl");
            if (controls == null) throw new ArgumentNullException("controls");

            // tables get their border volorsbordercolor
            foreach (Control control in controls)
            {
                // Only direct members of the collection get the border settings. Nested tables are
                // reached by the recursion, which does not copy borders.
                Table table = control as Table;
                if (table == null) continue;
                // Borders are set before the recursive merge. MergeControlProperties never touches
                // border properties, so they survive the merge.
                table.BorderColor = topControl.BorderColor;
                table.BorderStyle = topControl.BorderStyle;
                table.BorderWidth = topControl.BorderWidth;
            }

            // recursively cascade everything
            CascadeControlPropertiesRecurse(topControl, controls);
        }

        /// <summary>
        /// Recursively merge dominant properties from a source control to each destination control.
        /// </summary>
        /// <param name="srcControl">the source control</param>
        /// <param name="destControls">the destination controls</param>
        /// <exception cref="ArgumentNullException">if <paramref name="srcControl"/> or <paramref name="destControls"/> is <c>null</c></exception>
        private static void CascadeControlPropertiesRecurse(WebControl srcControl, ICollection destControls)
        {
            if (srcControl == null) throw new ArgumentNullException("srcControl");
            if (destControls == null) throw new ArgumentNullException("destControls");

            // Non-WebControl children, such as literals, are skipped, and so are their
            // descendants, because the recursion only continues through WebControls.
            foreach (Control control in destControls)
            {
                WebControl webControl = control as WebControl;
                if (webControl == null) continue;

                MergeControlProperties(srcControl, webControl);
                // Every descendant receives the same top-level source, not its own parent. The
                // cascade is flat across the depth of the tree.
                CascadeControlPropertiesRecurse(srcControl, webControl.Controls);
            }
        }

		#endregion Control properties

		// =========================================================================================
		// Miscellaneous.

		#region Miscellaneous

		/// <summary>
		/// Determine whether the web component is in design mode.
		/// </summary>
		/// <param name="page">the web page</param>
		/// <returns><c>true</c> if the component is in design-mode, <c>false</c> otherwise</returns>
		internal static bool IsDesignMode(Page page)
		{
			// A page that is not sited, which is the normal case at run time, is never in design
			// mode.
			if (page == null) return false;
			ISite site = page.Site;
			if (site == null) return false;
			return site.DesignMode;
		}

        /// <summary>
        /// Convert a control to HTML.
        /// </summary>
        /// <param name="control">the control</param>
        /// <returns>the HTML</returns>
        public static string HtmlFromControl(Control control)
        {
            // The control is rendered into memory instead of to the response. This is how the
            // design-time preview gets its HTML as a string.
            StringWriter stringWriter = new StringWriter();
            HtmlTextWriter htmlTextWriter = new HtmlTextWriter(stringWriter);
            control.RenderControl(htmlTextWriter);
            htmlTextWriter.Flush();
            return stringWriter.ToString();
        }

        /// <summary>
        /// Generate an IDE wrapper for displaying HTML in design-mode.
        /// </summary>
        /// <param name="headerHtml">the header HTML</param>
        /// <param name="mainHtml">the main (middle) HTML</param>
        /// <returns>the wrapper HTML</returns>
        public static string GetDesignTimeWrapperHtml(string headerHtml, string mainHtml)
        {
            Table table = new Table();
            table.BorderStyle = BorderStyle.Dashed;

            TableRow tableRow = null;
            TableCell tableCell = null;

            tableRow = new TableRow();
            table.Rows.Add(tableRow);
            tableCell = new TableCell();
            tableRow.Cells.Add(tableCell);
            // The cell's Text is rendered as raw HTML, so the header and main fragments are
            // emitted exactly as given.
            tableCell.Text = headerHtml;

            tableRow = new TableRow();
            table.Rows.Add(tableRow);
            tableCell = new TableCell();
            tableRow.Cells.Add(tableCell);
            tableCell.Text = mainHtml;

            return HtmlFromControl(table);
        }

		/// <summary>
		/// Add a parameter to a query-string.
		/// </summary>
		/// <param name="url">the query-string</param>
		/// <param name="name">the parameter name</param>
		/// <param name="valueStr">the value of the parameter as a string</param>
		/// <returns>the query-string with the parameter added</returns>
		internal static string QueryStringAddParam(string url, string name, string valueStr)
		{
			// find out whether we need the question mark or ampersand delimiter
			int index = url.IndexOf(QUERYSTRING_DELIM);
			// The first parameter gets '?' and later ones get '&'. "page.aspx" with id=5 gives
			// "page.aspx?id=5". "page.aspx?a=1" gives "page.aspx?a=1&id=5".
			char delim = (index < 0) ? QUERYSTRING_DELIM : QUERYSTRING_PARAM_DELIM;

			// form the new URL
			StringBuilder urlBuilder = new StringBuilder(url);
			urlBuilder.Append(delim); urlBuilder.Append(name);
			urlBuilder.Append(QUERYSTRING_PARAM_ASSIGN); urlBuilder.Append(valueStr);
			return urlBuilder.ToString();
		}

        /// <summary>
        /// HTML-encode a string. Unlike <see cref="HttpUtility.HtmlEncode"/>, this method will preserve/duplicate
        /// spaces (into <see cref="STR_HTML_SPACE"/>).
        /// </summary>
        /// <param name="str">the string to encode; if <c>null</c> or empty, the same value will be returned</param>
        /// <returns>the encoded string</returns>
        internal static string HtmlEncode(string str)
        {
            // Null and empty input are returned unchanged. Null input does not become an empty
            // string.
            if (str == null || str.Length <= 0) return str;
            StringBuilder builder = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                // Each space becomes its own &nbsp;, so runs of spaces survive in the browser. "a
                // b" becomes "a&nbsp;&nbsp;b".
                if (ch == ' ') builder.Append(STR_HTML_SPACE);
                else
                {
                    // The run of non-space characters up to the next space, or to the end of the
                    // string, is encoded in one call.
                    int n = str.IndexOf(' ', i);
                    if (n < 0) n = str.Length;
                    string sub = str.Substring(i, n - i);
                    builder.Append(HttpUtility.HtmlEncode(sub));
                    // The index is set to the last character of the run. The loop's increment then
                    // lands on the following space, or ends the loop.
                    i = n - 1;
                }
            }
            return builder.ToString();
        }

		/// <summary>
		/// Get a cookie value.
		/// </summary>
		/// <param name="request">the Web request</param>
		/// <param name="response">the Web response</param>
		/// <param name="name">the cookie name</param>
		/// <returns>the value of the cookie identified by name if it exists; otherwise, <c>null</c></returns>
		internal static string GetCookie(HttpRequest request, HttpResponse response, string name)
		{
			HttpCookie cookie = request.Cookies[name];
			// The request is checked first. A cookie with an empty value counts as absent in both
			// collections.
			if (cookie != null && cookie.Value != null && cookie.Value.Length > 0) return cookie.Value;

			// just querying the response doesn't seem to be enough, so this is why this exists
			cookie = response.Cookies[name];
			// The response is checked for a cookie set earlier in the same request. Such a cookie
			// is not yet in the request collection.
			if (cookie != null && cookie.Value != null && cookie.Value.Length > 0) return cookie.Value;

			return null;
		}

		/// <summary>
		/// Sets the expiration date and time for a cookie.
		/// </summary>
		/// <param name="cookie">the cookie</param>
		/// <param name="expiry">the time (in days) from the present that the cookie will expire</param>
		internal static void SetCookieExpiry(HttpCookie cookie, int expiry)
		{
			// Zero or a negative expiry leaves Expires unset, so the cookie lasts only for the
			// browser session.
			if (cookie == null || expiry <= 0) return;
			// The expiry is measured from local server time. An expiry of 7 means seven days from
			// now.
			cookie.Expires = DateTime.Now.AddDays(expiry);
		}

		/// <summary>
		/// Update or create a temporary cookie, if it doesn't exist.
		/// </summary>
		/// <param name="request">the Web request</param>
		/// <param name="response">the Web response</param>
		/// <param name="name">the cookie name</param>
		/// <param name="value">the cookie value</param>
		/// <param name="expiry">the time (in days) from the present that the cookie will expire; &lt; 0 for temporary cookie</param>
		internal static void SetCookie(HttpRequest request, HttpResponse response, string name, string value, int expiry)
		{
			HttpCookie cookie = response.Cookies[name];
			if (cookie != null)
			{
				cookie.Value = value;
				SetCookieExpiry(cookie, expiry);
				// The request copy is dropped, so GetCookie, which reads the request first, cannot
				// return the old value ahead of the updated response cookie.
				request.Cookies.Remove(name);
			}
			else
			{
				cookie = new HttpCookie(name, value);
				SetCookieExpiry(cookie, expiry);
				// A new cookie is added only to the response. GetCookie still finds it through the
				// response fallback within the same request.
				response.Cookies.Add(cookie);
			}
		}

		/// <summary>
		/// Update or create a temporary cookie, if it doesn't exist.
		/// </summary>
		/// <param name="request">the Web request</param>
		/// <param name="response">the Web response</param>
		/// <param name="name">the cookie name</param>
		/// <param name="value">the cookie value</param>
		internal static void SetCookie(HttpRequest request, HttpResponse response, string name, string value)
		{
			// -1 selects a session cookie with no expiry date.
			SetCookie(request, response, name, value, -1);
		}

		#endregion Miscellaneous

		// =========================================================================================
		// Page route utilities.

        #region Page route utilities

		/// <summary>
		/// Get a value from the Request Querystring collection.
		/// </summary>
		/// <param name="key">the parameter name</param>
		/// <returns>the value</returns>
		internal string GetQueryString(string key)
		{
			return Page.Request.QueryString[key];
		}

		/// <summary>
		/// Get a value from the Request Form collection.
		/// </summary>
		/// <param name="key">the parameter name</param>
		/// <returns>the value</returns>
		internal string GetForm(string key)
		{
			return Page.Request.Form[key];
		}

		/// <summary>
		/// Get a value from the Request ServerVariables collection.
		/// </summary>
		/// <param name="key">the parameter name</param>
		/// <returns>the value</returns>
		internal string GetServerVariables(string key)
		{
			return Page.Request.ServerVariables[key];
		}

		/// <summary>
		/// Get a value from the Session collection.
		/// </summary>
		/// <param name="key">the parameter name</param>
		/// <returns>the value</returns>
		internal object GetSession(string key)
		{
			// A missing key returns null rather than throwing.
			return Page.Session.Contents[key];
		}

		/// <summary>
		/// Add a value to the Session collection.
		/// </summary>
		/// <param name="key">the parameter name</param>
		/// <param name="obj">the object value</param>
		internal void SetSession(string key, object obj)
		{
			// The Session collection's Add overwrites an existing value under the same key.
			Page.Session.Add(key, obj);
		}

		/// <summary>
		/// Remove a value from the Session collection.
		/// </summary>
		/// <param name="key">the parameter name</param>
		internal void RemoveSession(string key)
		{
			Page.Session.Remove(key);
		}

		#endregion Page route utilities

        // =========================================================================================
        // Tracing Utilities.

        internal static readonly TraceSwitch _traceSwitch = new TraceSwitch(typeof(WebUtils).FullName, "traces Fabrikam WebUtils");
        /// <summary>
        /// The category is the switch's display name wrapped in parentheses.
        /// </summary>
        internal static readonly string _traceCategory = string.Format("({0})", _traceSwitch.DisplayName);

        /// <summary>Traces entry into the calling method under the caller's category.</summary>
        internal static void WriteTraceMethodEnter(string category)
        {
            Trace.WriteLine(new StackFrame(1).GetMethod().Name + "() >", category);
        }

        /// <summary>Traces exit from the calling method under the caller's category.</summary>
        internal static void WriteTraceMethodExit(string category)
        {
            Trace.WriteLine(new StackFrame(1).GetMethod().Name + "() <", category);
        }
    }
}
