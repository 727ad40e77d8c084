/*
 * Version levels valued at the version number times one hundred, so 8.5 maps to 850.
 */
namespace AlraLios.Enterprise
{
	public enum CeAPSVersion
	{
		ceAPSVersion8_0 = 800,
		ceAPSVersion8_5 = 850,
		ceAPSVersion9_0 = 900,
		ceAPSVersion10_0 = 1000,
		ceAPSVersion11_0 = 1100,
	    ceAPSVersion11_5 = 1150,
		ceAPSVersion12_0 = 1200,
		ceAPSVersion14_0 = 1400
	}
}
