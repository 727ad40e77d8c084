/*
 * License types numbered from -1; kcLicenseTypes, at 8, equals the number of entries from
 * kcLicenseNamed through kcLicenseUndefined07.
 */
namespace AlraLios.Enterprise.Desktop	{
public enum kcUserLicenseType {
	kcLicenseNotApplicable = -1,
	kcLicenseNamed,
	kcLicenseConcurrent,
	kcLicenseDesigner,
	kcLicensePerProcessor,
	kcLicensePerServer,
	kcLicenseCrystalCare,
	kcLicenseUndefined06,
	kcLicenseUndefined07,
	kcLicenseTypes
}
}
