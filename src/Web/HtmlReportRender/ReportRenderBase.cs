using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;

namespace AlraLios.Web.HtmlReportRender
{
	/// <summary>
	/// Summary description for ReportRenderBase.
	/// </summary>
	public class ReportRenderBase
	{
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportRenderBase));

		#region defination of events

		/// <summary>
		/// These objects serve only as identity keys into Events. Each event has one key, and
		/// because the keys are static they are shared by all instances.
		/// </summary>
		protected static readonly object EventBeforeRender			= new object();
		protected static readonly object EventAfterRender			= new object();
		protected static readonly object EventOnRenderScript		= new object();
		protected static readonly object EventOnRenderStyle			= new object();
		protected static readonly object EventBeforeRenderContent	= new object();
		protected static readonly object EventAfterRenderContent	= new object();
		protected static readonly object EventBeforeRenderObject	= new object();
		protected static readonly object EventAfterRenderObject		= new object();
		protected static readonly object EventBeforeRenderDrilldown = new object();
		protected static readonly object EventBeforeRenderReportPartBookmark = new object();
        #endregion

        #region defination of private member
        /// <summary>
        /// These flags record whether the begin tags were opened during the current render. They
        /// are set to true when a tag is opened and cleared when its end tag is rendered.
        /// </summary>
        private bool				m_bNeedRenderHTMLTag			= false;
		private bool				m_bNeedRenderBodyTag			= false;
        /// <summary>
        /// HTML 4.0 is the schema every writer gets unless OutputSchema is changed before Render.
        /// </summary>
        private HtmlOutputSchema	m_lOutputSchema					= HtmlOutputSchema.Html40;

		private string				m_strDrilldownTarget			= null;
		private string				m_strDrilldownPrefix			= null;
		private string				m_strDrilldownSuffix			= null;
		private string				m_strImagePrefix				= null;
		private string				m_strImageSuffix				= null;
		/// <summary>
		/// These start as true, so drilldown and tooltips are on until a host turns them off.
		/// </summary>
		private bool				m_bEnableDrilldown				= true;
		private bool				m_bEnableToolTips				= true;
		private WebControl			m_WebControlRendered			= null;
		private EventHandlerList	_events							= null;

        /// <summary>
        /// 96 is the CSS reference pixel density. The value is copied to each writer that Render
        /// creates.
        /// </summary>
        private int                 m_RenderingDPI                  = 96; // Default to 96DPI used by HTML
        #endregion

		#region constructor of ReportRenderBase
		public ReportRenderBase()
		{
		}
		#endregion
		
		#region properties of ReportRenderBase
		/// <summary>
		/// Provides the EventHandlerList collection to hook up event handlers
		/// </summary>
		protected EventHandlerList Events 
		{
			get 
			{
				// The list is created on first use, so a renderer with no handlers never allocates
				// one. Add, remove and fire all go through this getter.
				if (_events == null) 
				{
					_events = new EventHandlerList();
				}
				return _events;
			}
		}

		/// <summary>
		/// Gets or sets the output schema, only support HTMLv3.2 and HTMLv4.0 
		/// </summary>
		public virtual	HtmlOutputSchema OutputSchema
		{
			get
			{
				return m_lOutputSchema;
			}
			set
			{
				m_lOutputSchema = value;
			}
		}

		/// <summary>
		/// The default drilldown target, use standard html format
		/// </summary>
		public virtual string DrilldownTarget
		{
			get
			{
				return m_strDrilldownTarget;
			}
			set
			{
				m_strDrilldownTarget = value;
			}
		}

		/// <summary>
		/// The gerneric prefix to the drilldown url
		/// </summary>
		public virtual string DrilldownPrefix
		{
			get
			{
				return m_strDrilldownPrefix;
			}
			set
			{
				m_strDrilldownPrefix = value;
			}
		}

		/// <summary>
		/// The gerneric suffix to the drilldown url
		/// </summary>
		public virtual string DrilldownSuffix
		{
			get
			{
				return m_strDrilldownSuffix;
			}
			set
			{
				m_strDrilldownSuffix = value;
			}
		}

		/// <summary>
		/// The gerneric prefix to the image url
		/// </summary>
		public virtual string ImagePrefix
		{
			get
			{
				return m_strImagePrefix;
			}
			set
			{
				m_strImagePrefix = value;
			}
		}
		/// <summary>
		/// The gerneric suffix to the image url
		/// </summary>
		public virtual string ImageSuffix
		{
			get
			{
				return m_strImageSuffix;
			}
			set
			{
				m_strImageSuffix = value;
			}
		}
	
		/// <summary>
		/// Allow user switch drilldown ON/OFF, default is ON
		/// </summary>
		public virtual bool EnableDrilldown
		{
			get
			{
				return m_bEnableDrilldown;
			}
			set
			{
				m_bEnableDrilldown = value;
			}
		}

		/// <summary>
		/// Allow user switch tooltip ON/OFF, default is ON
		/// </summary>
		public virtual bool EnableToolTips
		{
			get
			{
				return m_bEnableToolTips;
			}
			set
			{
				m_bEnableToolTips = value;
			}
		}

        /// <summary>
        /// Gets the WebControl  which produces the rendered HTML
        /// </summary>
        public virtual WebControl WebControlRendered
        {
            get
            {
                return m_WebControlRendered;
            }
            set
            {
                m_WebControlRendered = value;
            }
        }

        /// <summary>
        /// Gets or sets the RenderingDPI to be used for HTML rendering
        /// </summary>
        public virtual Int32 RenderingDPI
        {
            get
            {
                return m_RenderingDPI;
            }
            set
            {
                m_RenderingDPI = value;
            }
        }

        #endregion

        #region methods of ReportRenderBase
        /// <summary>
		/// Overwrite this method to customerize your own content or script before
		/// any html is outputted, this will overwrite the script added by sub-class
		/// </summary>
		/// <remarks>
		/// You should avoide write anything to writer here to prevent messed up output
		/// </remarks>
		/// <param name="reportContent">
		/// </param>
		public virtual	void OnPreRender(object reportContent)
		{
		}

        /// <summary>
        /// Render the report content into the string
        /// </summary>
        /// <param name="reportContent">Report content to render</param>
        public string Render(object reportContent)
		{
			try
			{
				// This writer owns its own buffer. ToString afterwards returns all the HTML that
				// the render steps produced.
				CrystalHtmlTextWriter writer = new CrystalHtmlTextWriter(this.OutputSchema);
                // DPI is copied onto each new writer at render time. Changing RenderingDPI later
                // does not affect a writer already in use.
                writer.RenderingDPI = this.RenderingDPI;

				this.Render(reportContent, writer);
                
				return writer.ToString();
			}
            catch (Exception exp)
            {
                log.Error("Unable to render content", exp);
                throw exp;
            }
            catch
            {
                log.Error("Unable to render content");

                throw;
            }
        }

		/// <summary>
		/// Render the report content into the writer
		/// </summary>
		/// <param name="reportContent">report content to render</param>
		/// <param name="writer">writer to recieve the rendered content</param>
		public void Render(
			object reportContent, 
			HtmlTextWriter writer)
		{
            try {
                // This wraps the caller's writer, so output goes straight to it. No string is
                // returned.
                CrystalHtmlTextWriter chtw = new CrystalHtmlTextWriter(writer, this.OutputSchema);
                // As in the string overload, DPI is copied at the start of each render.
                chtw.RenderingDPI = this.RenderingDPI;
                this.Render(reportContent, chtw);
            }
            catch (Exception ex) {
                log.Error("Unable to render content");
                throw ex;
            }
            catch {
                log.Error("Unable to render content");
                throw;
            }
		}
        
		/// <summary>
		/// Override in your own sub-class
		/// By default it will call 3 methods below to render according to the output schema
		/// 1. RenderScript
		/// 2. RenderStyle
		/// 3. RenderContent
		/// This is potentialy the only place you need to modify by overwrite with your own logic
		/// If you want only one of the output schema, then only override its method instead
		/// 
		/// Other inforamtion collected in this context is those
		/// 1. Drilldown url
		/// 2. Image url
		/// 3. Style definition
		/// 4. *.JS file definition
		/// </summary>
		/// <remarks>
		/// You should avoide write anything to writer here to prevent messed up output
		/// </remarks>
		/// <param name="reportContent">
		/// </param>
		/// <param name="writer">
		/// </param>
		protected internal virtual	void Render(
			object reportContent, 
			CrystalHtmlTextWriter writer)
		{
			// The order of these steps sets where each piece lands in the output. The html tag
			// opens before the script and style, and the body tag only opens in
			// OnBeforeRenderContent. So script and style end up inside html but outside body. The
			// closing calls then unwind in reverse: body first, then html.
			this.OnBeforeRender( writer );
			
			this.RenderScript( reportContent, writer );
			// Render the style
			this.RenderStyle( reportContent, writer );

			// Render report content
			this.OnBeforeRenderContent( writer );
			
			this.RenderContent( reportContent, writer );
			
			this.OnAfterRenderContent( writer );
			
			this.OnAfterRender( writer );
		}
		
		/// <summary>
		/// Render the content of the report based on the margin specified in the 
		/// Report Definition
		/// Will be overwritten by actual class, but just in case it is not overwritten behave
		/// the right way
		/// </summary>
		/// <remarks>
		/// You should avoide write anything to writer here to prevent messed up output
		/// </remarks>
		/// <param name="reportContent">Resport Content to render</param>
		/// <param name="writer">Writer to write the contents to</param>
		protected internal virtual void RenderContent(
			object reportContent,
			CrystalHtmlTextWriter writer
			)
		{
			// This text appears only when a subclass does not override RenderContent.
			writer.Write( "it is a wrong place to go!!! from ReportContentRender:-)" );
		}
		
		/// <summary>
		/// Method to add on script to output
		/// The "reportContent" parameter is still there for future extentability
		/// </summary>
		/// <remarks>
		/// The caller has render the same script based on the output schema
		/// So this method need to use HtmlSchemaHelper in class CrystalHtmlTextWriter to either render 
		/// custom output or by calling the object's method to render directly
		/// </remarks>
		/// <param name="reportContent"></param>
		protected virtual string AddOnScript(object reportContent)
		{
			// With no override this returns null, and ev.Script then starts out null.
			return null;
		}

		/// <summary>
		/// Method to add on style to output
		/// The "reportContent" parameter is still there for future extentability
		/// </summary>
		/// <remarks>
		/// The caller has render the same script based on the output schema
		/// So this method need to use HtmlSchemaHelper in class CrystalHtmlTextWriter to either render 
		/// custom output or by calling the object's method to render directly
		/// </remarks>
		/// <param name="reportContent"></param>
		protected virtual string AddOnStyle(object reportContent)
		{
			// With no override this returns null, and ev.Style then starts out null.
			return null;
		}
		
		/// <summary>
		/// Before render, final opportunity for any modification on content
		/// </summary>
		/// <param name="writer"></param>
		protected virtual	void OnBeforeRender(CrystalHtmlTextWriter writer)
		{
			BeforeRenderEvent	ev;
			BeforeRenderEventHandler	handler;

			ev			= new BeforeRenderEvent();
			// The indexer returns the combined delegate of every handler added for this key, or
			// null when none is attached.
			handler		= (BeforeRenderEventHandler)Events[EventBeforeRender];

			if(handler != null)
			{
				handler(this,ev);
				// These flags are read only when a BeforeRender handler is attached. With no
				// handler, no html tag is opened and nothing is closed at the end.
				if(ev.NeedRenderHTMLTag)
				{
					// This remembers the open tag so that OnAfterRender emits the matching end
					// tag.
					m_bNeedRenderHTMLTag = true;
					writer.RenderBeginTag(HtmlTextWriterTag.Html);
				}
				
				// This text is written after the html tag, when one is requested, and before any
				// script or style.
				if(ev.AddAtBeginning != null)
					writer.Write(ev.AddAtBeginning);
			}
		}

		/// <summary>
		/// After render, final opportunity for any modification on content
		/// </summary>
		/// <param name="writer"></param>
		protected virtual	void OnAfterRender(CrystalHtmlTextWriter writer)
		{
			AfterRenderEvent	ev;
			AfterRenderEventHandler	handler;

			ev			= new AfterRenderEvent();
			handler		= (AfterRenderEventHandler)Events[EventAfterRender];

			if(handler != null)
			{
				handler(this, ev);
				// This text is written before the closing html tag, so it stays inside the
				// document element.
				if(ev.AddAtEnd != null)	
					writer.Write(ev.AddAtEnd);
			}

			// This closes the html tag opened in OnBeforeRender. RenderEndTag closes the most
			// recently opened tag, so any body tag must already be closed. That is why
			// OnAfterRenderContent runs before OnAfterRender in Render.
			if(m_bNeedRenderHTMLTag)
			{
				m_bNeedRenderHTMLTag = false;
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// virtual method of OnRenderScriptt, give subClass to process this event
		/// but the base class might render the scripts provided by the 
		/// OnRenderScript event handler is the OnRenderScript.Handled flag is not set to True
		/// </summary>
		/// <param name="writer"></param>
		protected virtual	void RenderScript(
			object reportContent,
			CrystalHtmlTextWriter writer)
		{
			OnRenderScriptEvent ev;
			OnRenderScriptEventHandler	handler;

			ev			= new OnRenderScriptEvent();
			// The add-on script is computed before handlers run, so a handler sees it in ev.Script
			// and can replace it.
			ev.Script	= AddOnScript( reportContent );
			handler		= (OnRenderScriptEventHandler)Events[EventOnRenderScript];

			if(handler != null) handler(this,ev);

			// Handled lets a handler take over output, for example by writing its own markup or
			// suppressing the script. If Handled is not set, ev.Script is written even when a
			// handler changed it. It can still be null, since AddOnScript returns null by default.
			if(!ev.Handled)
				writer.Write(ev.Script);
		}

		/// <summary>
		/// virtual method of OnRenderStyle, give subClass to process this event but
		/// the base class might render the Scripts provied by the OnRenderStyle if 
		/// the OnRenderScript.Handled flag is not set to True
		/// </summary>
		/// <param name="reportContent"></param>
		/// <param name="writer"></param>
		protected virtual	void RenderStyle(
			object reportContent,
			CrystalHtmlTextWriter writer)
		{
			OnRenderStyleEvent ev;
			OnRenderStyleEventHandler handler;

			ev = new OnRenderStyleEvent();
			// The add-on style is computed before handlers run, so a handler can read or replace
			// ev.Style.
			ev.Style = this.AddOnStyle( reportContent );
			handler	= (OnRenderStyleEventHandler)Events[EventOnRenderStyle];
			if(handler != null) handler(this,ev);

			// Same rule as RenderScript: if Handled is left false, ev.Style is written as it
			// stands after the handler, which may be null.
			if(!ev.Handled)
			{
				writer.Write(ev.Style);
			}
		}

		/// <summary>
		/// Before render content,
		/// </summary>
		/// <param name="writer"></param>
		protected virtual	void OnBeforeRenderContent(
			CrystalHtmlTextWriter writer)
		{
			BeforeRenderContentEvent	ev;
			BeforeRenderContentEventHandler	handler;

			ev			= new BeforeRenderContentEvent();
			handler		= (BeforeRenderContentEventHandler)Events[EventBeforeRenderContent];

			if(handler != null)
			{
				handler(this, ev);
				// Same pattern as the html tag. The body tag is opened here and closed in
				// OnAfterRenderContent only when this flag was set.
				if(ev.NeedRenderBodyTag)
				{
					m_bNeedRenderBodyTag = true;
					writer.RenderBeginTag(HtmlTextWriterTag.Body);
				}
				
				if(ev.AddBeforeContent != null)
					writer.Write(ev.AddBeforeContent);
			}
		}

		/// <summary>
		/// After render content,
		/// </summary>
		/// <param name="writer"></param>
		protected virtual	void OnAfterRenderContent(CrystalHtmlTextWriter writer)
		{
			AfterRenderContentEvent ev;
			AfterRenderContentEventHandler handler;

			ev			= new AfterRenderContentEvent();
			handler		= (AfterRenderContentEventHandler)Events[EventAfterRenderContent];

			if(handler != null)
			{
				handler(this, ev);
				// This text is written before the closing body tag.
				if(ev.AddAfterContent != null)	
					writer.Write(ev.AddAfterContent);
			}

			if(m_bNeedRenderBodyTag)
			{
				m_bNeedRenderBodyTag = false;
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// Fire event of OnBeforeRenderObject, this need to be fired before any object is 
		/// rendered
		/// </summary>
		/// <param name="ev">Sender's info about the object and attribute</param>
		/// <remarks>
		/// "htxf:style" attribuite will be accesible for modification, but if "htxf:text" 
		/// attribute is modified then writer content won't be modified
		/// </remarks>
		public virtual void OnBeforeRenderObject(BeforeRenderObjectEvent ev)
		{
			BeforeRenderObjectEventHandler handler;
			// Each object-level hook fires synchronously, and handlers run in the order they were
			// added. The caller's event object is passed through, so any changes a handler makes
			// are visible to the caller once this returns.
			handler = (BeforeRenderObjectEventHandler)Events[EventBeforeRenderObject];
			if(handler != null)
			{
				handler(this, ev);
			}
		}

		/// <summary>
		/// Fire event of OnAfterRenderObject, this need to be fired after finish rendering
		/// a object.
		/// </summary>
		/// <param name="ev"> Sender's info about the object and attribute</param>
		/// <remarks>
		/// An oportunity for any modification after the object was rendered.
		/// Like adding a "..." to make text truncation looks better, need to use low level
		/// function to get to we need before by StringBuffer api and replace above statement.
		/// if the property of WriterBuffer is not null.
		///</remarks>
		public virtual void OnAfterRenderObject(AfterRenderObjectEvent ev)
		{
			AfterRenderObjectEventHandler handler;
			handler = (AfterRenderObjectEventHandler)Events[EventAfterRenderObject];
			if(handler != null)
			{
				handler(this, ev);
			}
		}

		/// <summary>
		/// Fire event of OnBeforeRenderDrilldown, this need to be fired before any drilldown
		/// url is rendered
		/// </summary>
		/// <param name="ev"></param>
		public virtual void OnBeforeRenderDrilldown(BeforeRenderDrilldownEvent ev)
		{
			BeforeRenderDrilldownEventHandler handler;
			handler = (BeforeRenderDrilldownEventHandler)Events[EventBeforeRenderDrilldown];
			if(handler != null)
			{
				handler(this, ev);
			}
		}

		/// <summary>
		/// Fire event of OnBeforeRenderReportPartBookmark, this need to be fired before
		/// any report part bookmark is rendered
		/// </summary>
		/// <param name="ev"></param>
		public virtual void OnBeforeRenderReportPartBookmark(BeforeRenderReportPartBookmarkEvent ev)
		{
			BeforeRenderReportPartBookmarkEventHandler handler;
			handler = (BeforeRenderReportPartBookmarkEventHandler)Events[EventBeforeRenderReportPartBookmark];
			if(handler != null)
			{
				handler(this, ev);
			}
		}
	
		#endregion

		#region event handlers of ReportRenderBase
		/// <summary>
		/// Allow user hook their own event handler before OnRenderScript
		/// </summary>
		public event BeforeRenderEventHandler BeforeRender
		{
			add
			{
				Events.AddHandler(EventBeforeRender, value);
			}
			remove
			{
				Events.RemoveHandler(EventBeforeRender, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler fired at last in the ReportRender
		/// </summary>
		public event AfterRenderEventHandler AfterRender
		{
			add
			{
				Events.AddHandler(EventAfterRender, value);
			}
			remove
			{
				Events.RemoveHandler(EventAfterRender, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler after OnBeforeRender
		/// </summary>
		public event OnRenderScriptEventHandler OnRenderScript
		{
			add
			{
				Events.AddHandler(EventOnRenderScript, value);
			}
			remove
			{
				Events.RemoveHandler(EventOnRenderScript, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler fired after render script
		/// </summary>
		public event OnRenderStyleEventHandler OnRenderStyle
		{
			add
			{
				Events.AddHandler(EventOnRenderStyle, value);
			}
			remove
			{
				Events.RemoveHandler(EventOnRenderStyle, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event hander after render style
		/// </summary>
		public event BeforeRenderContentEventHandler BeforeRenderContent
		{
			add
			{
				Events.AddHandler(EventBeforeRenderContent, value);
			}
			remove
			{
				Events.RemoveHandler(EventBeforeRenderContent, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler after render content
		/// </summary>
		public event AfterRenderContentEventHandler AfterRenderContent
		{
			add
			{
				Events.AddHandler(EventAfterRenderContent, value);
			}
			remove
			{
				Events.RemoveHandler(EventAfterRenderContent, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler to modify attributes of each object 
		/// before it is rendered
		/// "writer.style" attribute can be changed, but if "writer.text" is changed 
		/// then the text written into the writer will NOT be modified accoringly
		/// </summary>
		public event BeforeRenderObjectEventHandler BeforeRenderObject
		{
			add
			{
				Events.AddHandler( EventBeforeRenderObject, value );
			}
			remove
			{
				Events.RemoveHandler( EventBeforeRenderObject, value );
			}
		}

		/// <summary>
		/// Allow user hook their own event handler to modify each object after
		/// it has been rendered. Only the content in the HtmlWriter will be affected
		/// and no change will be made to Report Document.
		/// </summary>
		public event AfterRenderObjectEventHandler AfterRenderObject
		{
			add
			{
				Events.AddHandler( EventAfterRenderObject, value);
			}
			remove
			{
				Events.RemoveHandler( EventAfterRenderObject, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler to modify the drilldown tab 
		/// before it is rendered.
		/// </summary>
		public event BeforeRenderDrilldownEventHandler BeforeRenderDrilldown
		{
			add
			{
				Events.AddHandler( EventBeforeRenderDrilldown, value);
			}
			remove
			{
				Events.RemoveHandler( EventBeforeRenderDrilldown, value);
			}
		}

		/// <summary>
		/// Allow user hook their own event handler to modify a report part
		/// bookmark before it is rendered.
		/// </summary>
		public event BeforeRenderReportPartBookmarkEventHandler BeforeRenderReportPartBookmark
		{
			add
			{
				Events.AddHandler( EventBeforeRenderReportPartBookmark, value);
			}
			remove
			{
				Events.RemoveHandler( EventBeforeRenderReportPartBookmark, value);
			}
		}

        #endregion

        public static string EncodeSingleQuote(string argument) {
            // Every path overwrites this value. Empty input returns empty.
            string encodedStr = string.Empty;

            // Encode the single quotes in string if any '->\'
            // Render the font name in CSS
            encodedStr = Regex.Replace(argument, "\'", "\\'");

            // Encode the right single quote in string if any ’->\’
            encodedStr = Regex.Replace(encodedStr, "\u2019", "\\\u2019");

            return encodedStr;
        }
	}
}
