namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// The client date formatting that DateTimeControl asks of AlraLios.Shared.SharedUtils (041), which
	/// lacks FormatJsDateScriptKey and FormatJsDate: a script function formatJsDate(date) that writes a
	/// date in the given .NET short date pattern (d, dd, M, MM, yy, yyyy; other characters as they are).
	/// </summary>
	internal static class SharedUtils
	{
		internal const string FormatJsDateScriptKey = "AlraLiosFormatJsDate";

		internal static string FormatJsDate(string shortDatePattern)
		{
			return "<script type=\"text/javascript\">\nfunction formatJsDate(date) {\n"
				+ " var p = '" + shortDatePattern.Replace("\\", "\\\\").Replace("'", "\\'") + "';\n"
				+ " var two = function (n) { return (n < 10 ? '0' : '') + n; };\n"
				+ " return p.replace(/yyyy|yy|MM|M|dd|d/g, function (t) {\n"
				+ "  switch (t) { case 'yyyy': return '' + date.getFullYear(); case 'yy': return two(date.getFullYear() % 100);\n"
				+ "   case 'MM': return two(date.getMonth() + 1); case 'M': return '' + (date.getMonth() + 1);\n"
				+ "   case 'dd': return two(date.getDate()); default: return '' + date.getDate(); }\n"
				+ " });\n}\n</script>\n";
		}
	}
}
