/*
 * Selects which Type to create for a report-model object by testing the interfaces it implements.
 * Fields, sorts and report objects each have their own method. Each method returns the Type of the
 * first interface that matches. The report-object method then falls back to the object's Kind
 * property. An input that matches nothing throws NotImplementedException.
 */
using System;
using System.Security.Permissions;
using System.Web;
using AlraLios.Shared;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine.Migration
{
	/// <summary>
	/// Under code access security, derived classes and immediate callers must hold
	/// AspNetHostingPermission.
	/// </summary>
	[AspNetHostingPermission(SecurityAction.InheritanceDemand)]
	[AspNetHostingPermission(SecurityAction.LinkDemand)]
	internal class TypeConverter
	{
		/// <summary>
		/// An object implementing more than one of these interfaces maps to the first match.
		/// Reordering the checks can change the returned Type.
		/// </summary>
		public static Type EROMFieldToDNETFieldDefinition(ISCRField field)
		{
			if (field is ISCRDBField)
			{
				return typeof(DatabaseFieldDefinition);
			}
			if (field is ISCRFormulaField)
			{
				return typeof(FormulaFieldDefinition);
			}
			if (field is ISCRParameterField)
			{
				return typeof(ParameterFieldDefinition);
			}
            // The running-total check comes before the summary check, so a field implementing both
            // maps to RunningTotalFieldDefinition.
            if (field is ISCRRunningTotalField)
            {
                return typeof(RunningTotalFieldDefinition);
            }
            if (field is ISCRSummaryField)
            {
                return typeof(SummaryFieldDefinition);
            }
			if (field is ISCRSpecialField)
			{
				return typeof(SpecialVarFieldDefinition);
			}
			
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// There is no failure case here: any sort that is not an ISCRTopNSort maps to plain
		/// SortField.
		/// </summary>
		public static Type EROMSortToDNETSortField(ISCRSort sort)
		{
			if (sort is ISCRTopNSort)
			{
				return typeof(TopBottomNSortField);
			}
			return typeof(SortField);
		}

        /// <summary>
        /// Checks thirteen object interfaces in order and returns the Type for the first one the
        /// object implements.
        /// </summary>
        public static Type EROMReportObjectToDNETReportObject(ISCRReportObject obj)
        {
            if (obj is ISCRFieldObject)
            {
                return typeof(FieldObject);
            }
            if (obj is ISCRFieldHeadingObject)
            {
                return typeof(FieldHeadingObject);
            }
            if (obj is ISCRTextObject)
            {
                return typeof(TextObject);
            }
            if (obj is ISCRBoxObject)
            {
                return typeof(BoxObject);
            }
            if (obj is ISCRLineObject)
            {
                return typeof(LineObject);
            }
            if (obj is ISCRChartObject)
            {
                return typeof(ChartObject);
            }
            if (obj is ISCRSubreportObject)
            {
                return typeof(SubreportObject);
            }
            if (obj is ISCRPictureObject)
            {
                return typeof(PictureObject);
            }
            if (obj is ISCRCrossTabObject)
            {
                return typeof(CrossTabObject);
            }
            if (obj is ISCROlapGridObject)
            {
                return typeof(OlapGridObject);
            }
            if (obj is ISCRMapObject)
            {
                return typeof(MapObject);
            }
            if (obj is ISCRBlobFieldObject)
            {
                return typeof(BlobFieldObject);
            }
            if (obj is ISCRFlashObject)
            {
                return typeof(FlashObject);
            }

            // This is reached only when no interface matched. Map, OLAP grid and flash objects are
            // then still recognised by their Kind value, giving the same Types as their interface
            // checks.
            switch (obj.Kind)
            {
                case CrReportObjectKindEnum.crReportObjectKindMap:
                    return typeof(MapObject);
                case CrReportObjectKindEnum.crReportObjectKindOlapGrid:
                    return typeof(OlapGridObject);
                case CrReportObjectKindEnum.crReportObjectKindFlash:
                    return typeof(FlashObject);
                // Any other Kind throws here.
                default:
                    throw new System.NotImplementedException();
            }
        }
	}
}
