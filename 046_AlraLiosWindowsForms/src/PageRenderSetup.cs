namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// Construction of the page renderer: the adornment renderer that draws backgrounds and borders
    /// starts at the same scale as the page (15 twips per pixel at 96 DPI).
    /// </summary>
    public partial class PageRender
    {
        public PageRender()
        {
            m_backgroundRender = new AdornmentRender();
            TwipsPerPixel = m_backgroundRender.TwipsPerPixel;
        }
    }
}
