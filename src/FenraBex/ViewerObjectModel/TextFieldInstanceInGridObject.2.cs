/*
 * Represents a field shown inside a cross-tab grid cell, adding field details to the grid text
 * instance. Each field property reads through to the linked report object, cast to FieldObject,
 * when one is set, and otherwise falls back to this class's own private field. canDrillDown builds
 * on DefinitionType, so it follows the same rule.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.FenraBex.ViewerObjectModel
{
    /// <summary>
    /// This represents a text+field objectwithin a cross tab grid cell
    /// </summary>
    public class TextFieldInstanceInGridObject : TextInstanceInGridObject, IObjectInGrid
    {
        /// <summary>
        /// These fallback values are used only while no report object is linked; they start as
        /// unknown value and definition type, not constant, print-time and no name.
        /// </summary>
        private FieldValueType m_ValueType = FieldValueType.UnknownField;
        private FieldDefinitionType m_DefinitionType = FieldDefinitionType.UnknownFieldDefType;
        private bool m_ConstantField = false;
        /// <summary>
        /// Defaults to true, so an unlinked instance reports itself as a print-time field.
        /// </summary>
        private bool m_PrintTimeField = true;
        private string m_FieldName = null;

        public TextFieldInstanceInGridObject()
		{
			m_Kind = ReportObjectInstanceKind.TextFieldInstanceInGridObject;
		}

        public FieldValueType ValueType
        {
            get
            {
                // The cast assumes any linked report object is a FieldObject; another type makes
                // it throw InvalidCastException, and the other field properties cast the same way.
                if (m_ReportObject != null)
                {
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
        public override bool canDrillDown()
        {
            // Goes through the property, so the linked FieldObject decides when present. For
            // example, a FormulaField gives true, while the fallback UnknownFieldDefType, or any
            // type outside these four, gives false.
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
