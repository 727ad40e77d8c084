/*
 * Text instance for a report field. Field properties come from the attached report object, cast to
 * FieldObject, and come from local defaults only when none is attached. canDrillDown then decides
 * from the definition type.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;


	public class TextFieldObjectInstance : TextObjectInstance
	{
		public TextFieldObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.TextFieldObjectInstance;
		}

		public FieldValueType ValueType
		{
			get
			{
				if (m_ReportObject != null)
				{
					return(((FieldObject)m_ReportObject).ValueType);
				}

				return(m_ValueType);
			}					
		}

		public FieldDefinitionType DefinitionType
		{
			get
			{
				if (m_ReportObject != null)
				{
					return(((FieldObject)m_ReportObject).DefinitionType);
				}

				return(m_DefinitionType);
			}					
		}

		public bool IsConstantField
		{
			get
			{
				if (m_ReportObject != null)
				{
					return(((FieldObject)m_ReportObject).ConstantField);
				}

				return(m_ConstantField);
			}					
		}

		public bool IsPrintTimeField
		{
			get
			{
				if (m_ReportObject != null)
				{
					return(((FieldObject)m_ReportObject).PrintTimeField);
				}

				return(m_PrintTimeField);
			}					
		}

		public string FieldName
		{
			get
			{
				if (m_ReportObject != null)
				{
					return(((FieldObject)m_ReportObject).FieldName);
				}

				return(m_FieldName);
			}					
		}

		public override bool canDrillDown()
		{
			switch (DefinitionType)
			{
				// Database, formula, summary and group name fields return true; every other type,
				// including the unknown default, falls through to false.
				case FieldDefinitionType.DatabaseField:
				case FieldDefinitionType.FormulaField:
				case FieldDefinitionType.SummaryField:
				case FieldDefinitionType.GroupNameField:
					return(true);
			}
            
			return(false);
		}

		//
		// Data members
		//		
		FieldValueType m_ValueType          = FieldValueType.UnknownField;
		FieldDefinitionType m_DefinitionType  = FieldDefinitionType.UnknownFieldDefType;        
		bool m_ConstantField               = false;
		/// <summary>
		/// Used only when no report object is attached, and it starts true.
		/// </summary>
		bool m_PrintTimeField              = true;
		string m_FieldName                  = null;
	}
}
