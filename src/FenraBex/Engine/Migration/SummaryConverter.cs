/*
 * Converts summary operations and running-total conditions in both directions between the report
 * model's Cr enums and the Shared enums. Each method casts its argument to int and uses it as an
 * index into a static array whose element order follows the source enum. That makes each pair of
 * arrays a positional mapping: the entry at index i in one array is the counterpart of the entry
 * at index i in the other. The summary arrays hold nineteen entries each and the running-total
 * arrays four, all listing matching names in the same order. Inserting or reordering a member in
 * any of these enums without updating the array in the same position silently maps to the wrong
 * member. There is no sentinel or range check, so an int past the end of an array throws
 * IndexOutOfRangeException.
 */
using System;
using AlraLios.Shared;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine.Migration
{
	internal class SummaryConverter
	{
        /// <summary>
        /// The input's integer value selects the slot directly. An input whose int is 6 yields
        /// SummaryOperation.Count.
        /// </summary>
        public static SummaryOperation EROMSummaryOperationToDNETSummaryOperation(CrSummaryOperationEnum eSummaryOperation)
        {
            // A negative int, or one of 19 or more, throws IndexOutOfRangeException.
            return sm_dnetSummaryOperations[(int)eSummaryOperation];
        }

        /// <summary>
        /// Reverse lookup. Its correctness depends on sm_eromSummaryOperations following
        /// SummaryOperation's declaration order.
        /// </summary>
        public static CrSummaryOperationEnum DNETSummaryOperationToEROMSummaryOperation(SummaryOperation eSummaryOperation)
        {
            // For example, a SummaryOperation whose int is 9 returns
            // crSummaryOperationDistinctCount.
            return sm_eromSummaryOperations[(int)eSummaryOperation];
        }

        /// <summary>
        /// Uses the four-entry array. An input whose int is 2 yields
        /// RunningTotalCondition.OnChangeOfGroup.
        /// </summary>
        public static RunningTotalCondition EROMRunningTotalConditionToDNETRunningTotalCondition(CrRunningTotalConditionEnum eRunningTotalCondition)
        {
            // Only ints from 0 to 3 are accepted. Any other value throws IndexOutOfRangeException.
            return sm_dnetRunningTotalConditions[(int)eRunningTotalCondition];
        }

        /// <summary>
        /// Reverse of the running-total mapping, also limited to indexes 0 to 3.
        /// </summary>
        public static CrRunningTotalConditionEnum DNETRunningTotalConditionToEROMRunningTotalCondition(RunningTotalCondition eRunningTotalCondition)
        {
            // For example, a RunningTotalCondition whose int is 3 returns
            // crRunningTotalConditionOnFormula.
            return sm_eromRunningTotalConditions[(int)eRunningTotalCondition];
        }

        // Order must match order of SummaryOperation enum.
        private static CrSummaryOperationEnum[] sm_eromSummaryOperations = new CrSummaryOperationEnum[]
        {
            CrSummaryOperationEnum.crSummaryOperationSum,
            CrSummaryOperationEnum.crSummaryOperationAverage,
            CrSummaryOperationEnum.crSummaryOperationSampleVariance,
            CrSummaryOperationEnum.crSummaryOperationSampleStandardDeviation,
            CrSummaryOperationEnum.crSummaryOperationMaximum,
            CrSummaryOperationEnum.crSummaryOperationMinimum,
            CrSummaryOperationEnum.crSummaryOperationCount,
            CrSummaryOperationEnum.crSummaryOperationPopVariance,
            CrSummaryOperationEnum.crSummaryOperationPopStandardDeviation,
            CrSummaryOperationEnum.crSummaryOperationDistinctCount,
            CrSummaryOperationEnum.crSummaryOperationCorrelation,
            CrSummaryOperationEnum.crSummaryOperationCovariance,
            CrSummaryOperationEnum.crSummaryOperationWeightedAvg,
            CrSummaryOperationEnum.crSummaryOperationMedian,
            CrSummaryOperationEnum.crSummaryOperationPercentile,
            CrSummaryOperationEnum.crSummaryOperationNthLargest,
            CrSummaryOperationEnum.crSummaryOperationNthSmallest,
            CrSummaryOperationEnum.crSummaryOperationMode,
            CrSummaryOperationEnum.crSummaryOperationNthMostFrequent,
        };

        // Order must match order of CrSummaryOperationEnum.
        private static SummaryOperation[] sm_dnetSummaryOperations = new SummaryOperation[]
        {
            SummaryOperation.Sum,
            SummaryOperation.Average,
            SummaryOperation.SampleVariance,
            SummaryOperation.SampleStandardDeviation,
            SummaryOperation.Maximum,
            SummaryOperation.Minimum,
            SummaryOperation.Count,
            SummaryOperation.PopVariance,
            SummaryOperation.PopStandardDeviation,
            SummaryOperation.DistinctCount,
            SummaryOperation.Correlation,
            SummaryOperation.Covariance,
            SummaryOperation.WeightedAvg,
            SummaryOperation.Median,
            SummaryOperation.Percentile,
            SummaryOperation.NthLargest,
            SummaryOperation.NthSmallest,
            SummaryOperation.Mode,
            SummaryOperation.NthMostFrequent,
        };

        // Order must match order of RunningTotalCondition enum.
        private static CrRunningTotalConditionEnum[] sm_eromRunningTotalConditions = new CrRunningTotalConditionEnum[]
        {
            CrRunningTotalConditionEnum.crRunningTotalConditionNoCondition,
            CrRunningTotalConditionEnum.crRunningTotalConditionOnChangeOfField,
            CrRunningTotalConditionEnum.crRunningTotalConditionOnChangeOfGroup,
            CrRunningTotalConditionEnum.crRunningTotalConditionOnFormula,
        };

        // Order must match order of CrRunningTotalConditionEnum.
        private static RunningTotalCondition[] sm_dnetRunningTotalConditions = new RunningTotalCondition[]
        {
            RunningTotalCondition.NoCondition,
            RunningTotalCondition.OnChangeOfField,
            RunningTotalCondition.OnChangeOfGroup,
            RunningTotalCondition.OnFormula,
        };
	}
}
