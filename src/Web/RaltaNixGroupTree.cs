/*
 * Renders a report's group tree as an absolutely positioned, scrolling div. The div's style,
 * script and body come from ReportAgent.RenderTotaller. Ahead of the div it writes a hidden width
 * field and client script that let a separate resize bar drag the tree wider or narrower.
 * RaisePostBackEvent parses each postback argument and sends it to the navigate, drill-down or
 * grow handler, depending on which key it carries; navigate and drill-down fire the Navigate or
 * DrillDown event and, if no handler marks it handled, update the agent's page request context.
 * DisplayGroupPath is the only value kept across postbacks: SaveViewState encodes it into
 * StateTable and LoadViewState decodes it back.
 */
using System;
using System.Web.UI;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using AlraLios.Shared;
using AlraLios.Web;

namespace AlraLios.Web
{
	[ToolboxItem(false)]
	internal class RaltaNixGroupTree : System.Web.UI.WebControls.WebControl, System.Web.UI.IPostBackEventHandler, INamingContainer
	{    
		/// <summary>
		/// Set by a "grow" postback, cleared after an unhandled drill-down, and round-tripped
		/// through view state under the key VS_DISPLAY_GROUP_PATH.
		/// </summary>
		protected string	m_sDisplayGroupPath = String.Empty;
		protected ReportAgent			m_ReportAgent = null;
		/// <summary>
		/// Top and Left become the tree div's absolute top and left; Top also places the resize
		/// bar.
		/// </summary>
		protected System.Web.UI.WebControls.Unit	m_Top =  new System.Web.UI.WebControls.Unit(0);
		protected System.Web.UI.WebControls.Unit		m_Left = new System.Web.UI.WebControls.Unit(0);
		protected GroupTreeStyle	m_style = new GroupTreeStyle();

		private const string CR_GROUPTREE_RESIZE_BAR = "crgrptrrb";

		private const string PIXEL_SUFFIX = "px";

		/// <summary>
		/// Format for the name and id of the hidden field where the drag script stores the final
		/// tree width in pixels; it is internal so the same field name can be built outside this
		/// class.
		/// </summary>
		internal const string ResizedTreeWidthIDFormat = "CrystalResizedTreeWidth{0}";
		/// <summary>
		/// Element ids below are formatted with the parent's UniqueID and script function names
		/// with its ClientID, so several viewers on one page get distinct elements and functions.
		/// </summary>
		private const string GroupTreeIDFormat = "cridfullgrptree{0}";
		private const string StartResizeFunctionIDFormat = "startResize{0}";
		private const string ResizeTreeFunctionIDFormat = "resizeTree{0}";
		private const string StopResizeFunctionIDFormat = "stopResize{0}";
		private const string GroupTreeResizeBarIDFormat = "cridresizebar{0}";

		/// <summary>
		/// Resize bar width in pixels; the drag script also uses it as the smallest left offset it
		/// allows for the report page.
		/// </summary>
		private int DEF_GROUPTREE_RESIZEBAR_WIDTH = 5;

		private const int DEFAULT_NUM_IMAGES = 16;
	
		/// <summary>
		/// When DesignTime is set, image locations come from a file system folder rather than a
		/// resource URL.
		/// </summary>
		private bool	m_bDesignTime = false;
		private string	m_ImagesFolderUrl = null;

		protected static readonly Object EventDrillDown = new Object();
		protected static readonly Object EventNavigate = new Object();

		private static readonly String	VS_DISPLAY_GROUP_PATH = "dgp";

		/// <summary>
		/// m_imageUrlTable is filled lazily by ImageUrlTable; m_viewState is the table
		/// SaveViewState hands back as view state.
		/// </summary>
		private Hashtable m_imageUrlTable = null;
		private Hashtable m_viewState = null;

		internal virtual bool DesignTime
		{
			get
			{
				return m_bDesignTime;
			}
			set
			{
				m_bDesignTime = value;
			}
		}

		internal string ImagesFolderUrl 
		{
			get
			{
				return m_ImagesFolderUrl;
			}
			set
			{
				// Stores the folder with a trailing separator and forward slashes: "img\tree"
				// becomes "img\tree/" and then "img/tree/". Null or empty input stores null.
				if (value != null && value.Length > 0)
				{
					if (value.EndsWith("/") || value.EndsWith(@"\"))
						m_ImagesFolderUrl = value;
					else
						m_ImagesFolderUrl = value + "/";
				
					if (m_ImagesFolderUrl.IndexOf('\\') > -1)
						m_ImagesFolderUrl = m_ImagesFolderUrl.Replace('\\','/');

				}
				else
					m_ImagesFolderUrl = null;
			}
		}

		private string GetImageUrl(string name)
		{
			return GetDynamicImagePrefix() + name;
		}

		/// <summary>
		/// At design time this returns a backslash-separated path under the temp static files
		/// folder; otherwise it returns a resource URL for the tree images.
		/// </summary>
		private string GetDynamicImagePrefix()
		{
			if (DesignTime)
			{
				return ViewerGlobal.CrystalTempStaticWebFilesFolder + @"\images\tree\";
			}
			else
			{
				return ViewerGlobal.AssembleResourceUrl("/images/tree/");
			}
		}

		private Hashtable ImageUrlTable
		{
			get
			{
				// Maps each of the 16 tree image file names to its full URL. The map is refilled
				// whenever it is empty, so an emptied table is rebuilt on the next read.
				if (m_imageUrlTable == null)
					m_imageUrlTable = new Hashtable(DEFAULT_NUM_IMAGES);
				if (m_imageUrlTable.Count == 0)
				{
					m_imageUrlTable.Add("beginplus.gif", GetImageUrl("beginplus.gif"));
					m_imageUrlTable.Add("plus.gif", GetImageUrl("plus.gif"));
					m_imageUrlTable.Add("lastplus.gif", GetImageUrl("lastplus.gif"));
					m_imageUrlTable.Add("singleplus.gif", GetImageUrl("singleplus.gif"));

					m_imageUrlTable.Add("beginminus.gif", GetImageUrl("beginminus.gif"));
					m_imageUrlTable.Add("minus.gif", GetImageUrl("minus.gif"));			
					m_imageUrlTable.Add("lastminus.gif", GetImageUrl("lastminus.gif"));	
					m_imageUrlTable.Add("singleminus.gif", GetImageUrl("singleminus.gif"));

					m_imageUrlTable.Add("blankdots.gif", GetImageUrl("blankdots.gif"));
					m_imageUrlTable.Add("begindots.gif", GetImageUrl("begindots.gif"));
					m_imageUrlTable.Add("dots.gif", GetImageUrl("dots.gif"));
					m_imageUrlTable.Add("lastdots.gif", GetImageUrl("lastdots.gif"));

					m_imageUrlTable.Add("minusbox.gif", GetImageUrl("minusbox.gif"));
					m_imageUrlTable.Add("plusbox.gif", GetImageUrl("plusbox.gif"));	
					m_imageUrlTable.Add("magnify.gif", GetImageUrl("magnify.gif"));
					m_imageUrlTable.Add("blank.gif", GetImageUrl("blank.gif"));
				}
				return m_imageUrlTable;
			}
		}


		/// <summary>
		/// Created by SaveViewState on first save if still null; returned as the control's view
		/// state only when it holds entries.
		/// </summary>
		internal Hashtable StateTable
		{
			get
			{
				return m_viewState;
			}
			set
			{
				m_viewState = value;
			}
		}

		internal ReportAgent ReportAgent
		{
			get
			{
				return m_ReportAgent;
			}
			set
			{
				m_ReportAgent = value;
			}
		}
		
		internal GroupTreeStyle CustomStyle
		{
			get
			{
				return m_style;
			}
			set
			{
				m_style = value;
			}
		}

		internal virtual string DisplayGroupPath
		{
			get
			{
				return m_sDisplayGroupPath;
			}
			set
			{
				m_sDisplayGroupPath = value;
			}
		}

		internal virtual System.Web.UI.WebControls.Unit Top
		{
			get
			{
				return m_Top;
			}
			set
			{
				m_Top = value;
			}		
		}

		internal virtual System.Web.UI.WebControls.Unit Left
		{
			get
			{
				return m_Left;
			}
			set
			{
				m_Left = value;
			}	
		}

		internal DrillEventHandler DrillDown
		{
			get
			{
				// The handlers live in the control's Events list under a static key object, so
				// assigning through this property replaces any handler already stored there.
				return (DrillEventHandler)(Events[EventDrillDown]);
			}
			set
			{
				Events[EventDrillDown] = value;
			}
		}

			
		internal NavigateEventHandler Navigate
		{
			get
			{
				return (NavigateEventHandler)(Events[EventNavigate]);
			}
			set
			{
				Events[EventNavigate] = value;
			}
		}

		internal RaltaNixGroupTree(ReportAgent reportAgent)
		{
			m_ReportAgent = reportAgent;
		}

		
		protected override void LoadViewState(object viewState)
		{
			// Restores only the display group path, decoding it with SharedUtils.Decode to mirror
			// the Encode in SaveViewState.
			if (viewState != null)
			{
				Hashtable stateTable = (Hashtable)viewState;

				if (stateTable.ContainsKey(VS_DISPLAY_GROUP_PATH))
					DisplayGroupPath = (string)SharedUtils.Decode((string)stateTable[VS_DISPLAY_GROUP_PATH]);
			}
		}


		/// <summary>
		/// Raises post back events to drilldown group trees or navigate to a group.
		/// </summary>
		/// <param name="eventArgument"></param>
		public virtual void RaisePostBackEvent(string eventArgument)
		{
			// A null argument is ignored and nothing changes.
			if (eventArgument == null)
				return;

			// Only the first key found is acted on, checked in the order grp, brch, grow; an
			// argument with none of them does nothing.
			Hashtable argumentTable = ViewerGlobal.ParseArgument(Context, eventArgument);

			if (argumentTable.ContainsKey("grp"))
			{
				OnGroupTreeNavigateInternal(argumentTable);
			}
			else if (argumentTable.ContainsKey("brch"))
			{
				OnGroupTreeDrillDownInternal(argumentTable);
			}
			else if (argumentTable.ContainsKey("grow"))
			{
				OnGroupTreeGrowInternal(argumentTable);
			}
		}

	
		/// <summary>
		/// Saves the current customized properties.
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			if (StateTable == null)
				StateTable = new Hashtable();

			// The && binds tighter than ||, so the path is written when it is non-empty, or when
			// an entry already exists; the second case lets a path cleared to empty overwrite the
			// stale saved value.
			if (DisplayGroupPath != null && !DisplayGroupPath.Equals(String.Empty) || StateTable.Contains(VS_DISPLAY_GROUP_PATH))
			{
				StateTable[VS_DISPLAY_GROUP_PATH] = SharedUtils.Encode(DisplayGroupPath);
			}

			// Returning null when the table is empty means no view state is kept for this control.
			return StateTable.Count > 0 ? StateTable : null;		
		}
		
		/// <summary>
		/// Returns the images folder url of the tree, or an empty string if none is set.
		/// </summary>
		/// <returns></returns>
		private string getGroupTreeImagePrefix()
		{
			if (ImagesFolderUrl != null && ImagesFolderUrl.Length > 0)
				return ImagesFolderUrl;		
			else 
				return string.Empty;
		}

		/// <summary>
		/// Renders the contents to the given HTML output.
		/// </summary>
		/// <param name="output">output</param>
		protected override void Render(HtmlTextWriter output)
		{
			string id = string.Format(GroupTreeIDFormat, Parent.UniqueID);

			HtmlTextWriter outputHtmlWriter = null;
			outputHtmlWriter = output;
			System.IO.StringWriter swriter = null;

			// When either browser flag on ViewerGlobal is set, markup is written to a string
			// buffer and copied to the output at the end; otherwise it goes straight to the
			// output.
			if (ViewerGlobal.IsNetscape6Up || ViewerGlobal.IsSafari)	// treeview workaround
			{
				swriter = new System.IO.StringWriter();
				outputHtmlWriter = new HtmlTextWriter(swriter);
			}
		
			RenderGroupTreeHelper(outputHtmlWriter);

			outputHtmlWriter.WriteLine("<A NAME=\"tree\"></A>");
		
			// The image map is attached to the style before the style is handed to RenderTotaller.
			CustomStyle.ImageUrlTable = ImageUrlTable;
			// The tree's ImagesFolderUrl, or an empty string when none is set, resolved relative
			// to this control.
			string url = this.ResolveClientUrl(getGroupTreeImagePrefix());

			// RenderTotaller receives the postback prefix, the style and the image folder URL, and
			// returns separate style, script and body text.
			HtmlContent content = m_ReportAgent.RenderTotaller(GetPostBackPrefix(), CustomStyle, url);

			outputHtmlWriter.AddAttribute(HtmlTextWriterAttribute.Id, id);
			outputHtmlWriter.AddStyleAttribute("position", "absolute");
			outputHtmlWriter.AddStyleAttribute("top", Top.ToString());
			outputHtmlWriter.AddStyleAttribute("left", Left.ToString());
			outputHtmlWriter.AddStyleAttribute("height", Height.ToString());
			outputHtmlWriter.AddStyleAttribute("width", Width.ToString());
			outputHtmlWriter.AddStyleAttribute("overflow", "auto");
			// ApplyStyle merges CustomStyle into ControlStyle before AddAttributesToRender writes
			// it; the default class "crgrptr" is added only when the merged style has no CSS
			// class.
			ApplyStyle(CustomStyle);
			AddAttributesToRender(outputHtmlWriter);
			if (ControlStyle.CssClass == null || ControlStyle.CssClass.Length == 0)
			{
				outputHtmlWriter.AddAttribute(HtmlTextWriterAttribute.Class, "crgrptr");
			}
			// The outer div carries the position, size and scrolling; the inner div forces
			// left-to-right direction for the tree content.
			outputHtmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
			outputHtmlWriter.AddAttribute(HtmlTextWriterAttribute.Dir, "ltr");
			outputHtmlWriter.RenderBeginTag(HtmlTextWriterTag.Div);
			if (content.Style.Length > 0) outputHtmlWriter.WriteLine(content.Style);
			if (content.Script.Length > 0) outputHtmlWriter.WriteLine(content.Script);

			outputHtmlWriter.WriteLine(content.Body);
			outputHtmlWriter.RenderEndTag();
			outputHtmlWriter.RenderEndTag();

			if (ViewerGlobal.IsNetscape6Up || ViewerGlobal.IsSafari)	// treeview workaround
			{
				output.Write(swriter.GetStringBuilder().ToString());
			}
		}

		private void RenderGroupTreeHelper(HtmlTextWriter output)
		{
			string resizedTreeWidthID = string.Format(ResizedTreeWidthIDFormat, Parent.UniqueID);
			string resizeBarID = string.Format(GroupTreeResizeBarIDFormat, Parent.UniqueID);
			string groupTreeID = string.Format(GroupTreeIDFormat, Parent.UniqueID);
			// The report page and container ids are only looked up by the script; elements with
			// these ids must exist on the page for a drag to work.
			string reportPageID = string.Format("cridreportpage{0}", Parent.UniqueID);
			string containerID = string.Format("cridcontainer{0}", Parent.UniqueID);

			string startResizeFunctionID = string.Format(StartResizeFunctionIDFormat, Parent.ClientID);
			string resizeTreeFunctionID = string.Format(ResizeTreeFunctionIDFormat, Parent.ClientID);
			string stopResizeFunctionID = string.Format(StopResizeFunctionIDFormat, Parent.ClientID);

			// The hidden field starts empty and is filled only when a drag ends.
			System.Text.StringBuilder inputControl = new System.Text.StringBuilder();
			inputControl.Append("<input type=\"hidden\" name=\"");
			inputControl.Append(resizedTreeWidthID);
			inputControl.Append("\" id=\"");
			inputControl.Append(resizedTreeWidthID);
			inputControl.Append("\" value=\"\" />\r\n");
			output.WriteLine(inputControl.ToString());

			output.WriteLine("<script type=\"text/javascript\">");

			// These variables are page-global and shared by the three functions, with bar acting
			// as the "drag in progress" flag.
			output.WriteLine("var bar, tree, page, container, startX;");

			// Called from the bar's onmousedown. It caches the elements, shows the bar's cursor on
			// the container while dragging, records the start x, and hooks document mouse move and
			// up. Returning false stops the browser's default handling of the press.
			output.WriteLine("function " + startResizeFunctionID + "(e) {");
			output.WriteLine("  e = (e) ? e : event;");
			output.WriteLine("  bar = document.getElementById(\"" + resizeBarID + "\");");
			output.WriteLine("  tree = document.getElementById(\"" + groupTreeID + "\");");
			output.WriteLine("  page = document.getElementById(\"" + reportPageID + "\");");
			output.WriteLine("  container = document.getElementById(\"" + containerID + "\");");
			// Save the current cursor
			output.WriteLine("  container.style.cursor = bar.style.cursor;");
			output.WriteLine("  startX = e.clientX;");
			output.WriteLine("  document.onmousemove = " + resizeTreeFunctionID + ";");
			output.WriteLine("  document.onmouseup = " + stopResizeFunctionID + ";");
			output.WriteLine("  return false;");
			output.WriteLine("}");
			output.WriteLine();

			// Each move applies the x change since the previous event. With startX 200 and clientX
			// 230 the offset is 30: tree width and bar left grow by 30, page left grows by 30 and
			// page width shrinks by 30. Tree width, bar left and page width clamp at 0, and page
			// left clamps at the bar width.
			output.WriteLine("function " + resizeTreeFunctionID + "(e) {");
			output.WriteLine("  if (bar) {");
			output.WriteLine("    e = (e) ? e : event;");
			output.WriteLine("    var endX = e.clientX;");
			output.WriteLine("    var offset = endX - startX;");
			output.WriteLine("    var barOffset = parseInt(bar.style.left) + offset;");
			output.WriteLine("    var treeOffset = parseInt(tree.style.width) + offset;");
			output.WriteLine("    var pageLeftOffset = parseInt(page.style.left) + offset;");
			output.WriteLine("    var pageWidthOffset = parseInt(page.style.width) - offset;");
			output.WriteLine("    tree.style.width = (treeOffset > 0 ? treeOffset : 0) + 'px';");
			output.WriteLine("    bar.style.left = (barOffset > 0 ? barOffset : 0) + 'px';");
			output.WriteLine("    page.style.left = (pageLeftOffset > " + DEF_GROUPTREE_RESIZEBAR_WIDTH + " ? ");
			output.WriteLine("      pageLeftOffset : " + DEF_GROUPTREE_RESIZEBAR_WIDTH + ") + 'px';");
			output.WriteLine("    page.style.width = (pageWidthOffset > 0 ? pageWidthOffset : 0) + 'px';");
			// Resetting startX makes the next move use only its own delta instead of the total
			// since mousedown.
			output.WriteLine("    startX = endX;");
			// The event stops bubbling only while the tree still has width; at zero width it
			// returns true.
			output.WriteLine("    if (parseInt(tree.style.width) > 0) {");
			output.WriteLine("      e.cancelBubble = true;");
			output.WriteLine("      return false;");
			output.WriteLine("    }");
			output.WriteLine("    return true;");
			output.WriteLine("  }");
			output.WriteLine("}");
			output.WriteLine();
			
			// On mouseup the tree's whole-pixel width goes into the hidden field so the next form
			// post carries it. The cursor is reset, the handlers are unhooked, and bar is cleared
			// so later events are ignored.
			output.WriteLine("function " + stopResizeFunctionID + "(e) {");
			output.WriteLine("  if (bar) {");
			output.WriteLine("    e = (e) ? e : event;");
			output.WriteLine("    var elem = (e.target) ? e.target : e.srcElement;");
			output.WriteLine("    if (e.type == \"mouseup\") {");
			output.WriteLine("      document.getElementById(\"" + resizedTreeWidthID + "\").value = parseInt(tree.style.width);");
			// Restore the cursor
			output.WriteLine("      container.style.cursor = \"default\";");
			output.WriteLine("      document.onmousemove = null;");
			output.WriteLine("      document.onmouseup = null;");		
			output.WriteLine("      bar = null;");
			output.WriteLine("    }");
			output.WriteLine("  }");
			output.WriteLine("}");
			output.WriteLine("</script>");
		}

		/// <summary>
		/// Draws the draggable bar that starts the resize script. It sits at the tree's Width from
		/// the left, shares its Top and Height, and is a fixed number of pixels wide with
		/// resizebar.gif as its background.
		/// </summary>
		internal void RenderGroupTreeSeparator(HtmlTextWriter output)
		{
			string resizeBarID = string.Format(GroupTreeResizeBarIDFormat, Parent.UniqueID);
			string startResizeFunctionID = string.Format(StartResizeFunctionIDFormat, Parent.ClientID);

			output.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Id, resizeBarID);
			output.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Class, CR_GROUPTREE_RESIZE_BAR);
			output.AddAttribute("onmousedown", startResizeFunctionID + "(event);");
			output.AddStyleAttribute("left", Width.ToString());
			output.AddStyleAttribute("top", Top.ToString());
			output.AddStyleAttribute("width", DEF_GROUPTREE_RESIZEBAR_WIDTH + PIXEL_SUFFIX);
			output.AddStyleAttribute("height", Height.ToString());
			output.AddStyleAttribute("position", "absolute");
			output.AddStyleAttribute("overflow", "hidden");
			string urlPrefix = getGroupTreeImagePrefix();
			// With no folder set, or with one fixed default folder path, the dynamic image prefix
			// is used instead.
			if (urlPrefix == null || urlPrefix.Length == 0 || urlPrefix == "/raltanixviewers115/images/tree/")
			{
				urlPrefix = GetDynamicImagePrefix();
			}
			output.AddStyleAttribute("background-image", 
				String.Format("url({0}{1})", ViewerGlobal.ToRelativeUrl(urlPrefix), "resizebar.gif"));
			output.RenderBeginTag(HtmlTextWriterTag.Div);
			output.RenderEndTag();
		}

		internal int GroupResizeBarWidth
		{
			get
			{
				return DEF_GROUPTREE_RESIZEBAR_WIDTH;
			}
		}

		internal virtual void FireDrillDownEvent(DrillEventArgs e)
		{
			// Nothing happens when no handler is stored.
			DrillEventHandler handler = (DrillEventHandler)Events[EventDrillDown];
		
			if (handler != null)
				handler(this, e);
		}
		
		internal virtual void FireNavigateEvent(NavigateEventArgs e)
		{
			NavigateEventHandler handler = (NavigateEventHandler)Events[EventNavigate];
			if (handler != null)
				handler(this, e);
		}

		internal virtual void OnGroupTreeDrillDownInternal(Hashtable argumentTable)
		{
			// The "brch" value is the target group path. Its level is the length of the converted
			// array, so a path converting to {0,2,1} gives GroupLevel 3.
			string sGroupPath = (string)argumentTable["brch"];
			TotallerNodeID drillNode = new TotallerNodeID();
			drillNode.GroupPath = ViewerGlobal.ConvertStringToIntArray(sGroupPath);
			drillNode.GroupLevel = (short)drillNode.GroupPath.Length;

			if (argumentTable.ContainsKey("drillname"))
				drillNode.GroupName = (string)argumentTable["drillname"];
			else
				drillNode.GroupName = string.Empty;

			// The args carry the current view context and the target node. If no handler sets
			// Handled, the New* values from the args become the view context; one is created first
			// if none exists.
			DrillEventArgs args = new DrillEventArgs(((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext, drillNode);
			FireDrillDownEvent(args);

			if (!args.Handled)
			{
				if (((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext == null)
					((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext = new TotallerNodeID();
				((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext.GroupLevel = args.NewGroupLevel;
				((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext.GroupName = args.NewGroupName;
				((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext.GroupPath = ViewerGlobal.ConvertStringToIntArray(args.NewGroupPath);
				((ReportPageRequestContext)m_ReportAgent.PageRequestContext).ViewContext.GroupNamePath = args.NewGroupNamePath;
				// After a drill-down the view starts at page 1, the display path is cleared, and
				// the agent's last page number is reset.
				m_ReportAgent.PageRequestContext.PageNumber = 1;
				DisplayGroupPath = string.Empty;

				m_ReportAgent.ResetLastPageNumber();
			}
		}

		internal virtual void OnGroupTreeNavigateInternal(Hashtable argumentTable)
		{
			string sGroupPath = (string)argumentTable["grp"];
			
			int[] groupPath = ViewerGlobal.ConvertStringToIntArray(sGroupPath);
			PageRequestContext groupPgReqCtx;
			try
			{
				// If FindGroup throws InvalidArgumentException, the postback ends with no
				// highlight and no page change.
				groupPgReqCtx = m_ReportAgent.FindGroup(groupPath);
			}
			catch (AlraLios.FenraBex.Engine.InvalidArgumentException)
			{
				return;
			}
			string drillname = string.Empty;
			if (argumentTable.ContainsKey("drillname"))
				drillname = (string)argumentTable["drillname"];

			// The highlight records the raw group path string and the optional drill name and is
			// set before the event fires.
			HighlightContent content = new HighlightContent();
			content.DataContext = sGroupPath;
			content.Value = drillname;				

			if (m_ReportAgent != null)
			{
				m_ReportAgent.Highlight = content;
			}
			
			// The args carry the current page, the group's page and the path; unless a handler
			// sets Handled, the page becomes NewPageNumber.
			NavigateEventArgs args = new NavigateEventArgs(m_ReportAgent.PageRequestContext.PageNumber,
				groupPgReqCtx.PageNumber, sGroupPath);
			FireNavigateEvent(args);

			if (!args.Handled)
			{
				m_ReportAgent.PageRequestContext.PageNumber = args.NewPageNumber;
			}
		}
		
		internal virtual void OnGroupTreeGrowInternal(Hashtable argumentTable)
		{
			// A grow postback only stores the path; the page and view context are left as they
			// are.
			DisplayGroupPath = (string)argumentTable["grow"];
		}

		protected virtual string GetPostBackPrefix()
		{
			return ViewerGlobal.GetPostBackPrefix(this);
		}
		
	}
}
