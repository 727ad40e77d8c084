/*
 * Converts area section kinds between CrAreaSectionKindEnum and AreaSectionKind in both
 * directions. Each direction handles the unknown or invalid kind first, then looks up the target
 * value in a static table indexed by the source kind's integer value.
 */
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine.Migration
{
	internal class AreaConverter
	{
        public static AreaSectionKind EROMAreaSectionKindToDNETAreaSectionKind(CrAreaSectionKindEnum eAreaSectionKind)
		{
			if(eAreaSectionKind == CrAreaSectionKindEnum.crAreaSectionKindUnknown)
			{
                return AreaSectionKind.Invalid;
			}
			// Example: a kind whose integer value is 3 returns sm_dnetAreaSectionKinds[3],
			// AreaSectionKind.GroupHeader. An integer outside 0 to 8 throws
			// IndexOutOfRangeException.
			return sm_dnetAreaSectionKinds[(int)eAreaSectionKind];
		}

        public static CrAreaSectionKindEnum DNETAreaSectionKindToEROMAreaSectionKind(AreaSectionKind eAreaSectionKind)
		{
            if (eAreaSectionKind == AreaSectionKind.Invalid)
			{
				return CrAreaSectionKindEnum.crAreaSectionKindUnknown;
			}
			// Indexed by the AreaSectionKind integer value; positions 0 and 6 hold raw casts of 0
			// and -1, which are returned as they are.
			return sm_eromAreaSectionKinds[(int)eAreaSectionKind];
		}

        #region Private Static Variables
        /// <summary>
        /// Nine entries; position k here lines up with position k in sm_dnetAreaSectionKinds, so
        /// the two conversions mirror each other.
        /// </summary>
        private static CrAreaSectionKindEnum[] sm_eromAreaSectionKinds = 
			{
				(CrAreaSectionKindEnum)0,
				CrAreaSectionKindEnum.crAreaSectionKindReportHeader,
				CrAreaSectionKindEnum.crAreaSectionKindPageHeader,
				CrAreaSectionKindEnum.crAreaSectionKindGroupHeader,
				CrAreaSectionKindEnum.crAreaSectionKindDetail,
				CrAreaSectionKindEnum.crAreaSectionKindGroupFooter,
				(CrAreaSectionKindEnum)(-1),
				CrAreaSectionKindEnum.crAreaSectionKindPageFooter,
				CrAreaSectionKindEnum.crAreaSectionKindReportFooter
			};

        private static AreaSectionKind[] sm_dnetAreaSectionKinds = 
			{
                (AreaSectionKind)0,
                AreaSectionKind.ReportHeader,
                AreaSectionKind.PageHeader,
                AreaSectionKind.GroupHeader,
                AreaSectionKind.Detail,
                AreaSectionKind.GroupFooter,
                (AreaSectionKind)(-1),
                AreaSectionKind.PageFooter,
                AreaSectionKind.ReportFooter
			};
        #endregion
	}
}
