/*
 * Language values numbered from zero in order, so kcLangNotApplicable is 10 and the undefined
 * entries run from 13 to 15.
 */
namespace AlraLios.Enterprise.Desktop	{
public enum kcLanguage {
	kcLangEnglish = 0,
	kcLangFrench,
	kcLangGerman,
	kcLangSpanish,
	kcLangItalian,
	kcLangJapanese,
	kcLangPortuguese,
	kcLangSimpleChinese,
	kcLangTraditionalChinese,
	kcLangKorean,
	kcLangNotApplicable,
	kcLangDanish,
	kcLangDutch,
	kcLangUndefined13,
	kcLangUndefined14,
	kcLangUndefined15
}
}
