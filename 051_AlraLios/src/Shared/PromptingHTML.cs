namespace AlraLios.Shared
{
	/// <summary>
	/// What an HTML prompt page posts back: the prompt context and the values entered.
	/// </summary>
	public class PromptingHTMLFeedback : PromptingFeedback
	{
		private string m_ContextHandle;
		private string m_Context;
		private string m_Values;

		public override string ContextHandle
		{
			get { return m_ContextHandle; }
			set { m_ContextHandle = value; }
		}

		public virtual string Context
		{
			get { return m_Context; }
			set { m_Context = value; }
		}

		public virtual string Values
		{
			get { return m_Values; }
			set { m_Values = value; }
		}

		public override string Format
		{
			get { return "HTML"; }
		}

		public override object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// How the prompts of a report are rendered as HTML: the form and controls they post through,
	/// the script calls of their buttons, locale and titles.
	/// </summary>
	public class PromptingHTMLRenderOption : PromptingRenderOption
	{
		private int m_LocaleID;
		private int m_PreferredViewingLocale;

		public bool WriteFormTag;
		public string FormID;
		public string ContextID;
		public string ContextHandleID;
		public string ValueID;
		public string PostbackURL;
		public string CancelMethod;
		public string SubmitMethod;
		public string ResourceURL;
		public bool WriteCancel;
		public bool WriteSubmit = true;
		public string PageName;
		public string Title;
		public bool HideUnitTitle;
		public int LOVBatchSize;

		public override int LocaleID
		{
			get { return m_LocaleID; }
			set { m_LocaleID = value; }
		}

		public override int PreferredViewingLocale
		{
			get { return m_PreferredViewingLocale; }
			set { m_PreferredViewingLocale = value; }
		}

		public override string Format
		{
			get { return "HTML"; }
		}

		public override object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>The options of a prompting request: how its prompts are rendered.</summary>
	public class PromptingOption
	{
		private PromptingRenderOption m_RenderOption;

		public virtual PromptingRenderOption RenderOption
		{
			get { return m_RenderOption; }
			set { m_RenderOption = value; }
		}
	}
}
