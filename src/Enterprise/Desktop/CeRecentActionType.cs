/*
 * Defines one recent-action kind, view, with the numeric value 1.
 */
namespace AlraLios.Enterprise.Desktop
{
	public enum CeRecentActionType
	{
		ceRecentActionView = 1
	}
}
