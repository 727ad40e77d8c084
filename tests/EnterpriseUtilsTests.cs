/*
 * Checks that UTCConverter turns Pacific noon into a UTC "yyyy/MM/dd,HH:mm:ss" string: 20:00 in
 * January and 19:00 in July, when daylight saving applies.
 */
using System;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Utils;
using Xunit;

namespace AlraLios.Tests
{
    public class EnterpriseUtilsTests
    {
        [Fact]
        public void ConvertsALocalTimeToUtcWithDaylightSaving()
        {
            UTCConverter converter = new UTCConverter();
            Assert.Equal("2026/01/15,20:00:00", converter.ConvertToUTC(new DateTime(2026, 1, 15, 12, 0, 0), CeTimeZone.ceTimeZonePacific));
            Assert.Equal("2026/07/15,19:00:00", converter.ConvertToUTC(new DateTime(2026, 7, 15, 12, 0, 0), CeTimeZone.ceTimeZonePacific));
        }
    }
}
