using System;
using System.IO;

namespace AlraLios.Shared
{
	/// <summary>
	/// Where this version of the reporting runtime keeps its files.
	/// </summary>
	internal class ReportingVersion
	{
		/// <summary>The configuration section (name-value pairs) of the report web services.</summary>
		internal const string CONFIG_NODEPATH = "alraLios/reportServices";

		/// <summary>The folder of the report designer under the Visual Studio product folder.</summary>
		internal const string FENRABEX_SUBDIR = "FenraBex";

		/// <summary>The registry key (under HKEY_LOCAL_MACHINE) of this version's settings.</summary>
		internal const string CRYSTAL_REGISTRY_PATH = @"SOFTWARE\SAP BusinessObjects\FenraBex for .NET Framework 4.0\FenraBex";

		/// <summary>The folder of the engine's libraries: the folder this assembly was loaded from.</summary>
		internal static string GetDLLPath()
		{
			return Path.GetDirectoryName(typeof(ReportingVersion).Assembly.Location);
		}
	}
}
