/*
 * Relays the eight rendering events of one or more report renderers to a single set of
 * subscribers, so several components can listen to a renderer through one object. Subscribers
 * attach through this object's events, whose handlers are stored in one EventHandlerList keyed by
 * static marker objects. Connect hooks this object's relay methods onto a renderer's events, and
 * Disconnect unhooks them. When a renderer raises an event, the matching relay method fetches the
 * combined delegate for that key and calls it with the original source and arguments. Two instance
 * flags gate delivery: the begin-page flag blocks before-render, before-content, script and style
 * events, and the end-page flag blocks after-render and after-content events.
 */
using System.ComponentModel;

namespace AlraLios.Web
{
	// we need this class to create event relay system:
	// if multiple components want to set event handler for
	// the html report renderer component.
	internal class RendererEventAgent
	{
		/// <summary>
		/// Each key is compared only by reference, so one shared instance per event is enough for
		/// every agent, while each agent keeps its own handler list.
		/// </summary>
		protected static readonly object EventBeforeRender					= new object ();
		protected static readonly object EventAfterRender					= new object ();
		protected static readonly object EventOnRenderScript					= new object ();
		protected static readonly object EventOnRenderStyle					= new object ();
		protected static readonly object EventBeforeRenderContent			= new object ();
		protected static readonly object EventAfterRenderContent			= new object ();
		protected static readonly object EventBeforeRenderObject			= new object ();
		protected static readonly object EventAfterRenderObject				= new object ();

		// boolean helper
		protected  bool m_bSeparatePages										= true;
		/// <summary>
		/// Both gates start open, so a new agent relays every event until a caller turns a flag
		/// off.
		/// </summary>
		protected  bool m_bEnableBeginPageEvents = true;
		protected  bool m_bEnableEndPageEvents = true;

		// event handler repository
		protected EventHandlerList Events = new EventHandlerList ();

		// constructor
		internal RendererEventAgent()
		{
		}

		// public events
		internal event AlraLios.Web.HtmlReportRender.BeforeRenderEventHandler BeforeRender
		{
			add
			{
				// AddHandler combines the new delegate with any already stored under the key, so
				// several subscribers to one event are all called, in the order they were added.
				Events.AddHandler (EventBeforeRender,value);
			}
			remove
			{
				Events.RemoveHandler (EventBeforeRender,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.AfterRenderEventHandler AfterRender
		{
			add
			{
				Events.AddHandler (EventAfterRender,value);
			}
			remove
			{
				Events.RemoveHandler (EventAfterRender,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.OnRenderScriptEventHandler OnRenderScript
		{
			add
			{
				Events.AddHandler (EventOnRenderScript,value);
			}
			remove
			{
				Events.RemoveHandler (EventOnRenderScript,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.OnRenderStyleEventHandler OnRenderStyle
		{
			add
			{
				Events.AddHandler (EventOnRenderStyle,value);
			}
			remove
			{
				Events.RemoveHandler (EventOnRenderStyle,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.BeforeRenderContentEventHandler BeforeRenderContent
		{
			add
			{
				Events.AddHandler (EventBeforeRenderContent,value);
			}
			remove
			{
				Events.RemoveHandler (EventBeforeRenderContent,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.AfterRenderContentEventHandler AfterRenderContent
		{
			add
			{
				Events.AddHandler (EventAfterRenderContent,value);
			}
			remove
			{
				Events.RemoveHandler (EventAfterRenderContent,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.BeforeRenderObjectEventHandler BeforeRenderObject
		{
			add
			{
				Events.AddHandler (EventBeforeRenderObject,value);
			}
			remove
			{
				Events.RemoveHandler (EventBeforeRenderObject,value);
			}
		}

		internal event AlraLios.Web.HtmlReportRender.AfterRenderObjectEventHandler AfterRenderObject
		{
			add
			{
				Events.AddHandler (EventAfterRenderObject,value);
			}
			remove
			{
				Events.RemoveHandler (EventAfterRenderObject,value);
			}
		}

		/// <summary>
		/// Relays a renderer's before-render event only while EnableBeginPageEvents is true; when
		/// the flag is false the event is dropped here, not queued.
		/// </summary>
		internal virtual void OnRelayBeforeRenderEvent(object source, AlraLios.Web.HtmlReportRender.BeforeRenderEvent e)
		{
			if (EnableBeginPageEvents)
			{
				// The indexer yields null when nothing is stored under the key or every handler
				// was removed, which the null check below covers.
				AlraLios.Web.HtmlReportRender.BeforeRenderEventHandler handler = (AlraLios.Web.HtmlReportRender.BeforeRenderEventHandler)Events[EventBeforeRender];
				if (null != handler)
					handler (source, e);
			}
		}

		/// <summary>
		/// After-render events use the end-page flag, so a caller can silence the start of each
		/// page and still receive its end, or the reverse.
		/// </summary>
		internal virtual void OnRelayAfterRenderEvent(object source, AlraLios.Web.HtmlReportRender.AfterRenderEvent e)
		{
			if (EnableEndPageEvents)
			{
				AlraLios.Web.HtmlReportRender.AfterRenderEventHandler handler = (AlraLios.Web.HtmlReportRender.AfterRenderEventHandler)Events[EventAfterRender];
				if (null != handler)
					handler (source, e);
			}
		}

		internal virtual void OnRelayBeforeRenderContentEvent(object source, AlraLios.Web.HtmlReportRender.BeforeRenderContentEvent e)
		{
			if (EnableBeginPageEvents)
			{
				AlraLios.Web.HtmlReportRender.BeforeRenderContentEventHandler handler = (AlraLios.Web.HtmlReportRender.BeforeRenderContentEventHandler)Events[EventBeforeRenderContent];
				if (null != handler)
					handler (source, e);
			}
		}

		internal virtual void OnRelayAfterRenderContentEvent(object source, AlraLios.Web.HtmlReportRender.AfterRenderContentEvent e)
		{
			if (EnableEndPageEvents)
			{
				AlraLios.Web.HtmlReportRender.AfterRenderContentEventHandler handler = (AlraLios.Web.HtmlReportRender.AfterRenderContentEventHandler)Events[EventAfterRenderContent];
				if (null != handler)
					handler (source, e);
			}
		}

		/// <summary>
		/// Per-object events have no flag check, so they reach subscribers even when both page
		/// flags are false.
		/// </summary>
		internal virtual void OnRelayBeforeRenderObjectEvent(object source, AlraLios.Web.HtmlReportRender.BeforeRenderObjectEvent e)
		{
			AlraLios.Web.HtmlReportRender.BeforeRenderObjectEventHandler handler = (AlraLios.Web.HtmlReportRender.BeforeRenderObjectEventHandler)Events[EventBeforeRenderObject];
			if (null != handler)
				handler (source, e);
		}

		internal virtual void OnRelayAfterRenderObjectEvent(object source, AlraLios.Web.HtmlReportRender.AfterRenderObjectEvent e)
		{
			AlraLios.Web.HtmlReportRender.AfterRenderObjectEventHandler handler = (AlraLios.Web.HtmlReportRender.AfterRenderObjectEventHandler)Events[EventAfterRenderObject];
			if (null != handler)
				handler (source, e);
		}

		/// <summary>
		/// Script and style emission share the begin-page flag with the before-render events, so
		/// turning that flag off also stops script and style handlers from running.
		/// </summary>
		internal virtual void OnRelayRenderScriptEvent(object source, AlraLios.Web.HtmlReportRender.OnRenderScriptEvent e)
		{
			if (EnableBeginPageEvents)
			{
				AlraLios.Web.HtmlReportRender.OnRenderScriptEventHandler handler = (AlraLios.Web.HtmlReportRender.OnRenderScriptEventHandler)Events[EventOnRenderScript];
				if (null != handler)
					handler (source, e);
			}
		}
		internal virtual void OnRelayRenderStyleEvent(object source, AlraLios.Web.HtmlReportRender.OnRenderStyleEvent e)
		{
			if (EnableBeginPageEvents)
			{
				AlraLios.Web.HtmlReportRender.OnRenderStyleEventHandler handler = (AlraLios.Web.HtmlReportRender.OnRenderStyleEventHandler)Events[EventOnRenderStyle];
				if (null != handler)
					handler (source, e);
			}
		}

		// connect the events to the event relay methods
		internal void Connect(AlraLios.Web.HtmlReportRender.ReportRenderBase o)
		{
			// A null renderer is ignored, not rejected. Connecting the same renderer twice adds
			// each relay twice, so subscribers run twice per raised event until Disconnect is
			// called as many times.
			if (null != o)
			{
				// Every relay is bound to this instance, so several renderers can be connected at
				// once and all feed the same subscribers.
				o.BeforeRender += new AlraLios.Web.HtmlReportRender.BeforeRenderEventHandler (OnRelayBeforeRenderEvent);
				o.AfterRender  += new AlraLios.Web.HtmlReportRender.AfterRenderEventHandler (OnRelayAfterRenderEvent);
				o.BeforeRenderContent += new AlraLios.Web.HtmlReportRender.BeforeRenderContentEventHandler (OnRelayBeforeRenderContentEvent);
				o.AfterRenderContent  += new AlraLios.Web.HtmlReportRender.AfterRenderContentEventHandler (OnRelayAfterRenderContentEvent);
				o.BeforeRenderObject += new AlraLios.Web.HtmlReportRender.BeforeRenderObjectEventHandler (OnRelayBeforeRenderObjectEvent);
				o.AfterRenderObject  += new AlraLios.Web.HtmlReportRender.AfterRenderObjectEventHandler (OnRelayAfterRenderObjectEvent);
				o.OnRenderScript += new AlraLios.Web.HtmlReportRender.OnRenderScriptEventHandler	(OnRelayRenderScriptEvent);
				o.OnRenderStyle  += new AlraLios.Web.HtmlReportRender.OnRenderStyleEventHandler(OnRelayRenderStyleEvent);
			}
		}

		// disconnect events
		internal void Disconnect(AlraLios.Web.HtmlReportRender.ReportRenderBase o)
		{
			if (null != o)
			{
				// Removal works with freshly built delegates because delegates bound to the same
				// method and target compare equal; calling this for a renderer that was never
				// connected leaves that renderer's handlers as they were.
				o.BeforeRender -= new AlraLios.Web.HtmlReportRender.BeforeRenderEventHandler (OnRelayBeforeRenderEvent);
				o.AfterRender  -= new AlraLios.Web.HtmlReportRender.AfterRenderEventHandler (OnRelayAfterRenderEvent);
				o.BeforeRenderContent -= new AlraLios.Web.HtmlReportRender.BeforeRenderContentEventHandler (OnRelayBeforeRenderContentEvent);
				o.AfterRenderContent  -= new AlraLios.Web.HtmlReportRender.AfterRenderContentEventHandler (OnRelayAfterRenderContentEvent);
				o.BeforeRenderObject -= new AlraLios.Web.HtmlReportRender.BeforeRenderObjectEventHandler (OnRelayBeforeRenderObjectEvent);
				o.AfterRenderObject  -= new AlraLios.Web.HtmlReportRender.AfterRenderObjectEventHandler (OnRelayAfterRenderObjectEvent);
				o.OnRenderScript -= new AlraLios.Web.HtmlReportRender.OnRenderScriptEventHandler	(OnRelayRenderScriptEvent);
				o.OnRenderStyle  -= new AlraLios.Web.HtmlReportRender.OnRenderStyleEventHandler(OnRelayRenderStyleEvent);
			}
		}

		// public properties
		internal bool SeparatePages
		{
			get
			{
				return m_bSeparatePages;
			}
			set
			{
				m_bSeparatePages = value;
			}
		} 

		/// <summary>
		/// Read on every relay call, so changing it between raised events takes effect at once for
		/// the before-render, before-content, script and style events.
		/// </summary>
		internal bool EnableBeginPageEvents
		{
			get
			{
				return m_bEnableBeginPageEvents;
			}
			set
			{
				m_bEnableBeginPageEvents = value;
			}
		} 


		/// <summary>
		/// Governs only the after-render and after-content events; the after-object event ignores
		/// it.
		/// </summary>
		internal bool EnableEndPageEvents
		{
			get
			{
				return m_bEnableEndPageEvents;
			}
			set
			{
				m_bEnableEndPageEvents = value;
			}
		} 
	}
}
