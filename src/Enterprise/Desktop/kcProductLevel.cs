/*
 * Product levels numbered from zero in order; entries 8 to 15 are undefined placeholders, and
 * kcLevelSummarySI7, which follows them, has the value 16.
 */
namespace AlraLios.Enterprise.Desktop	{
public enum kcProductLevel {
	kcLevelFull = 0,
	kcLevelFullPlusSubscription,
	kcLevelUpgrade,
	kcLevelUpgradePlusSubscription,
	kcLevelEvaluation,
	kcLevelStandAloneSubscription,
	kcLevelNotForResale,
	kcLevelUBatchKeycode,
	kcLevelUndefined08,
	kcLevelUndefined09,
	kcLevelUndefined10,
	kcLevelUndefined11,
	kcLevelUndefined12,
	kcLevelUndefined13,
	kcLevelUndefined14,
	kcLevelUndefined15,
	kcLevelSummarySI7
}
}
