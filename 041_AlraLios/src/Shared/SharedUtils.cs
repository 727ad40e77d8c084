using System.Globalization;
using System.Threading;

namespace AlraLios.Shared
{
    /// <summary>
    /// Helpers that the viewers, the engine and the designers share.
    /// </summary>
    public class SharedUtils
    {
        /// <summary>
        /// The culture that strings are looked up in: the one the current thread shows its UI in.
        /// </summary>
        public static CultureInfo GetClientCulture()
        {
            return Thread.CurrentThread.CurrentUICulture;
        }
    }
}
