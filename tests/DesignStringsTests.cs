/*
 * Checks that VSShellSys.GetString, given the key IDS_TOOLBOX_REPORTING, returns text equal to
 * that key.
 */
using AlraLios.FenraBex.Design;
using Xunit;

namespace AlraLios.Tests
{
    public class DesignStringsTests
    {
        [Fact]
        public void ReadsADesignerStringByKey()
        {
            Assert.Equal(VSShellSys.IDS_TOOLBOX_REPORTING, VSShellSys.GetString(VSShellSys.IDS_TOOLBOX_REPORTING));
        }
    }
}
