/*
 * Checks ReportEngine documents opened from an XML data file: their HTML and XML views, the
 * seeking of a view's stream, lookup by storage token and the engine's own exception type. Engine
 * logs on as Administrator to an enterprise session on localhost, asks that session for the
 * ReportEngine service and calls Init before any document is opened. The class shares the
 * EnterpriseServer collection with the other tests that log on.
 */
using System;
using System.IO;
using BusinessObjects.Enterprise.RE;
using Xunit;

namespace AlraLios.Tests
{
    [Collection("EnterpriseServer")]
    public class EngineDocumentTests
    {
        static string WriteDocument()
        {
            // Each call writes a new file, so tests never share a document.
            string path = Path.Combine(Path.GetTempPath(), "re-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, "<Sales><Customer><Name>Ann &amp; Co</Name><Credit>12.5</Credit></Customer><Customer><Name>Bo</Name><Credit>3</Credit></Customer></Sales>");
            return path;
        }

        static ReportEngine Engine()
        {
            var session = new AlraLios.Enterprise.SessionMgr().Logon("Administrator", "", "localhost", "secEnterprise");
            var engine = new ReportEngine(session.GetService("ReportEngine"));
            engine.Init(session.SessionCUID, "en");
            return engine;
        }

        [Fact]
        public void OpensADocumentAndGivesItsHtmlAndXmlViews()
        {
            ReportEngine engine = Engine();
            IDocumentInstance doc = engine.OpenDocument(WriteDocument());

            var html = new StringWriter();
            ((IHtmlView)doc.GetView(OutputFormatType.Html)).WriteContent(html);
            // The escaped ampersand in the data comes out escaped again in the HTML cell, and each
            // field becomes one td cell.
            Assert.Contains("<td>Ann &amp; Co</td><td>12.5</td>", html.ToString());

            var xml = new StringWriter();
            ((IXmlView)doc.GetView(OutputFormatType.Xml)).WriteContent(xml);
            Assert.Contains("<Name>Bo</Name>", xml.ToString());
        }

        [Fact]
        public void TheHtmlViewsStreamSeeksFromItsEndAndTellsItsPosition()
        {
            Stream stream = Engine().OpenDocument(WriteDocument()).GetView(OutputFormatType.Html).GetStream();
            var tail = new byte[7];

            // Seek returns the new position, Length − 7. The last seven bytes read are the closing
            // html tag, after which Position equals Length.
            Assert.Equal(stream.Length - 7, stream.Seek(-7, SeekOrigin.End));
            Assert.Equal(7, stream.Read(tail, 0, 7));
            Assert.Equal("</html>", System.Text.Encoding.UTF8.GetString(tail));
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void ADocumentIsFoundAgainByItsStorageTokenUntilItIsClosed()
        {
            ReportEngine engine = Engine();
            IDocumentInstance doc = engine.OpenDocument(WriteDocument());
            string token = doc.GetStorageToken();

            Assert.NotNull(engine.GetDocumentFromStorageToken(token));
            // Closing the document removes it from the engine, so the same token then finds
            // nothing.
            doc.CloseDocument();
            Assert.Null(engine.GetDocumentFromStorageToken(token));
        }

        [Fact]
        public void AMissingDocumentAndAnUnproducedFormatEndInTheEnginesOwnError()
        {
            ReportEngine engine = Engine();
            // A missing file and a view in PDF, which this document does not produce, both raise
            // REException or a subclass of it.
            Assert.IsAssignableFrom<REException>(Record.Exception(() => engine.OpenDocument("no-such-document.xml")));
            IDocumentInstance doc = engine.OpenDocument(WriteDocument());
            Assert.IsAssignableFrom<REException>(Record.Exception(() => doc.GetView(OutputFormatType.Pdf)));
        }
    }
}
