using System;
using System.IO;

namespace AlraLios.Shared
{
    /// <summary>
    /// Names that depend on the product's version: its registry key, its configuration section and
    /// the folders its files are installed in.
    /// </summary>
    public sealed class ReportingVersion
    {
        private ReportingVersion()
        {
        }

        /// <summary>Under HKEY_LOCAL_MACHINE.</summary>
        public const string CRYSTAL_REGISTRY_PATH = "SOFTWARE\\AlraLios\\FenraBex\\14.0";

        /// <summary>The web.config section of the report services.</summary>
        public const string CONFIG_NODEPATH = "alraLios/reportServices";

        /// <summary>The product's folder below the development environment's install folder.</summary>
        public const string FENRABEX_SUBDIR = "FenraBex";

        /// <summary>The folder holding the product's libraries: the one this assembly was loaded from.</summary>
        public static string GetDLLPath()
        {
            return Path.GetDirectoryName(typeof(ReportingVersion).Assembly.Location);
        }
    }
}
