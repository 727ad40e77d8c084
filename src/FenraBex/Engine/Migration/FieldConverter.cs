/*
 * Converts field kinds, field value types and special field types between the CrINT enums and the
 * DNET enums through static lookup arrays. Each conversion casts the incoming enum to int and uses
 * it as an index into the array for the target enum. A cell holding -1 marks a value with no
 * counterpart, and most methods turn that into a NotSupportedException. The class holds no
 * instance state; the only shared data is the static tables.
 */
using System;
using CrINT = AlraLios.ReportAppServer.DataDefModel;
using DNET = AlraLios.Shared;

namespace AlraLios.FenraBex.Engine.Migration
{
	/// <summary>
	/// The FieldConverter class contains the functions to convert from the old
	/// enum's to the new ones.
	/// </summary>
	class FieldConverter
	{
		#region " Enum Conversion Functions "

		/// <summary>
		/// Indexes sm_dnetFieldKinds by the integer value of eFieldKind, so a value of 1 returns
		/// DatabaseField; 0 hits the -1 sentinel and throws NotSupportedException, and anything
		/// past index 7 throws IndexOutOfRangeException.
		/// </summary>
		public static DNET.FieldKind EROMFieldKindToDNETFieldKind(CrINT.CrFieldKindEnum eFieldKind)
		{
			DNET.FieldKind fieldKind = FieldConverter.sm_dnetFieldKinds[(int)eFieldKind];
			if (fieldKind < 0)
				throw new NotSupportedException();
			return fieldKind;
		}

		/// <summary>
		/// Despite its name, this returns a CrINT kind. It indexes sm_eromFieldKinds with the
		/// integer value of the DNET kind, where indices 1 to 8 are filled and index 0 is the -1
		/// sentinel.
		/// </summary>
		public static CrINT.CrFieldKindEnum DNETFieldKindToDNETFieldKind(DNET.FieldKind eFieldKind)
		{
			CrINT.CrFieldKindEnum fieldKind = FieldConverter.sm_eromFieldKinds[(int)eFieldKind];
			// Comparing an enum with the literal 0 is allowed because 0 converts to any enum type,
			// so this catches the -1 sentinel cells.
			if (fieldKind < 0)
				throw new NotSupportedException();
			return fieldKind;
		}

		/// <summary>
		/// The NotSupported value is handled before the lookup, so its integer value is never used
		/// as an index.
		/// </summary>
		public static DNET.FieldValueType EROMFieldValueTypeToDNETFieldValueType(CrINT.CrFieldValueTypeEnum eFieldValueType)
		{
			if (eFieldValueType == CrINT.CrFieldValueTypeEnum.crFieldValueTypeNotSupported)
			{
				return DNET.FieldValueType.None;
			}
			else
			{
				// An input whose integer value is 11 reads index 11 and returns StringField;
				// values 16 to 19 hit -1 cells and throw.
				DNET.FieldValueType fieldValueType = FieldConverter.sm_dnetFieldValueTypes[(int)eFieldValueType];
				if (fieldValueType < 0)
					throw new NotSupportedException();

				return fieldValueType;
			}
		} 

		/// <summary>
		/// Two values are mapped by explicit checks before any table lookup; every other value goes
		/// through sm_eromFieldValueTypes.
		/// </summary>
		public static CrINT.CrFieldValueTypeEnum DNETFieldValueTypeToEROMFieldValueType(DNET.FieldValueType eFieldValueType) 
		{
			if (eFieldValueType == DNET.FieldValueType.None)
			{
				return CrINT.CrFieldValueTypeEnum.crFieldValueTypeNotSupported;
			}
			else
			{
				// Recordset returns SQLExpression directly, so its integer value is never used as
				// an index into sm_eromFieldValueTypes.
				if (eFieldValueType == DNET.FieldValueType.Recordset)
				{
					return CrINT.CrFieldValueTypeEnum.crFieldValueTypeSQLExpression;
				}
				else
				{
					// The same index positions as sm_dnetFieldValueTypes are used, so index 5
					// yields crFieldValueTypeInt32u; indices 16 to 19 hold -1 and throw.
					CrINT.CrFieldValueTypeEnum fieldValueType = FieldConverter.sm_eromFieldValueTypes[(int)eFieldValueType];
					if (fieldValueType < 0)
						throw new NotSupportedException();

					return fieldValueType;
				}
			}
		}

		/// <summary>
		/// Indexes sm_dnetSpecialVarTypes, whose first two and last two cells are -1, so integer
		/// values 0, 1, 20 and 21 throw NotSupportedException; a value of 2 returns
		/// ModificationDate.
		/// </summary>
		public static DNET.SpecialVarType EROMSpecialFieldTypeToDNETSpecialVarType(CrINT.CrSpecialFieldTypeEnum eSpecialFieldType) 
		{
			DNET.SpecialVarType specialVarType = FieldConverter.sm_dnetSpecialVarTypes[(int)eSpecialFieldType];
			if (specialVarType < 0)
				throw new NotSupportedException();

			return specialVarType;
		}

		/// <summary>
		/// Unlike the other lookups, this returns the table cell without a sentinel test;
		/// sm_eromSpecialFieldTypes holds no -1 cells, and any index past 17 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static CrINT.CrSpecialFieldTypeEnum DNETSpecialVarTypeToEROMSpecialFieldType(DNET.SpecialVarType eSpecialVarType)
		{
			return FieldConverter.sm_eromSpecialFieldTypes[(int)eSpecialVarType];
		}
		#endregion

		#region " Conversion Tables "

		// The arrays that contain the enum conversions
		protected static CrINT.CrFieldKindEnum[] sm_eromFieldKinds = new CrINT.CrFieldKindEnum[]
			{
				(CrINT.CrFieldKindEnum)(-1),
				CrINT.CrFieldKindEnum.crFieldKindDatabase,
				CrINT.CrFieldKindEnum.crFieldKindFormula,
				CrINT.CrFieldKindEnum.crFieldKindParameter,
				CrINT.CrFieldKindEnum.crFieldKindRunningTotal,
				CrINT.CrFieldKindEnum.crFieldKindSpecial,
				CrINT.CrFieldKindEnum.crFieldKindSummary,
				CrINT.CrFieldKindEnum.crFieldKindSQLExpression,
				CrINT.CrFieldKindEnum.crFieldKindFormula,
			};

		/// <summary>
		/// Index i holds the DNET kind for a CrINT kind whose integer value is i; eight cells cover
		/// indices 0 to 7.
		/// </summary>
		protected static DNET.FieldKind[] sm_dnetFieldKinds = new DNET.FieldKind[]
			{
				(DNET.FieldKind)(-1),
				DNET.FieldKind.DatabaseField,
				DNET.FieldKind.FormulaField,
				DNET.FieldKind.SummaryField,
				DNET.FieldKind.RunningTotalField,
				DNET.FieldKind.ParameterField,
				DNET.FieldKind.SpecialVarField,
				DNET.FieldKind.SQLExpressionField
			};

		/// <summary>
		/// Twenty-seven cells indexed by the integer value of a DNET value type; cells 16 to 19 are
		/// -1 sentinels, and the cells for None and Recordset are not reached because those two
		/// values are handled before the lookup.
		/// </summary>
		private static CrINT.CrFieldValueTypeEnum[] sm_eromFieldValueTypes = new CrINT.CrFieldValueTypeEnum[]
			{
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt8s,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt8u,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt16s,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt16u,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt32s,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt32u,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeNumber,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeCurrency,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeBoolean,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeDate,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeTime,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeString,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeTransientMemo,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypePersistentMemo,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeBLOB,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeDateTime,
				(CrINT.CrFieldValueTypeEnum)(-1),
				(CrINT.CrFieldValueTypeEnum)(-1),
				(CrINT.CrFieldValueTypeEnum)(-1),
				(CrINT.CrFieldValueTypeEnum)(-1),
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeChart,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeSameAsInput,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeUnknown,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt64s,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeInt64u,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeSQLExpression,
				CrINT.CrFieldValueTypeEnum.crFieldValueTypeEmbeddedRecordSet,
			};

		/// <summary>
		/// Twenty-seven cells indexed by the integer value of a CrINT value type, with the same
		/// sentinel positions 16 to 19 as sm_eromFieldValueTypes.
		/// </summary>
		private static DNET.FieldValueType[] sm_dnetFieldValueTypes = new DNET.FieldValueType[]
			{
				DNET.FieldValueType.Int8sField,
				DNET.FieldValueType.Int8uField,
				DNET.FieldValueType.Int16sField,
				DNET.FieldValueType.Int16uField,
				DNET.FieldValueType.Int32sField,
				DNET.FieldValueType.Int32uField,
				DNET.FieldValueType.NumberField,
				DNET.FieldValueType.CurrencyField,
				DNET.FieldValueType.BooleanField,
				DNET.FieldValueType.DateField,
				DNET.FieldValueType.TimeField,
				DNET.FieldValueType.StringField,
				DNET.FieldValueType.TransientMemoField,
				DNET.FieldValueType.PersistentMemoField,
				DNET.FieldValueType.BlobField,
				DNET.FieldValueType.DateTimeField,
				(DNET.FieldValueType)(-1),
				(DNET.FieldValueType)(-1),
				(DNET.FieldValueType)(-1),
				(DNET.FieldValueType)(-1),
				DNET.FieldValueType.ChartField,
				DNET.FieldValueType.SameAsInputField,
				DNET.FieldValueType.UnknownField,
				DNET.FieldValueType.Int64sField,
				DNET.FieldValueType.Int64uField,
				DNET.FieldValueType.Recordset,
				DNET.FieldValueType.EmbeddedRecordSetField,
			};

		/// <summary>
		/// Eighteen cells, indices 0 to 17, indexed by the integer value of a DNET special variable
		/// type; none of them is a sentinel.
		/// </summary>
		private static CrINT.CrSpecialFieldTypeEnum[] sm_eromSpecialFieldTypes = new CrINT.CrSpecialFieldTypeEnum[]
			{
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeModificationDate,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeModificationTime,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypePageNumber,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypePrintDate,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeTotalPageCount,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeRecordNumber,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeGroupNumber,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeDataDate,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeDataTime,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeGroupName,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypePrintTime,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypePageNOfM,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeReportTitle,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeFileAuthor,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeFileCreationDate,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeFileName,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypeDataTimeStamp,
				CrINT.CrSpecialFieldTypeEnum.crSpecialFieldTypePrintTimeStamp,
			};

		/// <summary>
		/// Twenty-two cells indexed by the integer value of a CrINT special field type; the entries
		/// between the leading and trailing pairs of -1 sentinels follow the same order as
		/// sm_eromSpecialFieldTypes.
		/// </summary>
		private static DNET.SpecialVarType[] sm_dnetSpecialVarTypes = new DNET.SpecialVarType[]
			{
				(DNET.SpecialVarType)(-1),
				(DNET.SpecialVarType)(-1),
				DNET.SpecialVarType.ModificationDate,
				DNET.SpecialVarType.ModificationTime,
				DNET.SpecialVarType.PageNumber,
				DNET.SpecialVarType.PrintDate,
				DNET.SpecialVarType.TotalPageCount,
				DNET.SpecialVarType.RecordNumber,
				DNET.SpecialVarType.GroupNumber,
				DNET.SpecialVarType.DataDate,
				DNET.SpecialVarType.DataTime,
				DNET.SpecialVarType.GroupName,
				DNET.SpecialVarType.PrintTime,
				DNET.SpecialVarType.PageNofM,
				DNET.SpecialVarType.ReportTitle,
				DNET.SpecialVarType.FileAuthor,
				DNET.SpecialVarType.FileCreationDate,
				DNET.SpecialVarType.Filename,
				DNET.SpecialVarType.DataTimeStamp,
				DNET.SpecialVarType.PrintTimeStamp,
				(DNET.SpecialVarType)(-1),
				(DNET.SpecialVarType)(-1),
			};
		#endregion
	}
}
