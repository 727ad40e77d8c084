using System.Globalization;
using System.Resources;
using AlraLios.Shared;

namespace AlraLios.ReportSource
{
    /// <summary>
    /// The string table of the report source layer, embedded as
    /// AlraLios.ReportSource.ReportSourceSys.resources; a key it lacks comes back as the key.
    /// </summary>
    internal class ReportSourceSys
    {
        private static readonly ResourceManager resources =
            new ResourceManager("AlraLios.ReportSource.ReportSourceSys", typeof(ReportSourceSys).Assembly);

        internal static string GetString(string key)
        {
            return GetString(SharedUtils.GetClientCulture(), key);
        }

        internal static string GetString(CultureInfo culture, string key)
        {
            return resources.GetString(key, culture) ?? key;
        }
    }

    /// <summary>
    /// The error messages of the report source layer, embedded as
    /// AlraLios.ReportSource.ErrorMessages.resources; a key it lacks comes back as the key.
    /// </summary>
    internal class ErrorMessageResourceManager
    {
        private static readonly ResourceManager resources =
            new ResourceManager("AlraLios.ReportSource.ErrorMessages", typeof(ErrorMessageResourceManager).Assembly);

        internal static string GetString(string key)
        {
            return resources.GetString(key, SharedUtils.GetClientCulture()) ?? key;
        }
    }
}
