// Stand-in for the report application server's prompting type library (the part of
// AlraLios.ReportAppServer.Prompting that 030 lacks): the options and feedback of HTML parameter
// prompting, as plain data. Only the members that the parts use.
namespace AlraLios.ReportAppServer.Prompting
{
    public interface IPromptingRenderOption
    {
    }

    public interface PromptingHTMLRenderOption : IPromptingRenderOption
    {
        bool WriteFormTag { get; set; }
        string FormID { get; set; }
        string ContextID { get; set; }
        string ContextHandleID { get; set; }
        uint LocaleID { get; set; }
        uint PVL { get; set; }
        string ValueID { get; set; }
        string PostbackURL { get; set; }
        string CancelMethod { get; set; }
        string SubmitMethod { get; set; }
        string ResourceURL { get; set; }
        bool WriteCancel { get; set; }
        bool WriteSubmit { get; set; }
        string PageName { get; set; }
        string Title { get; set; }
        bool HideUnitTitle { get; set; }
        int LOVBatchSize { get; set; }
    }

    public class PromptingHTMLRenderOptionClass : PromptingHTMLRenderOption
    {
        public bool WriteFormTag { get; set; }
        public string FormID { get; set; }
        public string ContextID { get; set; }
        public string ContextHandleID { get; set; }
        public uint LocaleID { get; set; }
        public uint PVL { get; set; }
        public string ValueID { get; set; }
        public string PostbackURL { get; set; }
        public string CancelMethod { get; set; }
        public string SubmitMethod { get; set; }
        public string ResourceURL { get; set; }
        public bool WriteCancel { get; set; }
        public bool WriteSubmit { get; set; }
        public string PageName { get; set; }
        public string Title { get; set; }
        public bool HideUnitTitle { get; set; }
        public int LOVBatchSize { get; set; }
    }

    public interface PromptingOption
    {
        IPromptingRenderOption RenderOption { get; set; }
    }

    public class PromptingOptionClass : PromptingOption
    {
        public IPromptingRenderOption RenderOption { get; set; }
    }

    public interface PromptingHTMLFeedback
    {
        string ContextHandle { get; set; }
        string Context { get; set; }
        string values { get; set; }
    }

    public class PromptingHTMLFeedbackClass : PromptingHTMLFeedback
    {
        public string ContextHandle { get; set; }
        public string Context { get; set; }
        public string values { get; set; }
    }
}
