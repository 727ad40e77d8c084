// Stand-in for the enterprise platform's native UTC converter (the COM class behind 047's
// UTCConverter): converts a local time in one of the platform's time zones (CeTimeZone) to UTC
// through TimeZoneInfo, and hands it back in the server's date form "yyyy/MM/dd,HH:mm:ss".
using System;
using System.Collections.Generic;
using System.Globalization;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Stubs.Enterprise
{
	public class UTCConverterStandIn : AlraLios.Enterprise.Utils.Internal.UTCConverter
	{
		// CeTimeZone names (without "ceTimeZone") to IANA zone ids.
		static readonly Dictionary<string, string> s_zones = new Dictionary<string, string>
		{
			{"GMTStandard","Europe/London"},{"GMT","Atlantic/Reykjavik"},{"WesternEurope","Europe/Berlin"},{"CentralEurope","Europe/Budapest"},
			{"Romance","Europe/Paris"},{"CentralEuropean","Europe/Warsaw"},{"WestcentralAfrica","Africa/Lagos"},{"GTB","Europe/Athens"},
			{"EasternEurope","Europe/Chisinau"},{"Egypt","Africa/Cairo"},{"SouthAfrica","Africa/Johannesburg"},{"FLE","Europe/Kiev"},
			{"Jerusalem","Asia/Jerusalem"},{"Arabic","Asia/Baghdad"},{"Arab","Asia/Riyadh"},{"Russian","Europe/Moscow"},
			{"EastAfrica","Africa/Nairobi"},{"Iran","Asia/Tehran"},{"Arabian","Asia/Dubai"},{"Caucasus","Asia/Yerevan"},
			{"Afghanistan","Asia/Kabul"},{"Ekaterinburg","Asia/Yekaterinburg"},{"WestAsia","Asia/Tashkent"},{"India","Asia/Kolkata"},
			{"Nepal","Asia/Kathmandu"},{"NorthCentralAsia","Asia/Novosibirsk"},{"CentralAsia","Asia/Almaty"},{"SriLanka","Asia/Colombo"},
			{"Myanmar","Asia/Yangon"},{"SoutheastAsia","Asia/Bangkok"},{"Northasia","Asia/Krasnoyarsk"},{"China","Asia/Shanghai"},
			{"NorthAsiaEast","Asia/Irkutsk"},{"MalayPeninsula","Asia/Singapore"},{"WesternAustralia","Australia/Perth"},{"Taipei","Asia/Taipei"},
			{"Tokyo","Asia/Tokyo"},{"Korea","Asia/Seoul"},{"Yakutsk","Asia/Yakutsk"},{"CentralAustralia","Australia/Adelaide"},
			{"AusCentral","Australia/Darwin"},{"EasternAustralia","Australia/Brisbane"},{"AusEastern","Australia/Sydney"},{"WestPacific","Pacific/Port_Moresby"},
			{"Tasmania","Australia/Hobart"},{"Vladivostok","Asia/Vladivostok"},{"CentralPacific","Pacific/Guadalcanal"},{"NewZealand","Pacific/Auckland"},
			{"Fiji","Pacific/Fiji"},{"Tonga","Pacific/Tongatapu"},{"CapeVerde","Atlantic/Cape_Verde"},{"Azores","Atlantic/Azores"},
			{"MidAtlantic","Atlantic/South_Georgia"},{"Greenland","America/Godthab"},{"SouthAmericaEastern","America/Cayenne"},{"EastSouthAmerica","America/Sao_Paulo"},
			{"Newfoundland","America/St_Johns"},{"PacificSouthAmerica","America/Santiago"},{"SouthAmericaWestern","America/La_Paz"},{"Atlantic","America/Halifax"},
			{"USEastern","America/Indiana/Indianapolis"},{"Eastern","America/New_York"},{"SouthAmericaPacific","America/Bogota"},{"CanadaCentral","America/Regina"},
			{"Mexico","America/Mexico_City"},{"Central","America/Chicago"},{"CentralAmerica","America/Guatemala"},{"Mountain","America/Denver"},
			{"USMountain","America/Phoenix"},{"Pacific","America/Los_Angeles"},{"Alaska","America/Anchorage"},{"Hawaii","Pacific/Honolulu"},
			{"Samoa","Pacific/Pago_Pago"},{"Dateline","Etc/GMT+12"},
		};

		public string ConvertToUTC(DateTime DateTime, CeTimeZone CurrentTimeZone)
		{
			TimeZoneInfo zone;
			string name = Enum.GetName(typeof(CeTimeZone), CurrentTimeZone);
			string id;
			if (CurrentTimeZone == CeTimeZone.ceTimeZoneDefault) zone = TimeZoneInfo.Local; // the default zone: this machine's
			else if (name != null && s_zones.TryGetValue(name.Substring("ceTimeZone".Length), out id)) zone = TimeZoneInfo.FindSystemTimeZoneById(id);
			else throw new ArgumentException("Unknown time zone " + (int)CurrentTimeZone + ".", "CurrentTimeZone");
			DateTime utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(DateTime, DateTimeKind.Unspecified), zone);
			return utc.ToString("yyyy/MM/dd,HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}
}
