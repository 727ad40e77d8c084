/*
 * Shows the native PrintDlgEx dialog with one extra property page that hosts a managed custom
 * panel, and copies the user's choices back into PrinterSettings. RunDialog calls ShowPrintDialog,
 * which builds the native structures, fills them from the settings, runs the dialog and frees all
 * unmanaged memory in a finally block. While the dialog is open, PrintDlgEx reaches this object as
 * its callback: SetSite stores the dialog services, and the page procedure reparents the panel and
 * refreshes it with the currently selected printer's DEVMODE. The panel's Changed event is passed
 * back to the property sheet so it marks the page as modified.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using AlraLios.Windows.Forms.Internal;
using AlraLios.Windows.Forms.Internal.Win32;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Windows.Forms;


using AlraLios.Windows.Forms;
using AlraLios.Shared;

using System.Runtime.CompilerServices;
using System.Security;


namespace AlraLios.Windows.Forms
{
	internal sealed class RaltaNixPrintDialog : CommonDialog, IPrintDialogCallback, IObjectWithSite
	{
		private PrinterSettings _printerSettings;
		private PrintDocument _printDocument;
		private bool _allowCurrentPage;
		private bool _allowSomePages;
		private bool _printToFile;
		private bool _allowPrintToFile;
		/// <summary>
		/// Created once in the constructor and reparented into the native property page on every
		/// WM_INITDIALOG.
		/// </summary>
		private RaltaNixPrintDialogCustomPanel _customPanel;
		/// <summary>
		/// Window handle of the property page; it is set on WM_INITDIALOG and its parent is the
		/// property sheet that receives PSM_CHANGED.
		/// </summary>
		private IntPtr _parentHandle;
		public event ExceptionEventHandler Error;
		/// <summary>
		/// Set through IObjectWithSite.SetSite; while it is null the panel is not refreshed.
		/// </summary>
		private IPrintDialogServices _printDialogServices;
		PageMargins _reportPageMargins;
		private TwipSize _reportPageSize;
		private PrintLayoutSettings _layoutSettings;
		private const int TwipsPerInch = 1440;
		private const int PSM_CHANGED = 0x0400 + 104;
		private LocaleManager _localeManager;
		/// <summary>
		/// Raw bytes of the last DEVMODE pushed to the panel, so the panel is only rebuilt when the
		/// selected printer or its settings really change.
		/// </summary>
		private byte[] _devmodeCache;

		internal LocaleManager LocaleManager
		{
			get { 
				if (_localeManager == null)
				{
					_localeManager = new LocaleManager();
				}
				return _localeManager;
			}
			set { _localeManager = value;}
		}
		public AlraLios.Shared.PrintLayoutSettings LayoutSettings
		{
			get
			{
				if (_layoutSettings == null)
					_layoutSettings = new AlraLios.Shared.PrintLayoutSettings();
				return _layoutSettings;
			}
			set
			{
				_layoutSettings = value;
			}
		}
		public PageMargins ReportPageMargins
		{
			get { return _reportPageMargins;}
			set { _reportPageMargins = value; }
		}
		
		/// <summary>
		/// When no positive size has been set, the size comes from the current paper size, which
		/// PaperSize gives in hundredths of an inch; for example, a width of 850 becomes 850 * 1440
		/// / 100 = 12240 twips.
		/// </summary>
		public TwipSize ReportPageSize
		{
			get { 
				if (_reportPageSize.Height <= 0 || _reportPageSize.Width <= 0)
					return new TwipSize(PageSettings.PaperSize.Width * TwipsPerInch / 100,   PageSettings.PaperSize.Height * TwipsPerInch / 100);
				else return _reportPageSize; 
			}
			set { _reportPageSize = value; }
		}

		public bool AllowCurrentPage
		{
			get { return _allowCurrentPage; }
			set { _allowCurrentPage = value;  }
		}

		public bool AllowSomePages
		{
			get { return _allowSomePages; }
			set { _allowSomePages = value; }
		}

		public bool AllowPrintToFile
		{
			get { return _allowPrintToFile; }
			set { _allowPrintToFile = value; }
		}

		public bool PrintToFile
		{
			get { return _printToFile; }
			set { _printToFile = value; }
		}

		public PrintDocument Document
		{
			get { return _printDocument; }
			// Assigning a document makes its PrinterSettings the active settings, and assigning
			// null starts from fresh default settings.
			set
			{
				_printDocument = value;
				if (_printDocument == null)
					_printerSettings = new PrinterSettings();
				else
					_printerSettings = _printDocument.PrinterSettings;
			}
		}

		public PrinterSettings PrinterSettings
		{
			get
			{
				if (_printerSettings == null)
					_printerSettings = new PrinterSettings();
				return _printerSettings;
			}
			// Assigning a different settings instance detaches the document, so PageSettings then
			// falls back to the printer's default page settings.
			set
			{
				if(_printerSettings != value)
				{
					_printerSettings = value;
					_printDocument = null;
				}
			}
		}

		private PageSettings PageSettings
		{
			get
			{
				if (Document == null)
					return PrinterSettings.DefaultPageSettings;
				else
					return Document.DefaultPageSettings;
			}
		}

		#region PrintDlgEx and PropertySheetPage Wrappers

		[SecuritySafeCritical]
		private PRINTDLGEX CreatePRINTDLGEX()
		{      			
			PRINTDLGEX dlg = new PRINTDLGEX();

			dlg.hwndOwner = IntPtr.Zero;
			dlg.hDevMode = IntPtr.Zero;
			dlg.hDevNames = IntPtr.Zero;
			dlg.hDC = IntPtr.Zero;
			
			dlg.Flags = PRINTDLGEX.PRINTDLGEXFlags.PD_ALLPAGES;
			dlg.Flags2 = 0;
			dlg.ExclusionFlags = 0;
			dlg.nPageRanges = 0;
			dlg.nMaxPageRanges = 1;
			dlg.pageRanges = Marshal.AllocHGlobal(dlg.nMaxPageRanges * Marshal.SizeOf(typeof(PRINTPAGERANGE)));
			dlg.nMinPage = 0;
			dlg.nMaxPage = 9999;
			dlg.nCopies = 1;
			dlg.hInstance = IntPtr.Zero;
			dlg.lpPrintTemplateName = null;
			dlg.nPropertyPages = 1;
            dlg.lphPropertyPages = Marshal.AllocHGlobal(dlg.nPropertyPages * Marshal.SizeOf(typeof(IntPtr)));
			dlg.nStartPage = -1;
			dlg.dwResultAction = 0;

			return dlg;
		}

		[SecuritySafeCritical]
		private PROPSHEETPAGE CreatePROPSHEETPAGE()
		{
			PROPSHEETPAGE page = new PROPSHEETPAGE();

            //We need to create dummy template for the property sheets. This is just to get the SYSTEM to bail and
            // not create its own dialog. Instead we will pass it the window handle of our actual dialog. (which we
            // will destroy later)
            page.dwFlags = PROPSHEETPAGE.PROPSHEETPAGEFlags.PSP_DLGINDIRECT |
                PROPSHEETPAGE.PROPSHEETPAGEFlags.PSP_USETITLE |
                        PROPSHEETPAGE.PROPSHEETPAGEFlags.PSP_PREMATURE;

            DummyDLGTEMPLATE template = new DummyDLGTEMPLATE();

            page.pResource = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DummyDLGTEMPLATE)));
            
            page.pszTitle = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PRINTDIALOG_LAYOUT_PROPERTY_PAGE_TITLE");

            Marshal.StructureToPtr(template, page.pResource, false);

			return page;
		}

		[StructLayout(LayoutKind.Sequential)]
		private class DummyDLGTEMPLATE
		{

			public WindowStyles style = WindowStyles.DS_NOIDLEMSG |
				WindowStyles.DS_3DLOOK  |
                WindowStyles.DS_CONTROL |
                WindowStyles.WS_CHILD |
				WindowStyles.WS_CLIPSIBLINGS;
			public ExtendedWindowsStyles dwExtendedStyle = ExtendedWindowsStyles.WS_EX_CONTROLPARENT;
			
			public Int16 cdit = 1;

			public Int16 x = 0;
			public Int16 y = 0;
			public Int16 cx = 0;
			public Int16 cy = 0;
			
			public Int16 reservedMenu = 0;
			public Int16 reservedClass = 0;
			public Int16 reservedTitle = 0;

			public WindowStyles itemStyle = WindowStyles.WS_CHILD;
			public ExtendedWindowsStyles itemExtendedStyle = ExtendedWindowsStyles.WS_EX_NOPARENTNOTIFY;
			public Int16 itemX = 0;
			public Int16 itemY = 0;
			public Int16 itemCx = 0;
			public Int16 itemCy = 0;
			public Int16 itemId = 0;
			public UInt16 itemClassHdr = 0xFFFF;
			public Int16 itemClass = 0x0082; 
			public Int16 itemText = 0;
			public Int16 itemData = 0;
		}
		

		[SecuritySafeCritical]
		private void DestroyROPSHEETPAGE(PROPSHEETPAGE page)
		{
			if(page.pResource != IntPtr.Zero)
				Marshal.FreeHGlobal(page.pResource);
		}

		[SecuritySafeCritical]
		private void DestroyPRINTDLGEX(PRINTDLGEX dlg)
		{
			if(dlg.hDevMode != IntPtr.Zero)
				Marshal.FreeHGlobal(dlg.hDevMode);
			if(dlg.hDevNames != IntPtr.Zero)
				Marshal.FreeHGlobal(dlg.hDevNames);
			if(dlg.pageRanges != IntPtr.Zero)
				Marshal.FreeHGlobal(dlg.pageRanges);
			if(dlg.lphPropertyPages != IntPtr.Zero)
				Marshal.FreeHGlobal(dlg.lphPropertyPages);
		}

		private PRINTDLGEX.PRINTDLGEXFlags GetPRINTDLGEXFlags()
		{
            // The PrintRange value is cast straight to dialog flags, which relies on the
            // PrintRange values sharing bits with the matching PD_ flags.
            PRINTDLGEX.PRINTDLGEXFlags flags =
                (PRINTDLGEX.PRINTDLGEXFlags)PrinterSettings.PrintRange;

            // For some reason PD_NOSELECTION is not set by .NET, but it is required.
            flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_NOSELECTION;

            if (!_allowCurrentPage)
                flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_NOCURRENTPAGE;
            if (!_allowSomePages)
                flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_NOPAGENUMS;
            if (!_allowPrintToFile)
                flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_DISABLEPRINTTOFILE;
            if (_printToFile)
                flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE;
            if (PrinterSettings.Collate)
                flags |= PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE;

			return flags;
		}

		private static void UpdatePrinterSettings(IntPtr hDevMode, IntPtr hDevNames, Int16 copies, PRINTDLGEX.PRINTDLGEXFlags flags, PrinterSettings settings, PageSettings pageSettings)
		{
			settings.SetHdevmode(hDevMode);
			settings.SetHdevnames(hDevNames);
			// .NEt unfortunately has a very incovenient policy in which when the printerSettings has not been told to use the settings
			// from a Hdevmode and the DefaultPageSettings is sent to it. If this happens to the default settings then the 
			// users are at the mercy of the printer default settings. IF this is the case then we simply copy the Hdevmode settings 
			// to the default settings here.
			if(pageSettings != null)
				pageSettings.SetHdevmode(hDevMode);

			// the default copies for .NET is 1, if a value has been set to the .NET printer settings then the below line of code 
			// will be bypassed, an overwritten copies will not take place
			if (settings.Copies == 1)
				settings.Copies = copies;

			// Only the selection, page-number and current-page bits are kept; with none of them
			// set the result is 0, which is PrintRange.AllPages.
			settings.PrintRange = (PrintRange)(flags & (PRINTDLGEX.PRINTDLGEXFlags.PD_SELECTION | PRINTDLGEX.PRINTDLGEXFlags.PD_PAGENUMS | PRINTDLGEX.PRINTDLGEXFlags.PD_CURRENTPAGE));
			// Collate is read back from the dialog flags only on Vista or later; on older systems
			// the existing Collate value is kept.
			if(RaltaNixViewer.IsWindowsVistaAbove)
			{
				if((flags & PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE) == PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE)
					settings.Collate = true;
				else
					settings.Collate = false;
			}
		}


        [SecuritySafeCritical]
		private bool ShowPrintDialog(IntPtr hwndOwner)
		{
			bool isOk = false;

			PRINTDLGEX dlg = CreatePRINTDLGEX();
			PROPSHEETPAGE page = CreatePROPSHEETPAGE();

			try
			{					
				// Set the flags.
				dlg.Flags = GetPRINTDLGEXFlags();
				dlg.nCopies = PrinterSettings.Copies;
				dlg.hwndOwner = hwndOwner;
			

				//write out the pointer.
				page.pfnDlgProc += new DLGPROC(RaltaNixPrintPropertySheetDlgProc);				
				IntPtr pPage = NativeMethods.CreatePropertySheetPage(page);
				// The native page handle is written into the single slot that CreatePRINTDLGEX
				// allocated.
				Marshal.StructureToPtr(pPage, dlg.lphPropertyPages, false);

				// Passing this object as the callback is what lets the dialog call SetSite and the
				// IPrintDialogCallback members.
				dlg.lpCallback = this;

				PermissionSet permissionSet = new PermissionSet(PermissionState.None);
				permissionSet.SetPermission(new SecurityPermission(SecurityPermissionFlag.UnmanagedCode));
				permissionSet.SetPermission(new PrintingPermission(PrintingPermissionLevel.AllPrinting));
				permissionSet.Assert();
				
					try
					{
						if (PageSettings == null)
							dlg.hDevMode = PrinterSettings.GetHdevmode();
						else
							dlg.hDevMode = PrinterSettings.GetHdevmode(PageSettings);
						dlg.hDevNames = PrinterSettings.GetHdevnames();
					}
					catch
					{
						// If building the handles fails, any handle already made is freed and
						// zeroed, so the dialog gets no handle instead of a partial one and
						// DestroyPRINTDLGEX does not free it twice.
						if (dlg.hDevMode != IntPtr.Zero)
						{
							Marshal.FreeHGlobal(dlg.hDevMode);
							dlg.hDevMode = IntPtr.Zero;
						}
						
						if (dlg.hDevNames != IntPtr.Zero)
						{
							Marshal.FreeHGlobal(dlg.hDevNames);
							dlg.hDevNames = IntPtr.Zero;
						}
					}
					finally
					{					
						CodeAccessPermission.RevertAssert();
					}
				

				// Write out the some of the settings that can't be passed in the pointer.				
				PRINTPAGERANGE pageRange;
				if (_allowSomePages)
				{
					// The range is clamped into the allowed limits before it is shown. For
					// example, with limits 1 to 10, From 0 and To 15 become 1 and 10, and From 7
					// with To 3 becomes 7 to 7.
					if (PrinterSettings.FromPage < PrinterSettings.MinimumPage || PrinterSettings.FromPage > PrinterSettings.MaximumPage)
						PrinterSettings.FromPage = PrinterSettings.MinimumPage;
					if (PrinterSettings.ToPage < PrinterSettings.MinimumPage || PrinterSettings.ToPage > PrinterSettings.MaximumPage)
						PrinterSettings.ToPage = PrinterSettings.MaximumPage;
					if (PrinterSettings.ToPage < PrinterSettings.FromPage)
						PrinterSettings.ToPage = PrinterSettings.FromPage;

					pageRange = new PRINTPAGERANGE();

					pageRange.nFromPage = PrinterSettings.FromPage;
					pageRange.nToPage = PrinterSettings.ToPage;
					Marshal.StructureToPtr(pageRange, dlg.pageRanges, false);
					dlg.nPageRanges = 1;
					dlg.nMinPage = PrinterSettings.MinimumPage;
					dlg.nMaxPage = PrinterSettings.MaximumPage;
				}

				// Show the Print dialog box.
				int result = NativeMethods.PrintDlgEx(dlg);

                // A negative HRESULT or a result action of 0 (cancelled) leaves PrinterSettings
                // untouched.
                if (result < 0 || dlg.dwResultAction == 0)
					isOk = false;
				else
				{
					// Fetch the results.
					permissionSet.Assert();
					try
					{
						UpdatePrinterSettings(dlg.hDevMode, dlg.hDevNames, (Int16)dlg.nCopies, dlg.Flags , PrinterSettings, PageSettings);
					}
					finally
					{						
						CodeAccessPermission.RevertAssert();
					}

					PrintToFile = ((dlg.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE) != 0);
					PrinterSettings.PrintToFile = PrintToFile;
					
					// The range is read back from the same single-entry buffer that was written
					// before the dialog was shown.
					if (AllowSomePages)
					{
						pageRange = new PRINTPAGERANGE();
						Marshal.PtrToStructure(dlg.pageRanges, pageRange);
						PrinterSettings.FromPage = pageRange.nFromPage;
						PrinterSettings.ToPage = pageRange.nToPage;
					}
					
					isOk = (dlg.dwResultAction == 1);					
				}
			}
			finally
			{
				// Frees every global block, including the DEVMODE and DEVNAMES handles the dialog
				// returned, after UpdatePrinterSettings has copied them into the settings.
				DestroyPRINTDLGEX(dlg);
				DestroyROPSHEETPAGE(page);
			}

			return isOk;
		}

		[SecuritySafeCritical]
		private IntPtr RaltaNixPrintPropertySheetDlgProc(IntPtr hWnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
		{
			switch(msg)
			{
				case WindowsMessages.WM_INITDIALOG:
					// The panel is reparented into the page here because this is the first point
					// at which the page window exists.
					_parentHandle = hWnd;
					NativeMethods.SetParent(_customPanel.Handle, _parentHandle);
					_customPanel.LayoutSettings = LayoutSettings;
					_customPanel.LocaleManager = LocaleManager;
					break;
				case WindowsMessages.WM_NOTIFY:
					NMHDR hdr = new NMHDR();
					Marshal.PtrToStructure(lParam, hdr);
					switch ((PSN)hdr.code)
					{
						case PSN.PSN_APPLY:							
							// The panel is refreshed from the dialog's current printer before
							// Apply, so Apply works on the printer that is selected at that
							// moment.
							UpdateSelectedPrinterOnPanel();
							_customPanel.Apply();
							break;						
						case PSN.PSN_FIRST:	
							UpdateSelectedPrinterOnPanel();
							break;
					}
					break;
			}

			return IntPtr.Zero;
		}

		#endregion

		/// <summary>
		/// The Changed handler is attached once here, and Reset puts the options to their defaults.
		/// </summary>
		public RaltaNixPrintDialog()
		{
			_customPanel = new RaltaNixPrintDialogCustomPanel();
			_customPanel.Changed += new EventHandler(_customPanel_Changed);
			Reset();
		}
		
		[SecuritySafeCritical]
		private void _customPanel_Changed( object sender, EventArgs e)
		{
			// The page's parent is the property sheet; sending it PSM_CHANGED with the page handle
			// marks this page as changed.
			IntPtr sheet = NativeMethods.GetParent(_parentHandle);
			NativeMethods.SendMessage(sheet, (WindowsMessages)PSM_CHANGED, _parentHandle, IntPtr.Zero);
		}

		/// <summary>
		/// Print-to-file is the only option that is allowed by default. The locale manager and the
		/// DEVMODE cache are not cleared.
		/// </summary>
		public override void Reset()
		{
			_printerSettings = null;
			_printDocument = null;
			_allowCurrentPage = false;
			_allowSomePages = false;
			_printToFile = false;
			_allowPrintToFile = true;
			_layoutSettings = null;
            _reportPageMargins = PageMargins.Empty;
            _reportPageSize = TwipSize.Empty;						
		}
        [SecuritySafeCritical]
		protected override bool RunDialog(IntPtr hwndOwner)
		{	
			// The demand runs before the try block, so a missing permission is thrown to the
			// caller instead of being raised through Error.
			new PrintingPermission(PrintingPermissionLevel.SafePrinting).Demand();
			try
			{
				return ShowPrintDialog(hwndOwner);
			}
			catch (Exception ec)
			{
				// Any failure is reported through Error and the dialog result is false; if no
				// handler is attached, the exception is swallowed.
				ExceptionEventHandler exception = Error;
				if(exception != null)
					exception(this, new ExceptionEventArgs(ec));
				return false;
			}
		}

		#region Custom Panel Updates
        [SecuritySafeCritical]
		private void UpdateSelectedPrinterOnPanel()
		{
			// Without the site there is no way to ask for the current printer, so nothing is
			// updated and UpdateChoices is not called.
			if (_printDialogServices == null || _customPanel == null)
				return;
			_customPanel.ReportPageMargins = ReportPageMargins;
			_customPanel.ReportPageSize = ReportPageSize;
			
			int dmSize = 0;
			_printDialogServices.GetCurrentDevMode(IntPtr.Zero, ref dmSize);
			// A DEVMODE size of 0 means no current DEVMODE is available, so the cache is cleared
			// and the panel is disabled.
			if (dmSize > 0)
			{
				IntPtr devmode = Marshal.AllocHGlobal(dmSize);
				try
				{
					_printDialogServices.GetCurrentDevMode(devmode, ref dmSize);
					byte[] data = new byte[dmSize];
					Marshal.Copy(devmode, data, 0, dmSize);
					// The bytes are compared to the cached copy, so repeated PSN_FIRST and
					// PSN_APPLY notifications for the same printer do not rebuild the panel's
					// settings.
					if(!Equals(_devmodeCache, data))
					{
						_devmodeCache = data;
						PrinterSettings printerSettings = new PrinterSettings();						
						int cchPrinterName = 0;
						_printDialogServices.GetCurrentPrinterName(null, ref cchPrinterName);
						StringBuilder printerName = new StringBuilder(cchPrinterName);
						_printDialogServices.GetCurrentPrinterName(printerName, ref cchPrinterName);
						printerSettings.PrinterName = printerName.ToString();
						printerSettings.SetHdevmode(devmode);
						// .NEt unfortunatle has a very incovenient policy in which when the printerSettings has not been told to use the settings
						// from a Hdevmode and the DefaultPageSettings is sent to it. If this happens to the default settings then the 
						// users are at the mercy of the printer default settings. IF this is the case then we simply copy the Hdevmode settings 
						// to the default settings here.
						printerSettings.DefaultPageSettings.SetHdevmode(devmode);
						_customPanel.PrinterSettings = printerSettings;					
						_customPanel.Enabled = true;
					}
				}
				finally
				{
					// The DEVMODE buffer is freed here because SetHdevmode copies its contents
					// into the settings.
					Marshal.FreeHGlobal(devmode);
				}
			}
			else
			{
				_devmodeCache = null;
				_customPanel.PrinterSettings = null;
				_customPanel.Enabled = false;
			}
			_customPanel.UpdateChoices();
		}

		#endregion

		/// <summary>
		/// Compares two arrays byte by byte. The same reference, or two nulls, counts as equal, and
		/// a single null or different lengths as unequal.
		/// </summary>
		private static bool Equals(byte[] b1, byte[] b2)
        {
			if (b1 == b2)
				return true;
			else if (b1 == null || b2 == null)
				return false;
            else if (b1.Length != b2.Length)
                return false;
            else
            {                
                for (int i = 0; i < b1.Length; i++)
                    if (b1[i] != b2[i])
                        return false;
            }
            return true;
        }

		#region IPrintDialogCallback Members

		HRESULT IPrintDialogCallback.InitDone()
		{
			// S_FALSE from these callbacks tells PrintDlgEx to carry on with its default handling.
			return HRESULT.S_FALSE;
		}

		HRESULT IPrintDialogCallback.SelectionChange()
		{

			return HRESULT.S_FALSE;
		}

		HRESULT IPrintDialogCallback.HandleMessage(IntPtr hDlg, WindowsMessages uMsg, IntPtr wParam, IntPtr lParam, out IntPtr pResult)
		{
			pResult = IntPtr.Zero; //Let the previous WindProc process this
			return HRESULT.S_FALSE;
		}

		#endregion

		#region IObjectWithSite Members

		/// <summary>
		/// PrintDlgEx passes its site here; if the site does not implement IPrintDialogServices,
		/// the field becomes null and the panel stops being refreshed.
		/// </summary>
		void IObjectWithSite.SetSite(object site)
		{
			_printDialogServices = site as IPrintDialogServices;
		}

		[SecuritySafeCritical]
		void IObjectWithSite.GetSite(ref Guid guid, out IntPtr ppvSite)
		{
			if (_printDialogServices == null)
				Marshal.ThrowExceptionForHR((int)HRESULT.E_FAIL);
			// The temporary IUnknown is released after QueryInterface, so the only reference kept
			// is the one returned in ppvSite.
			IntPtr unknown = Marshal.GetIUnknownForObject(_printDialogServices);
			Marshal.QueryInterface(unknown, ref guid, out ppvSite);
			Marshal.Release(unknown);
			if (ppvSite == IntPtr.Zero)
				Marshal.ThrowExceptionForHR((int)HRESULT.E_NOINTERFACE);
		}

		#endregion
	}
}
