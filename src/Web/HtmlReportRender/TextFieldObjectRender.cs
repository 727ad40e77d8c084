/*
 * Renders text field objects into HTML report output, extending the text object renderer with
 * drill-down links and an extra attribute for database fields. RenderLink first tries an ordinary
 * hyperlink and, failing that, asks GetDrillDownUrl for a URL. GetDrillDownUrl checks a set of
 * conditions, raises the renderer's before-drilldown event so handlers can change the value, then
 * wraps that value in the renderer's prefix and suffix.
 */
using System.Web.UI;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
namespace AlraLios.Web.HtmlReportRender
{
    internal class TextFieldObjectRender : TextObjectRender
    {
        /// <summary>
        /// Built by casting a raw number rather than naming a member of the enum; RenderTakeAction
        /// writes it with the value "database".
        /// </summary>
        private const HtmlTextWriterAttribute CtrlIndexAttribute = (HtmlTextWriterAttribute) 545;

        #region Constructors

        public TextFieldObjectRender ()
        {
            // We don't need to do anythings in the constructor since
            // no extra properties are needed for rendering the TextField
        }

        #endregion

        #region Protected methods for aolling rendering tasks
        protected override bool RenderLink (TextObjectInstance textObject, FontColor fontColor, ReportContentRender topRenderer, CrystalHtmlTextWriter writer)
        {
            // A hyperlink takes precedence, so drill-down is considered only when no hyperlink was
            // rendered.
            if (RenderHyperLink (textObject, fontColor, topRenderer, writer)) return true;
            else
            {
                // Check whether drill down is enabled, is a field, is outside the detail section and is not the current value
                string url = null;
                if (textObject is TextFieldObjectInstance) url = GetDrillDownUrl (textObject as TextFieldObjectInstance, topRenderer);
                if (url != null)
                {
                    writer.AddAttribute (HtmlTextWriterAttribute.Class, DRILL_CURSOR);
                    return RenderAnchorLink (url, textObject, fontColor, topRenderer, writer);
                }
            }
            // Reached when the object is not a field instance or GetDrillDownUrl returned null,
            // telling the caller no link was written.
            return false;
        }

        private string GetDrillDownUrl (TextFieldObjectInstance fieldObject, ReportContentRender topRenderer)
        {
            // All five conditions must hold; otherwise null is returned, which RenderLink treats
            // as no link.
            if ((topRenderer.EnableDrilldown) && (fieldObject.canDrillDown ()) && (fieldObject.SectionKind != AreaSectionKind.Detail) && (IsValid (fieldObject.DataContext)) && (!isCurrentDataContext (fieldObject, topRenderer)))
            {
                string dataValue = BuildDrilldownValue (fieldObject);
                BeforeRenderDrilldownEvent drilldownEvent = new BeforeRenderDrilldownEvent ();
                drilldownEvent.Value = dataValue;

                // Handlers may replace Value, so the URL uses the event's value after this call,
                // not dataValue; e.g. prefix "p?v=", value "X" and suffix "&" give "p?v=X&".
                topRenderer.OnBeforeRenderDrilldown (drilldownEvent);
                System.Text.StringBuilder builder = new System.Text.StringBuilder ();
                builder.Append (topRenderer.DrilldownPrefix);
                builder.Append (drilldownEvent.Value);
                builder.Append (topRenderer.DrilldownSuffix);

                return builder.ToString ();
            }
            return null;
        }

        protected override void RenderTakeAction (ReportObjectInstance reportObject, ReportContentRender topRender, CrystalHtmlTextWriter writer)
        {
            // Base attributes are added first; the database attribute is added after them and only
            // for database-field definitions.
            base.RenderTakeAction (reportObject, topRender, writer);
            if (reportObject is TextFieldObjectInstance)
            {
                TextFieldObjectInstance textFieldObject = (TextFieldObjectInstance) reportObject;
                if (textFieldObject.DefinitionType == FieldDefinitionType.DatabaseField)
                {
                    writer.AddAttribute (CtrlIndexAttribute, "database");
                }
            }
        }
        #endregion
    }
}
