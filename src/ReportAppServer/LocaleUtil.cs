using System.Globalization;

namespace AlraLios.ReportAppServer
{
	/// <summary>
	/// The locale the report application server is asked for names and texts in.
	/// </summary>
	internal class LocaleUtil
	{
		/// <summary>The locale id of the current thread's UI culture.</summary>
		internal static int CurrentLocaleID
		{
			get { return CultureInfo.CurrentUICulture.LCID; }
		}
	}
}
