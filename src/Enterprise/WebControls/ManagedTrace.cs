using System.Diagnostics;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Writes a trace line under a category when the caller's switch is on (the controls pass their
	/// TraceSwitch level), with the value given, if any.
	/// </summary>
	internal static class ManagedTrace
	{
		internal static void To(bool enabled, string category, string message, object value)
		{
			if (!enabled) return;
			Trace.WriteLine(value == null ? message : message + " " + value, category);
		}
	}
}
