/*
 * Holds the recognized client target strings and compares them ignoring case, so a value such as
 * "UPLEVEL" matches the constant "Uplevel".
 */
namespace AlraLios.Web
{
using System;

    internal 
    class ClientTargetValues
    {
	
		// Known Values:
		internal const string IE5="ie5";
		internal const string IE4="ie4";
		internal const string UPLEVEL="Uplevel";
		internal const string DOWNLEVEL="Downlevel";
		internal const string AUTO="Auto";

		internal static bool AreEqual(string sClientTargetValue1, string sClientTargetValue2 )
		{
			// Ignoring case, "IE5" and "ie5" compare as zero and count as equal, and two nulls
			// also compare equal.
			if( 0 == String.Compare( sClientTargetValue1, sClientTargetValue2, true ) ) 
			 return true;
			
			return false;
		}

		internal static bool IsKnownValue(string sClientTargetProp)
		{
			// A null value matches none of the five constants, so it is reported as unknown.
			if (0 == String.Compare(sClientTargetProp, DOWNLEVEL, true))
				return true;
			if (0 == String.Compare(sClientTargetProp, UPLEVEL, true))
				return true;
			if (0 == String.Compare(sClientTargetProp, IE4, true))
				return true;
			if (0 == String.Compare(sClientTargetProp, IE5, true))
				return true;
			if(0 == String.Compare(sClientTargetProp, AUTO, true))
				return true;

			return false;
		} 
    }
}
