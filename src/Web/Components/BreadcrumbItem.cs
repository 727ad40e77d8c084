/*
 * Holds one breadcrumb entry for the viewer: a group path, a group name path, a drill name, a flag
 * marking a subreport and a flag asking for the subreport request context to be reset. It can
 * serialize these to a JSON object with short keys.
 */
using AlraLios.Shared;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Components
{
    internal class BreadcrumbItem
    {
        /// <summary>
        /// Gets or sets the group path.
        /// </summary>
        /// <value>The group path.</value>
        public string GroupPath
        {
            get
            {
                return this.groupPath;
            }
            set
            {
                this.groupPath = value;
            }
        }
        /// <summary>
        /// Gets or sets the group name path.
        /// </summary>
        /// <value>The group name path.</value>
        public string GroupNamePath
        {
            get
            {
                return this.groupNamePath;
            }
            set
            {
                this.groupNamePath = value;
            }
        }
        /// <summary>
        /// Gets or sets the name of the drill.
        /// </summary>
        /// <value>The name of the drill.</value>
        public string DrillName
        {
            get
            {
                return this.drillName;
            }
            set
            {
                this.drillName = value;
            }
        }

        public bool ResetSubRptReqContext
        {
            get
            {
                return this.resetSubRptReqContext;
            }
            set
            {
                this.resetSubRptReqContext = value;
            }
        }

        public bool IsSubReport
        {
            get
            {
                return this.isSubReport;
            }
            set
            {
                this.isSubReport = value;
            }
        }

        /// <summary>
        /// Builds a new JsonObject on each call. GroupPath goes under "bcn", GroupNamePath under
        /// "gnpath", DrillName under "drillname", ResetSubRptReqContext under "reset" and
        /// IsSubReport under "issub". Any reader of this JSON depends on these keys, so renaming
        /// one changes the format.
        /// </summary>
        public JsonObject toJSON()
        {

            JsonObject jsonObj = new JsonObject();
            jsonObj.Set("bcn", this.groupPath);
            jsonObj.Set("gnpath", this.groupNamePath);
            jsonObj.Set("drillname", this.drillName);
            jsonObj.Set("reset", this.resetSubRptReqContext);
            jsonObj.Set("issub", this.isSubReport);

            return jsonObj;
        }

       
        /// <summary>
        /// The strings start empty and the flags false, so an item that was never assigned
        /// serializes as empty strings and false. The setters do not guard against null.
        /// </summary>
        private string groupPath = "";
        private string groupNamePath = "";
        private string drillName = "";
        private bool resetSubRptReqContext = false;
        private bool isSubReport = false;
    }

}
