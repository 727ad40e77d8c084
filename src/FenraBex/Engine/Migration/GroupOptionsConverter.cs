/*
 * Converts grouping date and time conditions between CrDateConditionEnum and
 * AlraLios.Shared.DateTimeCondition through two parallel static arrays. Each method casts its
 * argument to int and reads that slot of the opposite array.
 */
namespace AlraLios.FenraBex.Engine.Migration
{
    using AlraLios.ReportAppServer.DataDefModel;
    using AlraLios.Shared;

    internal class GroupOptionsConverter
    {
        /// <summary>
        /// Both tables hold twelve conditions in matching order, from Daily at slot 0 to ByAMPM at
        /// slot 11. Adding a condition means inserting it at the same slot in each array.
        /// </summary>
        private static CrDateConditionEnum[] sm_eromDateConditions = new CrDateConditionEnum[] { CrDateConditionEnum.crDateConditionDaily, CrDateConditionEnum.crDateConditionWeekly, CrDateConditionEnum.crDateConditionBiweekly, CrDateConditionEnum.crDateConditionSemimonthly, CrDateConditionEnum.crDateConditionMonthly, CrDateConditionEnum.crDateConditionQuarterly, CrDateConditionEnum.crDateConditionSemiannually, CrDateConditionEnum.crDateConditionAnnually, CrDateConditionEnum.crDateConditionBySecond, CrDateConditionEnum.crDateConditionByMinute, CrDateConditionEnum.crDateConditionByHour, CrDateConditionEnum.crDateConditionByAMPM };
        private static AlraLios.Shared.DateTimeCondition[] sm_dnetDateTimeConditions = new AlraLios.Shared.DateTimeCondition[] { AlraLios.Shared.DateTimeCondition.Daily, AlraLios.Shared.DateTimeCondition.Weekly, AlraLios.Shared.DateTimeCondition.Biweekly, AlraLios.Shared.DateTimeCondition.Semimonthly, AlraLios.Shared.DateTimeCondition.Monthly, AlraLios.Shared.DateTimeCondition.Quarterly, AlraLios.Shared.DateTimeCondition.SemiAnnually, AlraLios.Shared.DateTimeCondition.Annually, AlraLios.Shared.DateTimeCondition.BySecond, AlraLios.Shared.DateTimeCondition.ByMinute, AlraLios.Shared.DateTimeCondition.ByHour, AlraLios.Shared.DateTimeCondition.ByAMPM };

        public static AlraLios.Shared.DateTimeCondition EROMDateConditionToDNETDateTimeCondition(AlraLios.ReportAppServer.DataDefModel.CrDateConditionEnum eDateCondition)
        {
            // For example, integer 4 gives Monthly. Integers outside 0 to 11 throw
            // IndexOutOfRangeException.
            return sm_dnetDateTimeConditions[(int) eDateCondition];
        }

        public static AlraLios.ReportAppServer.DataDefModel.CrDateConditionEnum DNETDateTimeConditionToEROMDateCondition(AlraLios.Shared.DateTimeCondition eDateTimeCondition)
        {
            // The reverse lookup reads the same positions, so 7 gives crDateConditionAnnually.
            return sm_eromDateConditions[(int) eDateTimeCondition];
        }
    }
}
