using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// Creates a strongly typed HTML label element <label>.  This label has the same properties as the
    /// Web Forms Label control as well as a property to identify a Web Form element that the label is
    /// for.
    /// </summary>
    [ToolboxItem(false)]
    public class HtmlLabel : Label
    {
        public HtmlLabel()
        {
        }

        /// <summary>
        /// Identifies the Web Forms control to associate the HTML label with.
        /// </summary>
        public string ForControlID
        {
            get { return ViewState["ForControlID"] as string; }
            set
            {
                // Returning early on an equal value avoids writing the same entry into ViewState
                // again.
                if (this.ForControlID == value)
                {
                    return;
                }
                // Stored in ViewState so the association survives postbacks without being set on
                // every request.
                ViewState["ForControlID"] = value;
            }
        }

        /// <summary>
        /// Makes the control render as a label element instead of the span that Label renders by
        /// default.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Label;
            }
        }

        /// <summary>
        /// This method handles conversion of ForControlID to an HTML Id for the control as well as the Label 
        /// properties since they share a common attribute collection.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // render the client ID based on the control ID
            if (this.ForControlID != null && this.ForControlID.Length > 0)
            {
                // FindControl searches this control's naming container, so the target must sit in
                // the same container. If no control matches, no for attribute is written and the
                // label renders unassociated.
                Control ctl = FindControl(this.ForControlID);
                if (ctl != null)
                {
                    // The for attribute must hold the rendered ClientID, not the server ID,
                    // because containers prefix the ID in the page output.
                    writer.AddAttribute(HtmlTextWriterAttribute.For, ctl.ClientID);
                }
            }
            // Called after adding for, so the for attribute and the Label attributes share one
            // collection on the same tag.
            base.AddAttributesToRender(writer);
        }
    }

}
