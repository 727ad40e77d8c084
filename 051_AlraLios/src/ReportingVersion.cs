using System;
using System.IO;

namespace AlraLios.Shared
{
	/// <summary>
	/// Where this version of the reporting runtime keeps its files.
	/// </summary>
	internal class ReportingVersion
	{
		/// <summary>The folder of the engine's libraries: the folder this assembly was loaded from.</summary>
		internal static string GetDLLPath()
		{
			return Path.GetDirectoryName(typeof(ReportingVersion).Assembly.Location);
		}
	}
}
