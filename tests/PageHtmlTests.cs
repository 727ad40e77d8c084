using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Web.HtmlReportRender;
using Xunit;

namespace AlraLios.Tests
{
    public class PageHtmlTests
    {
        [Fact]
        public void RendersAPageToHtml()
        {
            PageObject page = new PageObjectFactory().GetPage(PageStreamTests.Page().Stream());

            string html = new ReportPageRender().Render(page);

            Assert.Contains("Sales report", html);
            Assert.Contains("1,234.50", html);
            Assert.Contains("font-weight:700", html.Replace(" ", ""));
            Assert.Contains("class=\"crystalstyle\"", html);
        }
    }
}
