/*
 * Holds the five recognized client target strings and compares values against them without regard
 * to case, so callers can test whether a value is recognized or whether two values match.
 */
using System;

namespace AlraLios.Web
{
    internal class ClientTargetValues
    {
        public const string IE5			= "ie5";
        public const string IE4			= "ie4";
        public const string UPLEVEL		= "Uplevel";
        public const string DOWNLEVEL   = "Downlevel";
        public const string AUTO	    = "Auto";

        /// <summary>
        /// Both values go through a case-insensitive String.Compare, so "UPLEVEL" matches
        /// "Uplevel", and two nulls also count as equal.
        /// </summary>
        public static bool AreEqual(String sClientTargetValue1, String sClientTargetValue2)
        {
            if (string.Compare(sClientTargetValue1, sClientTargetValue2, true) == 0)
            {                
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each of the five constants is tried in turn without regard to case, so "AUTO" returns
        /// true, while null or any other string falls through to false.
        /// </summary>
        public static bool IsKnownValue(String sClientTargetProp)
        {
            // see if it is one of the known target values
            if (string.Compare(sClientTargetProp, ClientTargetValues.DOWNLEVEL, true) == 0)
            {                    
                return true;                    
            }        
            else if (string.Compare(sClientTargetProp, ClientTargetValues.UPLEVEL, true) == 0)
            {                    
                return true;
            }
            else if (string.Compare(sClientTargetProp, ClientTargetValues.IE4, true) == 0)
            {                    
                return true;
            }
            else if (string.Compare(sClientTargetProp, ClientTargetValues.IE5, true) == 0)
            {                    
                return true;
            }
            else if (string.Compare(sClientTargetProp, ClientTargetValues.AUTO, true) == 0)
            {                    
                return true;
            }
            return false;
        }

    }
}
