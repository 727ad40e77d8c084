namespace AlraLios.Shared
{
    /// <summary>
    /// How report pages are laid on printer paper.
    /// </summary>
    public class PrintLayoutSettings
    {
        public enum PrintScaling
        {
            DoNotScale = 0,
            Scale = 1,
            ScaleToFit = 2,
            PageFramework = 3,
        }

        public PrintScaling Scaling { get; set; } = PrintScaling.DoNotScale;
        public bool Centered { get; set; }
        public bool FitHorizontalPages { get; set; }
    }
}
