namespace AlraLios.Shared
{
    /// <summary>
    /// What an HTML parameter prompt posted back: the values typed and the prompt's context.
    /// </summary>
    public class PromptingHTMLFeedback : PromptingFeedback
    {
        public const string FORMAT = "html";

        public override string ContextHandle { get; set; }
        public string Context { get; set; }
        public string Values { get; set; }

        public override string Format
        {
            get { return FORMAT; }
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// How the engine writes an HTML parameter prompt into a page: the form and the fields it
    /// posts, the script calls of its buttons, where its resources are, its locale.
    /// </summary>
    public class PromptingHTMLRenderOption : PromptingRenderOption
    {
        public const string FORMAT = "html";

        public override string Format
        {
            get { return FORMAT; }
        }

        public override int LocaleID { get; set; }
        public override int PreferredViewingLocale { get; set; }
        public bool WriteFormTag { get; set; } = true;
        public string FormID { get; set; }
        public string ContextID { get; set; }
        public string ContextHandleID { get; set; }
        public string ValueID { get; set; }
        public string PostbackURL { get; set; }
        public string CancelMethod { get; set; }
        public string SubmitMethod { get; set; }
        public string ResourceURL { get; set; }
        public bool WriteCancel { get; set; } = true;
        public bool WriteSubmit { get; set; } = true;
        public string PageName { get; set; }
        public string Title { get; set; }
        public bool HideUnitTitle { get; set; }
        public int LOVBatchSize { get; set; }

        public override object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// A prompting request's options: how the prompt is rendered.
    /// </summary>
    public class PromptingOption
    {
        public PromptingRenderOption RenderOption { get; set; }
    }
}
