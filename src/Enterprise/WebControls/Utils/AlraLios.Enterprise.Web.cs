/*
 * Converts a UTC DateTime to the local time of a named Windows time zone by reading time zone
 * rules from the registry and passing them to kernel32. The static constructor runs once per
 * process and fills a shared list with one TimeZoneInfoHelper per registry subkey, each holding
 * its names and the rule block decoded from the binary "Tzi" value. A conversion call maps an enum
 * to a standard name, finds the first list entry whose standard name matches, copies its rules
 * into a TIME_ZONE_INFORMATION and lets SystemTimeToTzSpecificLocalTime do the work. DateTime
 * values move to and from the native SYSTEMTIME form through FILETIME helpers. The conversion
 * methods read only the shared list, so any instance gives the same results, including one made
 * with the public constructor.
 */
namespace AlraLios.Enterprise.WebControls.Utils {
    
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;
    
    
    /// <summary>
    /// Each instance holds one registry time zone entry, and the class is also the entry point for
    /// conversions; entries are created and filled only by the static constructor and live in the
    /// static list.
    /// </summary>
    public class TimeZoneInfoHelper {
        private const string KERNEL32 = "kernel32.dll";
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; the conversion
        /// methods search it in registry subkey order.
        /// </summary>
        private static System.Collections.ArrayList _timeZones = null;
        private string displayName;
        private string standardName;
        private string daylightName;
        /// <summary>
        /// Rule block decoded from the "Tzi" registry value; only this field and standardName take
        /// part in conversions.
        /// </summary>
        private TZI tzi;
        
        /// <summary>
        /// Takes the rules in lpTimeZone rather than the machine's own zone, so any listed zone can
        /// be the target of a conversion.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SystemTimeToTzSpecificLocalTime")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SystemTimeToTzSpecificLocalTime([System.Runtime.InteropServices.In()] ref TIME_ZONE_INFORMATION lpTimeZone, [System.Runtime.InteropServices.In()] ref SYSTEMTIME lpUniversalTime, out SYSTEMTIME lpLocalTime);

        /// <summary>
        /// Used by SystemTimeToDateTime to pack calendar fields back into a 64-bit value.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="SystemTimeToFileTime")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SystemTimeToFileTime([System.Runtime.InteropServices.In()] ref SYSTEMTIME lpSystemTime, out System.Runtime.InteropServices.FILETIME lpFileTime);

        /// <summary>
        /// Used by DateTimeToSystemTime to expand a 64-bit value into year, month, day and time
        /// fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="FileTimeToSystemTime")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FileTimeToSystemTime([System.Runtime.InteropServices.In()] ref System.Runtime.InteropServices.FILETIME lpFileTime, out SYSTEMTIME lpSystemTime);

        /// <summary>
        /// Runs once, before the first use of the type, and builds one entry for every subkey under
        /// the Time Zones key. An ArgumentException thrown by InitTzi here reaches callers wrapped
        /// in a TypeInitializationException, and the type then stays unusable for the rest of the
        /// process.
        /// </summary>
        static TimeZoneInfoHelper() {
            _timeZones = null;
            _timeZones = new ArrayList();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Time Zones")) {
                string[] timeZones = key.GetSubKeyNames();
                foreach (string timeZone in timeZones) {
                    using (RegistryKey info = key.OpenSubKey(timeZone)) {
                        TimeZoneInfoHelper timeZoneInfo = new TimeZoneInfoHelper();
                        // Values are cast directly, so each name field takes whatever the subkey
                        // holds under Display, Std and Dlt, and a missing value leaves the field
                        // null; Std is the name later compared with ZoneName.
                        timeZoneInfo.displayName = ((string)(info.GetValue("Display")));
                        timeZoneInfo.standardName = ((string)(info.GetValue("Std")));
                        timeZoneInfo.daylightName = ((string)(info.GetValue("Dlt")));
                        // The raw bytes are decoded into the entry's tzi field before the entry is
                        // added, so every listed entry has its rules set.
                        timeZoneInfo.InitTzi(((byte[])(info.GetValue("Tzi"))));
                        _timeZones.Add(timeZoneInfo);
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies the registry byte block into TZI by pinning the array and marshalling from its
        /// address. The size check guards the copy: TZI is three 4-byte ints followed by two
        /// 16-byte SYSTEMTIMEs, so Marshal.SizeOf gives 3×4 + 2×16 = 44, and any other length
        /// throws before memory is read.
        /// </summary>
        private void InitTzi(byte[] info) {
            if ((info.Length != Marshal.SizeOf(tzi))) {
                throw new System.ArgumentException("Information size is incorrect", "info");
            }
            // Pinning stops the garbage collector from moving the array while its address is in
            // use.
            System.Runtime.InteropServices.GCHandle ptrHandle = System.Runtime.InteropServices.GCHandle.Alloc(info, GCHandleType.Pinned);
            try {
                tzi = ((TZI)(Marshal.PtrToStructure(ptrHandle.AddrOfPinnedObject(), typeof(TZI))));
            }
            finally {
                // Freed in finally so the pin is released even if PtrToStructure throws.
                ptrHandle.Free();
            }
        }

        public TimeZoneInfoHelper() {
        }
        
        /// <summary>
        /// Splits the DateTime tick count into the two 32-bit halves of a FILETIME and lets
        /// kernel32 expand it into calendar fields.
        /// </summary>
        private static SYSTEMTIME DateTimeToSystemTime(System.DateTime dt) {
            System.Runtime.InteropServices.FILETIME fileTime = new System.Runtime.InteropServices.FILETIME();
            fileTime.dwHighDateTime = ((int)((dt.Ticks >> 32)));
            // Masking keeps only the low 32 bits; for example, a tick count of 4294967301 gives a
            // high half of 1 and a low half of 5.
            fileTime.dwLowDateTime = ((int)((dt.Ticks & 4294967295)));
            SYSTEMTIME sysTime;
            FileTimeToSystemTime(ref fileTime, out sysTime);
            return sysTime;
        }
        
        /// <summary>
        /// Reverses DateTimeToSystemTime: kernel32 packs the calendar fields into a FILETIME, and
        /// the two halves are rejoined into the tick count of a new DateTime.
        /// </summary>
        private static System.DateTime SystemTimeToDateTime(ref SYSTEMTIME st) {
            System.Runtime.InteropServices.FILETIME fileTime = new System.Runtime.InteropServices.FILETIME();
            SystemTimeToFileTime(ref st, out fileTime);
            // The low half is cast to uint before widening so its top bit is not sign-extended; a
            // low field of -1 becomes 4294967295 instead of a value with all 64 bits set, which
            // would wipe out the high half under the OR.
            System.DateTime dt = new System.DateTime(((((long)(fileTime.dwHighDateTime)) << 32) 
                            | ((uint)(fileTime.dwLowDateTime))));
            return dt;
        }

        /// <summary>
        /// Returns a time zone's local time equivalent of a UTC time
        /// </summary>
        /// <param name="CurrentTime">time to be converted</param>
        /// <param name="TimeZone">target time zone</param>
        /// <returns>target time zone's local time equivalent of current time</returns>
        public System.DateTime GetTargetLocalTimeFromUTC(System.DateTime CurrentTime, AlraLios.Enterprise.CeTimeZone TimeZone) {
            // Translates the enum to a registry standard name first; the empty string, returned
            // for ceTimeZoneDefault or an unmapped value, ends the call early with DateTime.Now,
            // the machine's local time, instead of a converted value.
            string zoneName = GetUTCOffSetDisplayName(TimeZone);
            if (zoneName == "") {
                return System.DateTime.Now;
            }
            // A named zone goes through the string overload, so both overloads share one lookup
            // and conversion path.
            return GetTargetLocalTimeFromUTC(CurrentTime, zoneName);
        }
        
        /// <summary>
        /// Returns a time zone's local time equivalent of a UTC time
        /// </summary>
        /// <param name="CurrentTime">time to be converted</param>
        /// <param name="ZoneName">name of target time zone</param>
        /// <returns>target time zone's local time equivalent of current time</returns>
        public System.DateTime GetTargetLocalTimeFromUTC(System.DateTime CurrentTime, string ZoneName) {
            SYSTEMTIME currentSystemTime = DateTimeToSystemTime(CurrentTime);
            SYSTEMTIME targetSystemTime;
            // Starts with every numeric field zero and both name fields null; if no entry's
            // standard name equals ZoneName, it is passed to kernel32 in that state.
            TIME_ZONE_INFORMATION targetTimeZoneInfo = new TIME_ZONE_INFORMATION();

            foreach (TimeZoneInfoHelper timeZoneInfoListValue in _timeZones) {
                // The comparison is exact and case-sensitive against the registry "Std" value, so
                // the strings from GetUTCOffSetDisplayName must match it character for character.
                if (timeZoneInfoListValue.standardName == ZoneName) {
                    // found the one we are looking for
                    TZI tzi2 = timeZoneInfoListValue.tzi;
                    // Only the bias and transition fields are copied; the name fields stay null
                    // because the conversion needs only the rules.
                    targetTimeZoneInfo.Bias = tzi2.bias;
                    targetTimeZoneInfo.StandardDate = tzi2.standardDate;
                    targetTimeZoneInfo.StandardBias = tzi2.standardBias;
                    targetTimeZoneInfo.DaylightDate = tzi2.daylightDate;
                    targetTimeZoneInfo.DaylightBias = tzi2.daylightBias;
                    // Stops at the first match, so if two subkeys had the same standard name, the
                    // one earlier in registry order would be used.
                    break;
                }
            }

            // kernel32 applies the standard or daylight bias depending on where the UTC time falls
            // relative to the two transition dates.
            SystemTimeToTzSpecificLocalTime(ref targetTimeZoneInfo, ref currentSystemTime, out targetSystemTime);
            // The DateTime is built from raw ticks, so its Kind is Unspecified.
            return SystemTimeToDateTime(ref targetSystemTime);
        }

        /// <summary>
        /// Maps each CeTimeZone value to the standard name of a registry zone, for example
        /// ceTimeZonePacific to "Pacific Standard Time", which the string overload then looks up.
        /// Several names differ from the enum names, such as ceTimeZoneGMT giving "Greenwich
        /// Standard Time" while ceTimeZoneGMTStandard gives "GMT Standard Time".
        /// </summary>
        public string GetUTCOffSetDisplayName(AlraLios.Enterprise.CeTimeZone TimeZone) {
            switch (TimeZone) {
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneAfghanistan :
                    return "Afghanistan Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneAlaska :
                    return "Alaskan Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneArab :
                    return "Arab Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneArabian :
                    return "Arabian Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneArabic :
                    return "Arabic Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneAtlantic :
                    return "Atlantic Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneAusCentral :
                    return "AUS Central Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneAusEastern :
                    return "AUS Eastern Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneAzores :
                    return "Azores Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCanadaCentral :
                    return "Canada Central Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCapeVerde :
                    return "Cape Verde Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCaucasus :
                    return "Caucasus Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentral :
                    return "Central Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentralAmerica :
                    return "Central America Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentralAsia :
                    return "Central Asia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentralAustralia :
                    return "Cen. Australia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentralEurope :
                    return "Central Europe Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentralEuropean :
                    return "Central European Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneCentralPacific :
                    return "Central Pacific Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneChina :
                    return "China Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneDateline :
                    return "Dateline Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEastAfrica :
                    return "E. Africa Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEastern :
                    return "Eastern Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEasternAustralia :
                    return "E. Australia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEasternEurope :
                    return "E. Europe Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEastSouthAmerica :
                    return "E. South America Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEgypt :
                    return "Egypt Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneEkaterinburg :
                    return "Ekaterinburg Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneFiji :
                    return "Fiji Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneFLE :
                    return "FLE Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneGMTStandard :
                    return "GMT Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneGMT :
                    return "Greenwich Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneGreenland :
                    return "Greenland Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneGTB :
                    return "GTB Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneHawaii :
                    return "Hawaiian Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneIndia :
                    return "India Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneIran :
                    return "Iran Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneJerusalem :
                    return "Jerusalem Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneKorea :
                    return "Korea Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneMalayPeninsula :
                    return "Malay Peninsula Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneMexico :
                    return "Mexico Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneMidAtlantic :
                    return "Mid-Atlantic Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneMountain :
                    return "Mountain Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneMyanmar :
                    return "Myanmar Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneNepal :
                    return "Nepal Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneNewfoundland :
                    return "Newfoundland Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneNewZealand :
                    return "New Zealand Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneNorthasia :
                    return "North Asia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneNorthAsiaEast :
                    return "North Asia East Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneNorthCentralAsia :
                    return "N. Central Asia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZonePacific :
                    return "Pacific Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZonePacificSouthAmerica :
                    return "Pacific SA Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneRomance :
                    return "Romance Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneRussian :
                    return "Russian Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSamoa :
                    return "Samoa Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSouthAfrica :
                    return "South Africa Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSouthAmericaEastern :
                    return "SA Eastern Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSouthAmericaPacific :
                    return "SA Pacific Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSouthAmericaWestern :
                    return "SA Western Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSoutheastAsia :
                    return "SE Asia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneSriLanka :
                    return "Sri Lanka Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneTaipei :
                    return "Taipei Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneTasmania :
                    return "Tasmania Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneTokyo :
                    return "Tokyo Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneTonga :
                    return "Tonga Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneUSEastern :
                    return "US Eastern Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneUSMountain :
                    return "US Mountain Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneVladivostok :
                    return "Vladivostok Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneWestAsia :
                    return "West Asia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneWestcentralAfrica :
                    return "W. Central Africa Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneWesternAustralia :
                    return "W. Australia Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneWesternEurope :
                    return "W. Europe Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneWestPacific :
                    return "West Pacific Standard Time";
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneYakutsk :
                    return "Yakutsk Standard Time";
                // ceTimeZoneDefault and any value without a case both give the empty string, which
                // GetTargetLocalTimeFromUTC treats as the signal to return DateTime.Now.
                case AlraLios.Enterprise.CeTimeZone.ceTimeZoneDefault :
                    return "";
                default:
                    return "";
            }
        }
    }
    
    /// <summary>
    /// Managed copy of the native calendar time record; with the default sequential layout its
    /// eight ushort fields take 16 bytes in this order, which the TZI decoding and the kernel32
    /// calls depend on.
    /// </summary>
    internal struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
    
    /// <summary>
    /// Managed form of the structure SystemTimeToTzSpecificLocalTime reads; with the Unicode char
    /// set each 32-character name is an inline array of 2-byte characters, 64 bytes each, so field
    /// order and sizes fix the native offsets.
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    internal struct TIME_ZONE_INFORMATION
    {
        /// <summary>
        /// Bias and the two adjustment fields are in minutes, and the offset in effect is Bias plus
        /// StandardBias or Bias plus DaylightBias.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Bias; // GMT = local time + Bias
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string StandardName;
        /// <summary>
        /// Tells kernel32 when standard time begins; copied from the registry block's standardDate.
        /// </summary>
        public SYSTEMTIME StandardDate;
        [MarshalAs(UnmanagedType.I4)]
        public int StandardBias;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string DaylightName;
        /// <summary>
        /// Tells kernel32 when daylight time begins; copied from the registry block's daylightDate.
        /// </summary>
        public SYSTEMTIME DaylightDate;
        [MarshalAs(UnmanagedType.I4)]
        public int DaylightBias;
    }
    
    /// <summary>
    /// Layout of the binary "Tzi" registry value, filled by copying the bytes straight in. Its
    /// field order differs from TIME_ZONE_INFORMATION, so GetTargetLocalTimeFromUTC copies field by
    /// field, and reordering the fields here would misread the bytes.
    /// </summary>
    internal struct TZI
    {
        public int bias;
        public int standardBias;
        public int daylightBias;
        public SYSTEMTIME standardDate;
        public SYSTEMTIME daylightDate;
    }
}
