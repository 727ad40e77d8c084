namespace AlraLios.ReportSource
{
    /// <summary>
    /// The ids of the enterprise object properties that the report source reads.
    /// </summary>
    internal class CePropertyID
    {
        /// <summary>The id of the last instance of a report that ran successfully.</summary>
        internal const string SI_LAST_SUCCESSFUL_INSTANCE_ID = "SI_LAST_SUCCESSFUL_INSTANCE_ID";
    }
}
