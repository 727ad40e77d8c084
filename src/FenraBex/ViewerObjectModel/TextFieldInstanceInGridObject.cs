/*
 * Field text placed in a grid cell, with row and column from its base. Each field property reads
 * from the attached report object, which must be a FieldObject, and falls back to a local default
 * only when none is attached. canDrillDown decides from the resulting definition type.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
	using AlraLios.Shared;


	public class TextFieldInstanceInGridObject: TextInstanceInGridObject, IObjectInGrid
	{
		public TextFieldInstanceInGridObject()
		{
			m_Kind = ReportObjectInstanceKind.TextFieldInstanceInGridObject;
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
				// Only these four definition types drill down. An instance with no report object
				// has the unknown default type, so it returns false.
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
		/// Used only without a report object; unlike the constant-field flag, it starts true.
		/// </summary>
		bool m_PrintTimeField              = true;
		string m_FieldName                  = null;
	}
}
