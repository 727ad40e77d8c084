/*
 * Checks the image handler page, which serves a file from the system temp folder named by the
 * dynamicimage query value. A freshly written file is served once with its bytes and the PNG
 * content type, and then answers 404. Names with a parent-folder step, another prefix or another
 * extension are refused with 404, and the file they point near is left in place.
 */
using System;
using System.IO;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("WebSite")]
    public class WebImageHandlerTests
    {
        private readonly WebSiteFixture _site;
        public WebImageHandlerTests(WebSiteFixture site) { _site = site; }

        /// <summary>
        /// Writes a small byte array under a unique cr_tmp_image_ name in the temp folder. It
        /// returns only the file name, with the bytes given out for comparison. The Guid's default
        /// form is 36 characters, which the range test relies on.
        /// </summary>
        private static string WriteTempImage(out byte[] bytes)
        {
            string name = "cr_tmp_image_" + Guid.NewGuid() + ".png";
            bytes = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 1, 2, 3 };
            File.WriteAllBytes(Path.Combine(Path.GetTempPath(), name), bytes);
            return name;
        }

        [Fact]
        public void ServesAChartImageOnceThenForgetsIt()
        {
            string name = WriteTempImage(out byte[] bytes);

            var first = _site.Get("CrystalImageHandler.aspx?dynamicimage=" + name);
            Assert.Equal(200, first.Status);
            Assert.Equal("image/png", first.ContentType);
            Assert.Equal(bytes, first.Body);

            Assert.Equal(404, _site.Get("CrystalImageHandler.aspx?dynamicimage=" + name).Status);
        }

        [Theory]
        [InlineData("../cr_tmp_image_{0}.png")]
        [InlineData("other_{0}.png")]
        [InlineData("cr_tmp_image_{0}.exe")]
        public void RefusesNamesOutsideTheTemporaryImages(string pattern)
        {
            string name = WriteTempImage(out _);
            // Cuts out the 36-character Guid so that each pattern can rebuild a nearby name around
            // it.
            string guid = name.Substring("cr_tmp_image_".Length, 36);
            Assert.Equal(404, _site.Get("CrystalImageHandler.aspx?dynamicimage=" + Uri.EscapeDataString(string.Format(pattern, guid))).Status);
            // A refused request must leave the file untouched, so the test removes the file
            // itself.
            Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), name)));
            File.Delete(Path.Combine(Path.GetTempPath(), name));
        }
    }
}
