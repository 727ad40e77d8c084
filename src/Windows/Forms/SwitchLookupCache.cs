/*
 * Holds one static string-to-int dictionary, which stays null until something assigns it.
 */
using System.Collections.Generic;

internal class SwitchLookupCache
{
   internal static Dictionary<string, int> StringSwitchMap;
}
