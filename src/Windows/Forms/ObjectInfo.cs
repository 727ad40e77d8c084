/*
 * Captures a read-only snapshot of a report element's name, text, data context, group path,
 * hyperlink, tooltip and category for use outside the viewer object model. Each of the three
 * internal constructors copies what its source offers and replaces null strings with empty ones.
 * Fields a constructor does not set keep their empty-string or Invalid defaults. The category
 * comes from two private GetObjectType overloads, which translate the section kind, or the object
 * kind plus a sub-property for charts, maps, fields and subreports, into ObjectType. Any
 * combination they do not match ends as ObjectType.Invalid.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Windows.Forms
{
    public class ObjectInfo
    {
        /// <summary>
        /// Every string property returns a field that is set only at declaration or in a
        /// constructor, so none of them changes after construction and none returns null.
        /// </summary>
        public string Name
        {
            get {return name ; }
        }

        public string Text
        {
            get { return text; }
        }

        public string DataContext
        {
            get { return dataContext; }
        }

        public string GroupNamePath
        {
            get { return groupNamePath; }
        }

        public string Hyperlink
        {
            get { return hyperlink; }
        }

        public string ToolTip
        {
            get { return toolTip; }
        }

        /// <summary>
        /// Invalid when the source's kind is not recognized; Page is produced only by the page
        /// constructor, never by GetObjectType.
        /// </summary>
        public ObjectType ObjectType
        {
            get { return objectType; }
        }

        #region Construction 

        /// <summary>
        /// These defaults matter: the section constructor leaves Text, DataContext, Hyperlink and
        /// ToolTip empty, and the page constructor also leaves GroupNamePath empty.
        /// </summary>
        private string name = "";
        private string text = "";
        private string dataContext = "";
        private string groupNamePath = "";
        private string hyperlink = "";
        private string toolTip = "";
        private ObjectType objectType = ObjectType.Invalid;

        /// <summary>
        /// Initialize ObjectInfo from a ReportObjectInstance
        /// </summary>
        internal ObjectInfo(ReportObjectInstance objectInstance)
        {
            // Each null source value is stored as an empty string, so callers can display or
            // compare these without null checks.
            name = objectInstance.ObjectName == null ? "" : objectInstance.ObjectName;
            text = objectInstance.getObjectText() == null ? "" : objectInstance.getObjectText();
            dataContext = objectInstance.DataContext == null ? "" : objectInstance.DataContext;
            groupNamePath = objectInstance.GroupNamePath == null ? "" : objectInstance.GroupNamePath ; 
            hyperlink = objectInstance.HyperLink == null ? "" : objectInstance.HyperLink;
            toolTip = objectInstance.ToolTip == null ? "" : objectInstance.ToolTip;
            // Categorization reads the instance's Kind and concrete type, not the strings copied
            // above.
            objectType = GetObjectType(objectInstance);
        }

        /// <summary>
        /// Initialize ObjectInfo from a SectionInstance
        /// </summary>
        internal ObjectInfo(SectionInstance sectionInstance)
        {
            // A section supplies only a name and a group path; its kind maps through the section
            // overload of GetObjectType.
            name = sectionInstance.SectionName == null ? "" : sectionInstance.SectionName;
            groupNamePath = sectionInstance.GroupNamePath == null ? "" : sectionInstance.GroupNamePath; 
            objectType = GetObjectType(sectionInstance);
        }

        /// <summary>
        /// Initialize ObjectInfo from a PageObject
        /// </summary>
        internal ObjectInfo(PageObject page)
        {
            // A page is named by its report title, read through PageInfo, which must be non-null
            // or this line throws NullReferenceException.
            name = page.PageInfo.ReportTitle == null ? "" : page.PageInfo.ReportTitle;
            objectType = ObjectType.Page;
        }


        #endregion

        #region Helper

        /// <summary>
        /// WholeReport maps to Invalid just like Invalid itself, and any value not named in the
        /// switch reaches the final return, which also gives Invalid.
        /// </summary>
        private static ObjectType GetObjectType(SectionInstance sectionInstance)
        {
            switch (sectionInstance.Kind)
            {
                case AlraLios.Shared.AreaSectionKind.Detail:
                    return ObjectType.DetailSection;

                case AlraLios.Shared.AreaSectionKind.GroupFooter:
                    return ObjectType.GroupFooterSection;

                case AlraLios.Shared.AreaSectionKind.GroupHeader:
                    return ObjectType.GroupHeaderSection;

                case AlraLios.Shared.AreaSectionKind.Invalid:
                    return ObjectType.Invalid;

                case AlraLios.Shared.AreaSectionKind.PageFooter:
                    return ObjectType.PageFooterSection;

                case AlraLios.Shared.AreaSectionKind.PageHeader:
                    return ObjectType.PageHeaderSection;

                case AlraLios.Shared.AreaSectionKind.ReportFooter:
                    return ObjectType.ReportFooterSection;

                case AlraLios.Shared.AreaSectionKind.ReportHeader:
                    return ObjectType.ReportHeaderSection;

                case AlraLios.Shared.AreaSectionKind.WholeReport:
                    return ObjectType.Invalid;
            }
            return ObjectType.Invalid; 

        }

        /// <summary>
        /// Chooses the category in two stages: first by Kind, then, for charts, maps, fields and
        /// subreports, by a property of the concrete instance type. Every path that does not return
        /// inside the switch, such as a chart with a graph type outside the four listed, reaches
        /// the final Invalid.
        /// </summary>
        private static ObjectType GetObjectType(ReportObjectInstance objectInstance)
        {
            switch (objectInstance.Kind)
            {
                case ReportObjectInstanceKind.BlobFieldObjectInstance:
                    return ObjectType.Blob;

                case ReportObjectInstanceKind.ChartObjectInstance:
                    // The cast relies on Kind agreeing with the runtime type; if they disagree it
                    // throws InvalidCastException rather than falling back to Invalid.
                    ChartObjectInstance chartObject = (ChartObjectInstance)objectInstance;
                    switch (chartObject.GraphType)
                    {
                        case ChartDataType.DetailChart:
                            return ObjectType.DetailChart;

                        case ChartDataType.CrossTabChart:
                            return ObjectType.CrosstabChart;

                        case ChartDataType.GroupChart:
                            return ObjectType.GroupChart;

                        case ChartDataType.OlapChart:
                            return ObjectType.OlapChart;
                    }
                    // Leaving the outer case here, instead of returning, sends an unlisted graph
                    // type to the Invalid at the end of the method.
                    break;

                case ReportObjectInstanceKind.FieldObjectInstance:
                // All four field kinds, inside a grid or not, share one classification by
                // definition type; a numeric field whose DefinitionType is SummaryField, for
                // example, yields SummaryField.
                case ReportObjectInstanceKind.NumericFieldObjectInstance:
                case ReportObjectInstanceKind.FieldInstanceInGridObject:
                case ReportObjectInstanceKind.NumericFieldInstanceInGridObject:
                    FieldObjectInstance fieldInstance = (FieldObjectInstance)objectInstance;
                    switch (fieldInstance.DefinitionType)
                    {
                        case FieldDefinitionType.DatabaseField:
                            return ObjectType.DatabaseField;

                        case FieldDefinitionType.FormulaField:
                            return ObjectType.FormulaField;

                        case FieldDefinitionType.GroupNameField:
                            return ObjectType.GroupNameField;

                        case FieldDefinitionType.OlapCrossTabField:
                            return ObjectType.OlapCrossTabField;

                        case FieldDefinitionType.OlapDataField:
                            return ObjectType.OlapDataField;

                        case FieldDefinitionType.OlapDimensionField:
                            return ObjectType.OlapDimensionField;

                        case FieldDefinitionType.PromptingVarField:
                            return ObjectType.PromptingVarField;

                        case FieldDefinitionType.SpecialVarField:
                            return ObjectType.SpecialVarField;

                        case FieldDefinitionType.SummaryField:
                            return ObjectType.SummaryField;

                        // UnknownFieldDefType gets its own category, distinct from Invalid.
                        case FieldDefinitionType.UnknownFieldDefType:
                            return ObjectType.UnknownFieldDefType;

                        default:
                            // Will return invalid at the end
                            break;
 
                    }
                    break;

                case ReportObjectInstanceKind.GridObjectInstance:
                    // Both the grid and the OLAP grid kinds report CrossTab, so ObjectType alone
                    // does not tell them apart.
                    return ObjectType.CrossTab;

                case ReportObjectInstanceKind.MapObjectInstance:
                    MapObjectInstance mapInstance = (MapObjectInstance)objectInstance;
                    // Maps reuse the chart's ChartDataType values, so each graph type gives the
                    // map counterpart of the chart category; GroupChart, for example, yields
                    // GroupMap.
                    switch (mapInstance.GraphType)
                    {
                        case ChartDataType.CrossTabChart:
                            return ObjectType.CrosstabMap;

                        case ChartDataType.DetailChart:
                            return ObjectType.DetailMap;

                        case ChartDataType.GroupChart:
                            return ObjectType.GroupMap;

                        case ChartDataType.OlapChart:
                            return ObjectType.OlapMap;

                        default:
                            break;

                    }
                    break;

                case ReportObjectInstanceKind.OlapGridObjectInstance:
                    return ObjectType.CrossTab;

                case ReportObjectInstanceKind.PlaceHolderObjectInstance:
                    // Placeholders and unknown kinds are reported as Invalid, the same as
                    // unmatched kinds.
                    return ObjectType.Invalid;

                case ReportObjectInstanceKind.OleObjectInstance:
                    return ObjectType.OleObject;

                case ReportObjectInstanceKind.UnknownKind:
                    return ObjectType.Invalid;

                case ReportObjectInstanceKind.SubreportObjectInstance:
                    SubreportObjectInstance subreportInstance = (SubreportObjectInstance)objectInstance;
                    // The on-demand flag is the only property checked; every other subreport
                    // becomes Subreport.
                    if(subreportInstance.IsOnDemandSubreport)
                        return ObjectType.OnDemandSubreport;

                    return ObjectType.Subreport;

                case ReportObjectInstanceKind.TextInstanceInGridObject:
                case ReportObjectInstanceKind.TextObjectInstance:
                case ReportObjectInstanceKind.TextFieldObjectInstance:
                case ReportObjectInstanceKind.TextFieldInstanceInGridObject:
                    // Text objects and text fields, in or out of a grid, all fall into the single
                    // Text category.
                    return ObjectType.Text;

            }
            return ObjectType.Invalid;
        }

        #endregion
    }
}
