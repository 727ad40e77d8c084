namespace AlraLios.Web.HtmlReportRender
{
	using System;
	using System.Collections;

	/// <summary>
	/// The base of the events a renderer raises while it writes: the writer being written to.
	/// </summary>
	public class RenderEventArgsBase : EventArgs
	{
		private CrystalHtmlTextWriter m_Writer = null;

		public RenderEventArgsBase()
		{
		}

		public RenderEventArgsBase(CrystalHtmlTextWriter writer)
		{
			m_Writer = writer;
		}

		public CrystalHtmlTextWriter Writer
		{
			get { return m_Writer; }
			set { m_Writer = value; }
		}
	}

	/// <summary>
	/// Before the rendered content starts: whether to open an html tag, and text to write first.
	/// </summary>
	public class BeforeRenderEvent : EventArgs
	{
		public bool NeedRenderHTMLTag { get; set; }
		public string AddAtBeginning { get; set; }
	}

	/// <summary>
	/// After the rendered content: text to write last.
	/// </summary>
	public class AfterRenderEvent : EventArgs
	{
		public string AddAtEnd { get; set; }
	}

	/// <summary>
	/// Before the report content: whether to open a body tag, and text to write before it.
	/// </summary>
	public class BeforeRenderContentEvent : EventArgs
	{
		public bool NeedRenderBodyTag { get; set; }
		public string AddBeforeContent { get; set; }
	}

	public class AfterRenderContentEvent : EventArgs
	{
		public string AddAfterContent { get; set; }
	}

	/// <summary>
	/// The script written ahead of the content; a handler may change it, or write its own and set
	/// Handled.
	/// </summary>
	public class OnRenderScriptEvent : EventArgs
	{
		public string Script { get; set; }
		public bool Handled { get; set; }
	}

	/// <summary>
	/// The style sheet written ahead of the content; a handler may change it, or write its own and
	/// set Handled.
	/// </summary>
	public class OnRenderStyleEvent : EventArgs
	{
		public string Style { get; set; }
		public bool Handled { get; set; }
	}

	/// <summary>
	/// Before an object (a section or a report object) is written: handlers may add attributes
	/// and styles to its tag.
	/// </summary>
	public class BeforeRenderObjectEvent : EventArgs
	{
		private Hashtable m_Attributes = new Hashtable();
		private Hashtable m_Styles = new Hashtable();

		public object Object { get; set; }

		/// <summary>
		/// Attribute name to value, written on the object's tag.
		/// </summary>
		public Hashtable Attributes
		{
			get { return m_Attributes; }
		}

		/// <summary>
		/// Style name to value, written on the object's tag.
		/// </summary>
		public Hashtable Styles
		{
			get { return m_Styles; }
		}
	}

	public class AfterRenderObjectEvent : EventArgs
	{
		public object Object { get; set; }
	}
}
