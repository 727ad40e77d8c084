namespace AlraLios.FenraBex.ViewerObjectModel
{
    using AlraLios.Shared;

    /// <summary>
    /// A database, formula, summary or other field placed in a report.
    /// </summary>
    internal class FieldObject : ReportObject
    {
        internal string FieldName { get; set; }
        internal FieldValueType ValueType { get; set; } = FieldValueType.UnknownField;
        internal FieldDefinitionType DefinitionType { get; set; }
        internal bool ConstantField { get; set; }
        internal bool PrintTimeField { get; set; }

        /// <summary>
        /// The field holds a number (an integer, a number or a currency).
        /// </summary>
        internal bool IsNumeric
        {
            get
            {
                switch (ValueType)
                {
                    case FieldValueType.Int8sField:
                    case FieldValueType.Int8uField:
                    case FieldValueType.Int16sField:
                    case FieldValueType.Int16uField:
                    case FieldValueType.Int32sField:
                    case FieldValueType.Int32uField:
                    case FieldValueType.NumberField:
                    case FieldValueType.CurrencyField:
                        return true;
                }
                return false;
            }
        }
    }

    internal class LineObject : ReportObject
    {
        internal bool IsHoriz { get; set; }
    }

    internal class BoxObject : ReportObject
    {
        internal bool TopBotClosed { get; set; }
    }

    /// <summary>
    /// A picture, chart or map.
    /// </summary>
    internal class GraphicObject : ReportObject
    {
        internal ChartDataType GraphType { get; set; }
        internal bool AllowDrillDown { get; set; }
    }

    internal class ChartObject : GraphicObject
    {
    }

    internal class MapObject : ChartObject
    {
    }

    internal class BlobFieldObject : ReportObject
    {
        internal string FieldName { get; set; }
    }

    internal class OleObject : ReportObject
    {
    }

    internal class FlashObject : ReportObject
    {
        internal bool IsEmbedded { get; set; }
    }

    /// <summary>
    /// The section head of an OLAP grid.
    /// </summary>
    internal class OlapSectHead : ReportObject
    {
    }
}
