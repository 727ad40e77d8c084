using System;
using AlraLios.Shared;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine.Migration
{
	/// <summary>
	/// The two private tables must stay mirror images: entry n in one maps to entry n in the other,
	/// so adding a kind means appending it at the same position in both arrays.
	/// </summary>
	internal class ObjectConverter
	{
        #region Public Members

        /// <summary>
        /// Converts a report server object kind to the matching ReportObjectKind.
        /// </summary>
        /// <param name="eReportObjectKind"></param>
        /// <returns></returns>
        public static ReportObjectKind EROMReportObjectKindToDNETReportObjectKind(CrReportObjectKindEnum eReportObjectKind)
        {
            // The enum value is used directly as an array index, so this relies on each report
            // server kind's numeric value equaling its position in sm_dnetReportObjectKinds; a
            // value past the last entry throws IndexOutOfRangeException rather than
            // NotSupportedException.
            ReportObjectKind reportObjKind = sm_dnetReportObjectKinds[(int)eReportObjectKind];
            
            // Slot 0 holds -1 as the "no counterpart" marker; any negative entry means the kind
            // cannot be translated.
            if ((int)reportObjKind < 0)
                throw new NotSupportedException();

            return reportObjKind;
        }

        /// <summary>
        /// Converts a ReportObjectKind to the matching report server object kind.
        /// </summary>
        /// <param name="eReportObjectKind"></param>
        /// <returns></returns>
        public static CrReportObjectKindEnum DNETReportObjectKindToEROMReportObjectKind(ReportObjectKind eReportObjectKind)
        {
            // Indexing by the ReportObjectKind value assumes its numbering matches the order of
            // sm_eromReportObjectKinds, with slot 0 unused; a value outside the array throws
            // IndexOutOfRangeException.
            CrReportObjectKindEnum reportObjKind = sm_eromReportObjectKinds[(int)eReportObjectKind];

            // A -1 entry marks a kind with no report server counterpart, rejected here instead of
            // returned as an invalid enum value.
            if ((int)reportObjKind < 0)
                throw new NotSupportedException();

            return reportObjKind;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Static array that maps ReportObjectKind values to report server object kinds.
        /// </summary>
        private static CrReportObjectKindEnum[] sm_eromReportObjectKinds =
    {
        (CrReportObjectKindEnum)(-1),                        // not supported
        CrReportObjectKindEnum.crReportObjectKindField,       // FieldObject
        CrReportObjectKindEnum.crReportObjectKindText,        // TextObject
        CrReportObjectKindEnum.crReportObjectKindLine,        // LineObject
        CrReportObjectKindEnum.crReportObjectKindBox,         // BoxObject
        CrReportObjectKindEnum.crReportObjectKindSubreport,   // SubreportObject
        CrReportObjectKindEnum.crReportObjectKindPicture,     // PictureObject
        CrReportObjectKindEnum.crReportObjectKindChart,       // ChartObject
        CrReportObjectKindEnum.crReportObjectKindCrossTab,    // CrossTabObject
        CrReportObjectKindEnum.crReportObjectKindBlobField,   // BlobFieldObject
        CrReportObjectKindEnum.crReportObjectKindMap,         // MapObject
        CrReportObjectKindEnum.crReportObjectKindOlapGrid,    // OlapGridObject
        CrReportObjectKindEnum.crReportObjectKindFieldHeading, // FieldHeadingObject
        CrReportObjectKindEnum.crReportObjectKindFlash,       // FlashObject
    };

        /// <summary>
        /// Static array that maps report server object kinds to ReportObjectKind values.
        /// </summary>
        private static ReportObjectKind[] sm_dnetReportObjectKinds =
    {
        (ReportObjectKind)(-1),                 // not supported
        ReportObjectKind.FieldObject,           // CrReportObjectKindEnum.crReportObjectKindField
        ReportObjectKind.TextObject,            // CrReportObjectKindEnum.crReportObjectKindText
        ReportObjectKind.LineObject,            // CrReportObjectKindEnum.crReportObjectKindLine
        ReportObjectKind.BoxObject,             // CrReportObjectKindEnum.crReportObjectKindBox
        ReportObjectKind.SubreportObject,       // CrReportObjectKindEnum.crReportObjectKindSubreport
        ReportObjectKind.PictureObject,         // CrReportObjectKindEnum.crReportObjectKindPicture
        ReportObjectKind.ChartObject,           // CrReportObjectKindEnum.crReportObjectKindChart
        ReportObjectKind.CrossTabObject,        // CrReportObjectKindEnum.crReportObjectKindCrossTab
        ReportObjectKind.BlobFieldObject,       // CrReportObjectKindEnum.crReportObjectKindBlobField
        ReportObjectKind.MapObject,             // CrReportObjectKindEnum.crReportObjectKindMap
        ReportObjectKind.OlapGridObject,        // CrReportObjectKindEnum.crReportObjectKindOlapGrid
        ReportObjectKind.FieldHeadingObject,    // CrReportObjectKindEnum.crReportObjectKindFieldHeading
        ReportObjectKind.FlashObject,           // CrReportObjectKindEnum.crReportObjectKindFlash
    };

        #endregion
	}
}
