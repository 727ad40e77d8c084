// Stands in for the Win32 functions behind the viewer's print dialog (comdlg32 PrintDlgEx,
// comctl32 CreatePropertySheetPage, user32 SetParent/GetParent/SendMessage), which do not exist
// under Mono. PrintDlgEx shows Mono's managed print dialog for the printer, copies and page range
// handed in, shows the viewer's layout property page beside it, and writes the choices back into
// the PRINTDLGEX; the property page gets the dialog procedure messages it expects
// (WM_INITDIALOG, then WM_NOTIFY/PSN_APPLY when the user prints).
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms.Internal.Win32
{
	/// <summary>
	/// Imitates the comctl32, user32 and comdlg32 calls with Windows Forms controls: pages live in
	/// a table keyed by counter handles, and PrintDlgEx shows them in a tool window of their own
	/// beside Mono's print dialog, not as tabs inside it as Windows does.
	/// </summary>
	internal static class NativeMethods
	{
		private const int S_OK = 0;
		private static Hashtable pages = new Hashtable();	// page handle -> PROPSHEETPAGE
		private static int nextPage = 1;

		internal static IntPtr CreatePropertySheetPage(PROPSHEETPAGE psp)
		{
			IntPtr handle = new IntPtr(nextPage++);
			pages[handle] = psp;
			return handle;
		}

		/// <summary>
		/// Unlike user32 SetParent, this also hides a child that gets no parent and shows it
		/// otherwise.
		/// </summary>
		internal static IntPtr SetParent(IntPtr child, IntPtr parent)
		{
			Control c = Control.FromHandle(child);
			Control p = Control.FromHandle(parent);
			IntPtr old = (c != null && c.Parent != null) ? c.Parent.Handle : IntPtr.Zero;
			if (c != null)
			{
				c.Parent = p;
				c.Visible = p != null;
			}
			return old;
		}

		internal static IntPtr GetParent(IntPtr window)
		{
			Control c = Control.FromHandle(window);
			return (c != null && c.Parent != null) ? c.Parent.Handle : IntPtr.Zero;
		}

		/// <summary>
		/// Unlike user32, no message reaches the window; every call returns zero.
		/// </summary>
		internal static IntPtr SendMessage(IntPtr window, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
		{
			// PSM_CHANGED only marks the sheet as changed; the managed dialog applies the page on
			// print anyway.
			return IntPtr.Zero;
		}

		internal static int PrintDlgEx(PRINTDLGEX pd)
		{
			PrinterSettings settings = new PrinterSettings();
			settings.MinimumPage = pd.nMinPage;
			settings.MaximumPage = pd.nMaxPage;
			settings.Copies = (short)Math.Max(1, pd.nCopies);
			settings.Collate = (pd.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE) != 0;
			if (pd.nPageRanges > 0)
			{
				PRINTPAGERANGE range = new PRINTPAGERANGE();
				Marshal.PtrToStructure(pd.pageRanges, range);
				settings.FromPage = range.nFromPage;
				settings.ToPage = range.nToPage;
			}
			settings.PrintRange = (PrintRange)(pd.Flags & (PRINTDLGEX.PRINTDLGEXFlags.PD_PAGENUMS | PRINTDLGEX.PRINTDLGEXFlags.PD_CURRENTPAGE | PRINTDLGEX.PRINTDLGEXFlags.PD_SELECTION));

			PrintDialog dialog = new PrintDialog();
			dialog.PrinterSettings = settings;
			dialog.AllowSomePages = (pd.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_NOPAGENUMS) == 0;
			dialog.AllowCurrentPage = (pd.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_NOCURRENTPAGE) == 0;
			dialog.AllowSelection = (pd.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_NOSELECTION) == 0;
			dialog.AllowPrintToFile = (pd.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_DISABLEPRINTTOFILE) == 0;
			dialog.PrintToFile = (pd.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE) != 0;

			// the property pages stand in a window of their own beside the print dialog
			ArrayList shown = new ArrayList();
			Form pageForm = null;
			for (int i = 0; i < pd.nPropertyPages; i++)
			{
				PROPSHEETPAGE psp = (PROPSHEETPAGE)pages[Marshal.ReadIntPtr(pd.lphPropertyPages, i * IntPtr.Size)];
				if (psp == null || psp.pfnDlgProc == null)
					continue;
				if (pageForm == null)
				{
					pageForm = new Form();
					pageForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
					pageForm.Text = psp.pszTitle;
					pageForm.ShowInTaskbar = false;
					pageForm.Show(Control.FromHandle(pd.hwndOwner));
				}
				Panel page = new Panel();
				page.Dock = DockStyle.Fill;
				pageForm.Controls.Add(page);
				psp.pfnDlgProc(page.Handle, WindowsMessages.WM_INITDIALOG, IntPtr.Zero, IntPtr.Zero);
				shown.Add(new object[] { psp, page });
			}

			try
			{
				Control owner = Control.FromHandle(pd.hwndOwner);
				DialogResult result = owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
				if (result != DialogResult.OK)
				{
					pd.dwResultAction = PRINTDLGEX.PRINTDLGEXResult.PD_RESULT_CANCEL;
					return S_OK;
				}

				// Only PSN_APPLY reaches the pages, after the dialog closes; Windows also sends
				// PSN_SETACTIVE and other notifications.
				foreach (object[] entry in shown)
					Notify((PROPSHEETPAGE)entry[0], (Control)entry[1], PSN.PSN_APPLY);

				PRINTDLGEX.PRINTDLGEXFlags keep = pd.Flags & ~(PRINTDLGEX.PRINTDLGEXFlags.PD_PAGENUMS | PRINTDLGEX.PRINTDLGEXFlags.PD_CURRENTPAGE
					| PRINTDLGEX.PRINTDLGEXFlags.PD_SELECTION | PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE | PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE);
				pd.Flags = keep | (PRINTDLGEX.PRINTDLGEXFlags)dialog.PrinterSettings.PrintRange;
				if (dialog.PrinterSettings.Collate)
					pd.Flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE;
				if (dialog.PrintToFile)
					pd.Flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE;
				pd.nCopies = dialog.PrinterSettings.Copies;
				if (pd.nPageRanges > 0)
				{
					PRINTPAGERANGE range = new PRINTPAGERANGE();
					range.nFromPage = dialog.PrinterSettings.FromPage;
					range.nToPage = dialog.PrinterSettings.ToPage;
					Marshal.StructureToPtr(range, pd.pageRanges, false);
				}
				pd.dwResultAction = PRINTDLGEX.PRINTDLGEXResult.PD_RESULT_PRINT;
				return S_OK;
			}
			finally
			{
				if (pageForm != null)
				{
					foreach (object[] entry in shown)
						foreach (Control c in ((Control)entry[1]).Controls)
							c.Parent = null;
					pageForm.Dispose();
				}
			}
		}

		private static void Notify(PROPSHEETPAGE psp, Control page, PSN code)
		{
			NMHDR header = new NMHDR();
			header.hwndFrom = page.Handle;
			header.code = (uint)code;
			IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NMHDR)));
			try
			{
				Marshal.StructureToPtr(header, buffer, false);
				psp.pfnDlgProc(page.Handle, WindowsMessages.WM_NOTIFY, IntPtr.Zero, buffer);
			}
			finally
			{
				Marshal.FreeHGlobal(buffer);
			}
		}
	}
}
