using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Windows.Forms;

namespace AlraLios.Shared
{
	/// <summary>
	/// Prints viewer pages through System.Drawing.Printing: page orientation per page, drawing a
	/// page onto the printer's graphics with the layout settings of the print dialog, and the
	/// print mode override.
	/// </summary>
	internal sealed class PrintingHelper
	{
		private const int TwipsPerInch = 1440;

		private PrintingHelper()
		{
		}

		/// <summary>
		/// The print mode set in the application settings ("PrintMode": 1 prints here, 2 lets the
		/// engine print), or 0 when none is set and the viewer's PrintMode applies.
		/// </summary>
		internal static int GetPrintMode()
		{
			int mode;
			string setting = ConfigurationManager.AppSettings["PrintMode"];
			if (setting != null && Int32.TryParse(setting, out mode))
				return mode;
			return 0;
		}

		internal static void QueryPageSettings(QueryPageSettingsEventArgs e, PageObject page)
		{
			if (page == null)
				return;
			if (page.PaperOrientation == PaperOrientation.Landscape)
				e.PageSettings.Landscape = true;
			else if (page.PaperOrientation == PaperOrientation.Portrait)
				e.PageSettings.Landscape = false;
		}

		/// <summary>
		/// Draws one report page and moves on to the next one; the last page of the print range
		/// ends the job.
		/// </summary>
		internal static void PrintPage(PrintPageEventArgs e, PageObject page, PrintLayoutSettings layout,
			ref int currentPageNumber, ref int currentHorizontalPageNumber)
		{
			if (page != null)
			{
				Graphics g = e.Graphics;
				// the printer's graphics measures in hundredths of an inch
				float scale = 100f / TwipsPerInch;
				PageMargins m = page.Margins;
				float pageWidth = (m.leftMargin + page.Size.Width + m.rightMargin) * scale;
				float pageHeight = (m.topMargin + page.Size.Height + m.bottomMargin) * scale;
				RectangleF paper = e.PageBounds;

				if (layout != null && layout.Scaling != PrintLayoutSettings.PrintScaling.DoNotScale
					&& (pageWidth > paper.Width || pageHeight > paper.Height || layout.Scaling == PrintLayoutSettings.PrintScaling.ScaleToFit))
				{
					float fit = Math.Min(paper.Width / pageWidth, paper.Height / pageHeight);
					scale *= fit;
					pageWidth *= fit;
					pageHeight *= fit;
				}

				float x = 0, y = 0;
				if (layout != null && layout.Centered)
				{
					x = Math.Max(0, (paper.Width - pageWidth) / 2);
					y = Math.Max(0, (paper.Height - pageHeight) / 2);
				}

				GraphicsState state = g.Save();
				g.TranslateTransform(x - e.PageSettings.HardMarginX, y - e.PageSettings.HardMarginY);
				g.ScaleTransform(scale, scale);
				PageRender render = new PageRender();
				render.Render(page, g);
				g.Restore(state);
			}

			currentHorizontalPageNumber = 1;
			currentPageNumber++;
			e.HasMorePages = page != null && currentPageNumber <= e.PageSettings.PrinterSettings.ToPage
				&& (!page.LastPageKnown || currentPageNumber <= page.LastPageNumber);
		}

		/// <summary>
		/// 0 when the sizes are equal, below 0 when the report page fits on the paper, above 0 when
		/// it is larger in either direction.
		/// </summary>
		internal static int ComparePageSize(TwipSize reportPageSize, TwipSize paperSize)
		{
			if (reportPageSize.Width == paperSize.Width && reportPageSize.Height == paperSize.Height)
				return 0;
			if (reportPageSize.Width <= paperSize.Width && reportPageSize.Height <= paperSize.Height)
				return -1;
			return 1;
		}
	}
}
