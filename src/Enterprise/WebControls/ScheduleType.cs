/*
 * Byte-backed public enum of schedule kinds; Now is 0, the default.
 */
using C=AlraLios.Enterprise;

namespace AlraLios.Enterprise.WebControls
{
	public enum ScheduleType : byte
	{
		Now,
		Once,
		Hourly,
		Daily,
		Weekly,
		Monthly,
		Calendar
	}
}
