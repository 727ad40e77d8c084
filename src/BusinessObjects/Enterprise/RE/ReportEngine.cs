namespace BusinessObjects.Enterprise.RE
{
    /// <summary>
    /// The Report Engine is an object that provides the core report engine functionality.
    /// </summary>
    public class ReportEngine : Internal.ReportEngine
    {
        /// <summary>
        /// Same contract as the base constructor; this public type only gives the internal engine a
        /// public name.
        /// </summary>
        public ReportEngine(AlraLios.Enterprise.EnterpriseService existingObject)
            : base(existingObject)
        {
        }
        /// <summary>
        /// Redeclared so the conversion yields this derived type, since the base operator returns
        /// Internal.ReportEngine.
        /// </summary>
        public static explicit operator ReportEngine(AlraLios.Enterprise.EnterpriseService existingObject)
        {
            ReportEngine unknownObject = new ReportEngine(existingObject);
            return unknownObject;
        }
    }
}
