/*
 * Represents a text object instance for an embedded field outside any grid, with the same
 * read-through field properties as the grid variant. When a report object is linked, it is cast to
 * FieldObject and supplies the value type, definition type, constant and print-time flags and
 * name. Without one, the private defaults below are returned. Drill-down support is decided from
 * the resulting definition type.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This class wraps all the attributes for a text object with embedded fields (print time).
    /// This class contains the content of a text object that is used by the clients
    /// during the development of a report.
    /// </summary>
    public class TextFieldObjectInstance : TextObjectInstance
    {
        /// <summary>
        /// These fallback values are returned only while m_ReportObject is null: unknown value and
        /// definition type, not constant, print-time, and a null name.
        /// </summary>
        private FieldValueType m_ValueType = FieldValueType.UnknownField;
        private FieldDefinitionType m_DefinitionType = FieldDefinitionType.UnknownFieldDefType;
        private bool m_ConstantField = false;
        private bool m_PrintTimeField = true;
        private string m_FieldName = null;

        public TextFieldObjectInstance()
		{
			m_Kind = AlraLios.Shared.ReportObjectInstanceKind.TextFieldObjectInstance;
		}

        public FieldValueType ValueType
        {
            get
            {
                if (m_ReportObject != null)
                {
                    // A linked report object of any type other than FieldObject makes this cast
                    // throw InvalidCastException; the other field properties cast the same way.
                    FieldObject field = (FieldObject) m_ReportObject;
                    return field.ValueType;
                }
                else
                    return m_ValueType;
            }
        }
        public FieldDefinitionType DefinitionType
        {
            get
            {
                if (m_ReportObject != null)
                {
                    FieldObject field = (FieldObject) m_ReportObject;
                    return field.DefinitionType;
                }
                else
                    return m_DefinitionType;
            }
        }
        public bool IsConstantField
        {
            get
            {
                if (m_ReportObject != null)
                {
                    FieldObject field = (FieldObject) m_ReportObject;
                    return field.ConstantField; 
                }
                else
                    return m_ConstantField;
            }
        }
        public bool IsPrintTimeField
        {
            get
            {
                if (m_ReportObject != null)
                {
                    FieldObject field = (FieldObject) m_ReportObject;
                    return field.PrintTimeField; 
                }
                else
                    return m_PrintTimeField;
            }
        }
        public string FieldName
        {
            get
            {
                // FieldName can be null when unlinked, since the fallback starts as null.
                if (m_ReportObject != null)
                {
                    FieldObject field = (FieldObject) m_ReportObject;
                    return field.FieldName; 
                }
                else
                    return m_FieldName;
            }
        }

        /// <summary>
        /// Return true if the field can be drilled on
        /// </summary>
        public override  bool canDrillDown()
        {
            // Database, formula, summary and group-name fields can be drilled on. For example, an
            // unlinked instance has UnknownFieldDefType and returns false, while a linked
            // SummaryField returns true.
            switch (DefinitionType)
            {
                case FieldDefinitionType.DatabaseField :
                case FieldDefinitionType.FormulaField :
                case FieldDefinitionType.SummaryField :
                case FieldDefinitionType.GroupNameField :
                    return true;
                default :
                    return false;
            }
        }
    }
}
