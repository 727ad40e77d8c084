using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Utilities for CE Web.
	/// </summary>
	/// <exclude/>
	internal sealed class WebUtils
	{		
		#region Static Fields
		/// <summary>
		/// The switch name is this class's full type name, so tracing for WebUtils is configured
		/// under that name.
		/// </summary>
		internal static readonly System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch(typeof(WebUtils).FullName, "traces WeltaRen WebUtils");
		/// <summary>
		/// The trace category is the switch's display name in parentheses. It is computed after the
		/// switch because static initializers run in textual order.
		/// </summary>
		internal static readonly string _traceCategory = String.Format("({0})", _traceSwitch.DisplayName);
		#endregion

		#region Static Constants
		internal const char COMMAND_ARGS_DELIM = '|';
		private const char QUERYSTRING_DELIM = '?';
		private const char QUERYSTRING_PARAM_DELIM = '&';		
		private const char QUERYSTRING_PARAM_ASSIGN = '=';
		#endregion

		#region Fields
		public const string DEFAULT_MARGIN = "2px";

		public const string STR_HTML_SPACE = "&nbsp;";
		private readonly string _id = null;
		private readonly Page _page = null;
		#endregion

		#region Properties
		public string ID
		{
			get { return _id; }
		}

		private Page Page
		{
			get { return _page; }
		}

		/// <summary>
		/// Page.Response.Expires is in minutes, and it applies to the response of the page passed
		/// to the constructor.
		/// </summary>
		internal int PageExpiry
		{
			get { return Page.Response.Expires; }
			set { Page.Response.Expires = value; }
		}

		/// <summary>
		/// Returns true if currently designing a WebControl; false if not.
		/// </summary>
		public bool DesignMode
		{
			get { return IsDesignMode(Page); }
		}
		#endregion
		
		#region Private Constructors
		private WebUtils()
		{
		}
		#endregion

		#region Public Constructors
		/// <summary>
		/// Our constructor, which just associates this utils object with its owner object ID, and its owner web Page.
		/// </summary>
		public WebUtils(string id, Page page): this()
		{
			// Ensure required field set
			if (id == null || id.Length <= 0)
			{
				// An empty id is also reported as ArgumentNullException, so callers cannot tell
				// empty from null by exception type.
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "id: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("id");
			}
			if (page == null)
			{
				throw new ArgumentNullException("page");
			}

			// Assign properties
			_id = id;
			_page = page;
		}
		#endregion

		#region Static Methods
		internal static string stringFromCommandArgs(IList commandArgs)
		{
			// The elements are joined with '|'. commandArgsFromString splits with the same
			// delimiter and flags, so the two round-trip.
			return StringUtils.stringFromElements(commandArgs, COMMAND_ARGS_DELIM, false, true, null);
		}

		internal static IList commandArgsFromString(string commandArgsStr)
		{
			return StringUtils.elementsFromString(commandArgsStr, COMMAND_ARGS_DELIM, false, true, null);
		}
		
		internal static string buildCommandArgsString(InfoObject item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			IList commandArgs = new ArrayList(2);
			// The order is fixed: element 0 is the item ID and element 1 is the item type.
			// Whatever parses the string depends on this order.
			commandArgs.Add(item.ID.ToString());
			commandArgs.Add(InternalUtils.itemTypeFromItem(item));
			return WebUtils.stringFromCommandArgs(commandArgs);
		}

		/// <summary>
		/// Gets the WebControl 'Text' property for the specified control object.
		/// E.g. If the control is a Label, the Label's Text property value is returned.
		/// Supports following controls: Label, TextBox, Button, LinkButton, ImageButton, HyperLink, CheckBox.
		/// </summary>
		internal static string getControlText(Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}

			// Literal and LiteralControl are checked first. RadioButton derives from CheckBox, so
			// it falls to the last branch.
			if (control is Literal)
			{
				return ((Literal) control).Text;
			}
			else if (control is LiteralControl)
			{
				return ((LiteralControl) control).Text;
			}
			else if (control is Label)
			{
				return ((Label) control).Text;
			}
			else if (control is TextBox)
			{
				return ((TextBox) control).Text;
			}
			else if (control is Button)
			{
				return ((Button) control).Text;
			}
			else if (control is LinkButton)
			{
				return ((LinkButton) control).Text;
			}
			else if (control is ImageButton)
			{
				// ImageButton has no Text property, so its AlternateText stands in as the
				// control's text.
				return ((ImageButton) control).AlternateText;
			}
			else if (control is HyperLink)
			{
				return ((HyperLink) control).Text;
			}
			else if (control is CheckBox)
			{
				return ((CheckBox) control).Text;
			}
			// Unsupported control types return null, unlike a supported control whose text is
			// empty.
			return null;
		}
		
		/// <summary>
		/// Gets the 'Text' WebControl property for the control with the specified identifier within the specified root parent control,
		/// Supports following controls: Label, TextBox, Button, LinkButton, ImageButton, HyperLink, CheckBox.
		/// </summary>
		internal static string getControlText(Control rootControl, string controlID)
		{
			if (rootControl == null)
			{
				throw new ArgumentNullException("rootControl");
			}
			if (controlID == null || controlID.Length <= 0)
			{
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "controlID: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("controlID");
			}

			Control control = rootControl.FindControl(controlID);
			System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError && control == null, String.Format("getControlText: Cannot find control ID '{0}' within root '{1}'.", controlID, rootControl.ID), _traceCategory);
			// A missing control gives the same null as an unsupported type. The two cases differ
			// only in the trace output.
			if (control == null)
				return null;

			return getControlText(control);
		}

		/// <summary>
		/// Sets the WebControl 'Text' property for the specified control object.
		/// E.g. If the control is a Label, the Label's Text property value is set to the specified value.
		/// Supports following controls: Label, TextBox, Button, LinkButton, ImageButton, HyperLink, CheckBox.
		/// </summary>
		/// <returns>true if the text property was set; false otherwise.</returns>
		internal static bool setControlText(Control control, string text)
		{
			if (control == null)
			{
				throw new ArgumentNullException("control");
			}

			if (control is Literal)
			{
				((Literal) control).Text = text;
				return true;
			}
			else if (control is LiteralControl)
			{
				((LiteralControl) control).Text = text;
				return true;
			}
			else if (control is Label)
			{
				((Label) control).Text = text;
				return true;
			}
			else if (control is TextBox)
			{
				((TextBox) control).Text = text;
				return true;
			}
			else if (control is Button)
			{
				((Button) control).Text = text;
				return true;
			}
			else if (control is LinkButton)
			{
				((LinkButton) control).Text = text;
				return true;
			}
			else if (control is ImageButton)
			{
				((ImageButton) control).AlternateText = text;
				return true;
			}
			else if (control is HyperLink)
			{
				((HyperLink) control).Text = text;
				return true;
			}
			else if (control is CheckBox)
			{
				((CheckBox) control).Text = text;
				return true;
			}
			// false means the control type is unsupported and nothing was changed.
			return false;
		}

		/// <summary>
		/// Sets the WebControl 'Text' property for the control with the specified identifier within the specified root parent control,
		/// Supports following controls: Label, TextBox, Button, LinkButton, ImageButton, HyperLink, CheckBox.
		/// </summary>
		/// <returns>true if the text property was set; false otherwise.</returns>
		internal static bool setControlText(Control rootControl, string controlID, string text)
		{
			if (rootControl == null)
			{
				throw new ArgumentNullException("rootControl");
			}
			if (controlID == null || controlID.Length <= 0)
			{
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "controlID: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("controlID");
			}

			Control control = rootControl.FindControl(controlID);
			System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError && control == null, String.Format("setControlText: Cannot find control ID '{0}' within root '{1}'.", controlID, rootControl.ID), _traceCategory);
			if (control == null)
				return false;

			return setControlText(control, text);
		}

		/// <summary>
		/// Sets the ListControl SelectedIndex property to the item within the ListControl item collection 
		/// whose value or text matches the specified key.
		/// </summary>
		internal static bool selectListControlItem(ListControl list, string itemKey)
		{
			if (list == null)
			{
				throw new ArgumentNullException("list");
			}

			// Update selection
			ListItem listItem = list.Items.FindByValue(itemKey);
			if (listItem == null)
			{
				listItem = list.Items.FindByText(itemKey);
			}
			// When nothing matches, the current selection is left unchanged.
			if (listItem == null)
				return false;

			list.SelectedIndex = list.Items.IndexOf(listItem);
			return true;
		}
				
		/// <summary>
		/// Sets the ListControl SelectedIndex property to the item 
		/// within the ListControl item collection of the specified list ControlID and root parent control,
		/// whose value or text matches the specified key.
		/// </summary>
		internal static bool selectListControlItem(Control rootControl, string listControlID, string itemKey)
		{
			if (rootControl == null)
			{
				throw new ArgumentNullException("rootControl");
			}
			if (listControlID == null || listControlID.Length <= 0)
			{
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "listControlID: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("listControlID");
			}

			// Update selection
			ListControl list = rootControl.FindControl(listControlID) as ListControl;
			System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError && list == null, String.Format("selectListControlItem: Cannot find control ID '{0}' within root '{1}'.", listControlID, rootControl.ID), _traceCategory);
			if (list == null)
				return false;

			return selectListControlItem(list, itemKey);
		}

		/// <summary>
		/// Sets the specified list to use the specified IDictionary as its item data source.
		/// </summary>
		internal static void setListControlDataSource(ListControl list, IDictionary dictionary)
		{
			// Key and Value are the property names of DictionaryEntry, so each entry's key becomes
			// the item value and its value becomes the displayed text. The caller must still call
			// DataBind.
			list.DataSource = dictionary;
			list.DataTextField = "Value";
			list.DataValueField = "Key";
		}
				
		internal static bool isIndexable(ListItemType listItem)
		{
			// Only data-bearing rows count. Header, Footer, Separator and Pager are excluded.
			bool isIndexable = listItem == ListItemType.AlternatingItem || 
				listItem == ListItemType.EditItem ||listItem == ListItemType.Item || 
				listItem == ListItemType.SelectedItem;
			return isIndexable;
		}
					 
		/// <summary>
		/// Returns a new instance of an IButton for the specified button type.  The resulting control may then
		/// be inserted into a control tree by the caller.
		/// </summary>
		internal static IButton createButton(ButtonType buttonType)
		{
			switch (buttonType)
			{
				case ButtonType.LinkButton:
					return new BaseLinkButton();
				case ButtonType.ImageButton:
					return new BaseImageButton();
				case ButtonType.Button:
				// Any unrecognised button type falls back to a plain push button instead of
				// throwing.
				default:
					return new BaseButton();
			}
		}

		/// <summary>
		/// Returns a new instance of an IButton for the specified button type, ID, and text.  The resulting control may then
		/// be inserted into a control tree by the caller.
		/// </summary>
		internal static IButton createButton(ButtonType buttonType, string id, string text)
		{
			// Ensure required field set
			if (id == null || id.Length <= 0)
			{
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "id: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("id");
			}
			if (text == null)
			{
				throw new ArgumentNullException("text");
			}

			IButton button = WebUtils.createButton(buttonType);
			button.ID = id;
			button.Text = text;
			return button;
		}
				
		/// <summary>
		/// Returns a new instance of an IButton for the specified button type, ID, text, and image URL.  The resulting control may then
		/// be inserted into a control tree by the caller.
		/// </summary>
		internal static IButton createButton(ButtonType buttonType, string id, string text, string imageUrl)
		{
			// Ensure required field set
			if (id == null || id.Length <= 0)
			{
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "id: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("id");
			}
			if (text == null)
			{
				throw new ArgumentNullException("text");
			}

			// Create the button
			IButton button = createButton(buttonType, id, text);

			// Set the image url
			if (buttonType == ButtonType.ImageButton)
			{
				// This cast requires the object created for ButtonType.ImageButton to be an
				// ImageButton; otherwise it throws InvalidCastException. For other types imageUrl
				// is ignored.
				ImageButton imageButton = (ImageButton) button;
				imageButton.ImageUrl = imageUrl;
			}

			return button;
		}

		/// <summary>
		/// Returns a new instance of an IButton for the specified button, a button type, or null if the input buttonType does not have sufficient information to create the button,
		/// and initializes the btton with teh input ID
		/// </summary>
		internal static IButton createButton(ButtonProps buttonProps, string id)
		{
			// Ensure required fields set
			if (buttonProps == null)
			{
				throw new ArgumentNullException("buttonProps");
			}
			if (id == null || id.Length <= 0)
			{
				System.Diagnostics.Trace.WriteLineIf(_traceSwitch.TraceError, "id: Cannot be null or empty.", _traceCategory);
				throw new ArgumentNullException("id");
			}

			// The checks above also run in the inner overload. Doing them here reports the failure
			// against this call.
			IButton button = createButton(buttonProps.Type, id, buttonProps.Text, buttonProps.ImageUrl);
			return button;
		}
				
		/// <summary>
		/// Sets enabling state of the input button, this state is valid when the button is drawn.
		/// </summary>
		/// <param name="button"></param>
		/// <param name="enabled">Enabling state</param>
		/// <param name="enabledFile">File to use when button is enable</param>
		/// <param name="disabledFile">File to use when button is disable</param>
		internal static void setButtonEnabled(IButton button, bool enabled, string enabledFile, string disabledFile)
		{
			button.Enabled = enabled;
			// A disabled button gets the default cursor, so it does not show a hand on hover.
			if (!button.Enabled)
			{
				setMouseOver(button.Style, MouseOverType.Default);
			}

			if (button.ButtonType == ButtonType.ImageButton)
			{
				ImageButton imageButton = (ImageButton) button;
				// An image is chosen only when none is set yet. Once ImageUrl holds a value, later
				// calls that change Enabled do not swap the image.
				if (imageButton.ImageUrl == null || imageButton.ImageUrl.Length <= 0)
				{
					imageButton.ImageUrl = AlraLios.Enterprise.WebControls.Utilities.getWebImageURL(imageButton.Enabled ? enabledFile : disabledFile);
				}
			}
		}
				
		/// <summary>
		/// Sets enabling state of the input button, this state is valid when the button is drawn.
		/// This method does not set the ImageUrl, caller will need to set it separately.
		/// </summary>
		/// <param name="button"></param>
		/// <param name="enabled">Enabling state</param>
		internal static void setButtonEnabled(IButton button, bool enabled)
		{
			setButtonEnabled(button, enabled, null, null);
		}
				
		internal static void setVisibility(CssStyleCollection style, Visibility visibility)
		{
			// Every value other than Hidden renders as visible.
			style["visibility"] = (visibility == Visibility.Hidden ? "hidden" : "visible");
		}

		internal static void setMouseOver(CssStyleCollection style, MouseOverType mouseOver)
		{
			string cursorType = null;
			switch (mouseOver)
			{
				case MouseOverType.Default:
					cursorType = "default";
					break;
				case MouseOverType.Hand:
					// "hand" is the Internet Explorer cursor name, not the CSS standard "pointer".
					cursorType = "hand";
					break;
				case MouseOverType.Text:
					cursorType = "text";
					break;
				default:
					cursorType = "auto";
					break;
			}
			style["cursor"] = cursorType;
		}

		/// <summary>
		/// Returns a clone of the input style with its font-size property ignored and cleared.
		/// </summary>
		internal static Style cloneStyleNoSize(Style style)
		{
			if (style == null)
				throw new ArgumentNullException("style");

			Style ourStyle = new Style();
			ourStyle.CopyFrom(style);
			// Height and width are cleared on the copy. All other style settings come from the
			// source, and the source itself is not modified.
			ourStyle.Height = Unit.Empty;
			ourStyle.Width = Unit.Empty;
			return ourStyle;
		}

		/// <summary>
		/// Function will recursively cascade control property values to its child controls
		/// This function does control type handling for FontUnit instances of the enabled,
		/// backColor, forecolor, font name/size properties.
		/// </summary>
		/// <param name="topControl"></param>
		internal static void cascadeControlProperties(WebControl topControl)
		{
			// If the control has only one child and that child is a Table then cascade the border
			// properties of the control container to the table as well.
			if (topControl.Controls.Count == 1 && topControl.Controls[0] is Table)
			{
				Table table = (Table) topControl.Controls[0];
				table.BorderColor = topControl.BorderColor;
				table.BorderStyle = topControl.BorderStyle;
				table.BorderWidth = topControl.BorderWidth;
			}

			// topControl serves as the source for every descendant, so each level receives the top
			// control's values, not its immediate parent's.
			cascadeControlProperties(topControl, topControl);
		}

		private static void cascadeControlProperties(WebControl topControl, WebControl parentControl)
		{
			if (topControl == null)
			{
				throw new ArgumentNullException("control");
			}
			if (parentControl == null)
			{
				throw new ArgumentNullException("parentControl");
			}

			// Set properties to all controls
			foreach (Control control in parentControl.Controls)
			{
				// Children that are not WebControls, such as literals or HTML controls, are
				// skipped, and their subtrees are never visited.
				WebControl webControl = control as WebControl;
				if (webControl != null)
				{					
					mergeControlProperties(topControl, webControl);
					// The children are updated before the recursion, so a child's Enabled value is
					// already merged when its own children are checked.
					cascadeControlProperties(topControl, webControl);
				}
			}
		}
						
		/// <summary>
		/// Merges the specified source WebControl into the specified destination WebControl
		/// </summary>
		internal static void mergeControlProperties(WebControl srcControl, WebControl destControl)
		{
			if (srcControl == null)
			{
				throw new ArgumentNullException("srcControl");
			}
			if (destControl == null)
			{
				throw new ArgumentNullException("destControl");
			}

			// Merge 'Enabled' (only propagate 'Enabled' detail if dest control is enabled)
			if (destControl.Enabled)
			{
				destControl.Enabled = srcControl.Enabled;
			}

			// Merge style/appearance
			destControl.CssClass = srcControl.CssClass;
			// A Table takes only the back colour. TableRow and TableCell keep their own colours
			// and fonts.
			if (destControl is Table)
			{
				destControl.BackColor = srcControl.BackColor;
			}
			
			if (!(destControl is Table) && !(destControl is TableRow) && !(destControl is TableCell))
			{
				destControl.BackColor = srcControl.BackColor;
				destControl.Font.Size = srcControl.Font.Size;
				destControl.Font.Name = srcControl.Font.Name;
				destControl.Font.Names = srcControl.Font.Names;
				// Validators keep their own ForeColor and font styles.
				if (! (destControl is BaseValidator))
				{
					destControl.ForeColor = srcControl.ForeColor;
					
					// Ignore Font Style detail for controls that provide their own Font Styles
					if (! (destControl is DropDownList) && 
						!(destControl is TextBox) && 
						!(destControl is ListBox) &&
						!(destControl is LinkButton) && 
						!(destControl is ImageButton) && 
						!(destControl is Button) )
					{
						// Only Bold, Italic, Overline, Strikeout and Underline are copied here.
						// Size and names were already merged above for every non-table control.
						destControl.Font.Bold = srcControl.Font.Bold;
						destControl.Font.Italic = srcControl.Font.Italic;
						destControl.Font.Overline = srcControl.Font.Overline;
						destControl.Font.Strikeout = srcControl.Font.Strikeout;
						destControl.Font.Underline = srcControl.Font.Underline;
					}
				}
			}
			
			// Peform table cell alignment defaults
			if (destControl is TableCell)
			{
				TableCell cell = (TableCell) destControl;
				// Every cell is forced to no-wrap. Vertical alignment defaults to Middle only when
				// none was set, so an explicit setting survives.
				cell.Wrap = false;
				if (cell.VerticalAlign == VerticalAlign.NotSet)
				{
					cell.VerticalAlign = VerticalAlign.Middle;
				}
			}
		}
				
		/// <summary>
		/// Returns true if the specified page is used as a design tool such as by Visual Studio 2002.NET; else false.
		/// </summary>
		internal static bool IsDesignMode(Page page)
		{
			if (page == null)
			{
				throw new ArgumentNullException("page");
			}

			// if page does not have a site, then we're not in design mode
			if (page.Site == null)
				return false;

			// if page has a site but DesignMode is false, then we're not in design mode;
			// if DesignMode is true then we are
			return page.Site.DesignMode;
		}

		public static string htmlFromControl(Control control) 
		{
			// Output control
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw = new HtmlTextWriter(sw);
			// The control renders directly to a string. It does not need to be in a page's control
			// tree.
			control.RenderControl(tw);
			tw.Flush();
			return sw.ToString();
		}
				
		/// <summary>
		/// Returns an HTML string for all of the specified source data.
		/// </summary>
		public static string getDesignTimeWrapperHtml(string headerHtml, string mainHtml) 
		{
			// Output control
			Table table = new Table();
			table.BorderStyle = BorderStyle.Dashed;

			TableRow row = null;
			TableCell cell = null;
			
			row = new TableRow();
			table.Rows.Add(row);
			cell = new TableCell();
			row.Cells.Add(cell);
			// Cell.Text is emitted without encoding, so both arguments must already be HTML.
			cell.Text = headerHtml;

			row = new TableRow();
			table.Rows.Add(row);
			cell = new TableCell();
			row.Cells.Add(cell);
			cell.Text = mainHtml;
			return htmlFromControl(table);
		}

		/// <summary>
		/// Returns the specified URL with the specified validated parameter added.
		/// </summary>
		internal static string queryStringAddParam(string url, string name, string valueStr)
		{
			// If the URL already has a '?', the parameter is appended with '&'. For example,
			// "a.aspx" gives "a.aspx?id=5" and "a.aspx?x=1" gives "a.aspx?x=1&id=5". The name and
			// value are appended as given, without URL encoding.
			int index = url.IndexOf(QUERYSTRING_DELIM);
			char deli = (index < 0) ? QUERYSTRING_DELIM : QUERYSTRING_PARAM_DELIM;
			StringBuilder sb = new StringBuilder(url);
			sb.Append(deli);
			sb.Append(name);
			sb.Append(QUERYSTRING_PARAM_ASSIGN);
			sb.Append(valueStr);
			return sb.ToString();
		}

		internal static string htmlEncode(string str)
		{
			if (str == null || str.Length <= 0)
				return str;
				
			StringBuilder sb = new StringBuilder(str.Length);
			for (int i = 0; i < str.Length; i++)
			{
				char ch = str[i];
				// Each space becomes &nbsp;, so runs of spaces survive rendering. For example, "a
				// b<c" gives "a&nbsp;&nbsp;b&lt;c".
				if (ch == ' ')
				{
					sb.Append(STR_HTML_SPACE);
				}
				else
				{
					int spaceIndex = str.IndexOf(' ', i);
					if (spaceIndex < 0)
						spaceIndex = str.Length;
					string html = str.Substring(i, spaceIndex - i);
					sb.Append(HttpUtility.HtmlEncode(html));
					// This jumps to just before the next space, or to the end of the string; the
					// loop increment then lands on that space.
					i = spaceIndex - 1;
				}
			}
			return sb.ToString();
		}

		internal static string getCookie(HttpRequest request, string name)
		{
			HttpCookie cookie = request.Cookies[name];
			if (cookie == null)
				return null;
			return cookie.Value;
		}

		internal static void setCookie(HttpRequest request, HttpResponse response, string name, string value, int expiry)
		{
			// An incoming request cookie is reused, so its path and domain carry over to the
			// response.
			HttpCookie cookie = request.Cookies[name];
			if (cookie != null)
			{
				cookie.Value = value;
				// expiry is in days. A value of zero or less leaves Expires untouched, which for a
				// new cookie means it lasts only for the browser session.
				if (expiry > 0)
				{
					cookie.Expires = System.DateTime.Now.AddDays(expiry);
				}
				response.Cookies.Set(cookie);
				if (value == null)
				{
					// The cookie is dropped from the request collection, so later reads in this
					// request through getCookie return null.
					request.Cookies.Remove(name);
				}
			}
			else if (value != null)
			{
				cookie = new HttpCookie(name, value);
				if (expiry > 0)
				{
					cookie.Expires = System.DateTime.Now.AddDays(expiry);
				}
				response.Cookies.Add(cookie);
			}
		}

		internal static void setCookie(HttpRequest request, HttpResponse response, string name, string value)
		{
			// An expiry of -1 means no expiry date is set.
			setCookie(request, response, name, value, -1);
		}
		#endregion

		#region Instance Methods
		internal string getQueryString(string key)
		{
			return Page.Request.QueryString[key];
		}

		internal string getForm(string key)
		{
			return Page.Request.Form[key];
		}

		internal string getServerVariables(string key)
		{
			return Page.Request.ServerVariables[key];
		}

		internal object getSession(string key)
		{
			return Page.Session.Contents[key];
		}

		internal void setSession(string key, object obj)
		{
			// HttpSessionState.Add replaces any existing value stored under the same key.
			Page.Session.Add(key, obj);
		}

		internal void removeSession(string key)
		{
			Page.Session.Remove(key);
		}
		#endregion
	}
}
