namespace AlraLios.Web
{
    /// <summary>
    /// describes which view is shown in the tool panel
    /// </summary>
    public enum ToolPanelViewType
    {
        /// <summary>
        /// The explicit values are what gets stored and compared, so renumbering would change their
        /// meaning.
        /// </summary>
        None = 0,
        GroupTree = 1,
        ParameterPanel = 2,
        Search = 3
    }

    /// <summary>
    /// describes the stage in ASP.NET's page lifecycle
    /// </summary>
    public enum EnumAspNetLifeCycleStage
    {
        /// <summary>
        /// Members follow the order in which ASP.NET passes through these stages, with UnknownStage
        /// as the zero default.
        /// </summary>
        UnknownStage,
        OnInitStage,
        LoadViewStateStage,
        OnLoadStage,
        RaisePostBackEventStage,
        OnPreRenderStage,
        SaveViewStateStage,
        RenderStage,
        RaiseCallBackEventStage
    }

    /// <summary>
    /// describes how the page navigation was accomplish by the user
    /// </summary>
    public enum EnumPagingState
    {
        /// <summary>
        /// Tells whether the user asked for the page before, the same page or the page after.
        /// </summary>
        PreviousPage,
        CurrentPage,
        NextPage
    }
}
