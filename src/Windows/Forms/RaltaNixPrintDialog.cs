/*
 * Shows the Windows PrintDlgEx print dialog with one extra property page, which hosts a
 * RaltaNixPrintDialogCustomPanel for print layout, and writes the user's choices back into
 * PrinterSettings. RunDialog calls ShowPrintDialog, which builds the native PRINTDLGEX and
 * PROPSHEETPAGE structures, fills them from the current settings, runs the dialog and then copies
 * the device mode, copies, range, collation and print-to-file state back. While the dialog is
 * open, the dialog reaches this class in two ways: through the page's dialog procedure, and
 * through IObjectWithSite, which hands over the IPrintDialogServices site. With that site,
 * UpdateSelectedPrinterOnPanel reads the printer that is selected at that moment into the panel.
 * Unmanaged buffers are created per call and freed in a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using AlraLios.Shared;
using AlraLios.Windows.Forms.Internal.Win32;
using AlraLios.Windows.Forms.Internal;
using System.Security.Permissions;
using System.Security;
namespace AlraLios.Windows.Forms
{
    internal sealed class RaltaNixPrintDialog : System.Windows.Forms.CommonDialog, IPrintDialogCallback, IObjectWithSite
    {
        #region Persist Location

        /// <summary>
        /// Twips per inch, used to turn a PaperSize given in hundredths of an inch into twips.
        /// </summary>
        private const int TwipsPerInch = 1440;

        private PrinterSettings _printerSettings;
        private System.Drawing.Printing.PrintDocument _printDocument;
        private bool _allowCurrentPage;
        private bool _allowSomePages;
        private bool _printToFile;
        private bool _allowPrintToFile;
        private RaltaNixPrintDialogCustomPanel _customPanel;
        /// <summary>
        /// Window handle of the custom property page, captured on WM_INITDIALOG. It stays zero
        /// until the page has been created.
        /// </summary>
        private IntPtr _parentHandle;
        /// <summary>
        /// Set by the dialog through IObjectWithSite.SetSite. While it is null, the panel is never
        /// refreshed.
        /// </summary>
        private IPrintDialogServices _printDialogServices;
        private PageMargins _reportPageMargins;
        private TwipSize _reportPageSize;
        private PrintLayoutSettings _layoutSettings;
        private LocaleManager _localeManager;
        /// <summary>
        /// Raw bytes of the last device mode read from the dialog, used to skip rebuilding the
        /// panel's printer settings when nothing has changed.
        /// </summary>
        private byte[] _devmodeCache;

        /// <summary>
        /// Occurs when an error has happened while showing the print dialog.
        /// </summary>
        public event ExceptionEventHandler Error;

        #endregion


        #region Public members

        /// <summary>
        /// Gets or sets the Locale Manager.
        /// </summary>
        internal LocaleManager LocaleManager
        {
            get
            {
                // Created on first use so that a caller that never assigns a manager still gets a
                // default one.
                if (_localeManager == null)
                {
                    _localeManager = new LocaleManager();
                }
                return _localeManager;
            }
            set
            {
                _localeManager = value;
            }
        }

        /// <summary>
        /// Gets or sets a PrintLayoutSettings to be presented on the print dialog.
        /// </summary>
        public PrintLayoutSettings LayoutSettings
        {
            get
            {
                // Created lazily, so the getter never returns null, even after Reset.
                if( _layoutSettings == null ) _layoutSettings = new PrintLayoutSettings();
                return _layoutSettings;
            }
            set
            {
                _layoutSettings = value;
            }
        }

        /// <summary>
        /// Gets or sets a PageMargins to be presented on the print dialog.
        /// </summary>
        public PageMargins ReportPageMargins
        {
            get
            {
                return _reportPageMargins;
            }
            set
            {
                _reportPageMargins = value;
            }
        }

        /// <summary>
        /// Gets or sets a TwipSize to be presented on the print dialog.
        /// </summary>
        public TwipSize ReportPageSize
        {
            get
            {
                // If the page size is set to non-zero, return it.
                if( _reportPageSize.Height > 0 && _reportPageSize.Width > 0 ) return _reportPageSize;

                // Returns the size asuming PageSettings.PaperSize is in 1/100 of an inch.
                // PaperSize values are determined by individual printers and are specified
                // in hundredths of an inch.
                return new TwipSize(
                    (int) PageSettings.PaperSize.Width * TwipsPerInch / 100,
                    (int) PageSettings.PaperSize.Height * TwipsPerInch / 100
                    );
            }
            set
            {
                _reportPageSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the Current Page button state.
        /// </summary>
        public bool AllowCurrentPage
        {
            get { return _allowCurrentPage; }
            set { _allowCurrentPage = value; }
        }

        /// <summary>
        /// Gets or sets the Pages button state.
        /// </summary>
        public bool AllowSomePages
        {
            get { return _allowSomePages; }
            set { _allowSomePages = value; }
        }

        /// <summary>
        /// Gets or sets the Print to File Enable/Disable button state
        /// </summary>
        public bool AllowPrintToFile
        {
            get { return _allowPrintToFile; }
            set { _allowPrintToFile = value; }
        }

        /// <summary>
        /// Gets or sets the Print to File checkbox state
        /// </summary>
        public bool PrintToFile
        {
            get { return _printToFile; }
            set { _printToFile = value; }
        }

        /// <summary>
        /// Gets or sets the System.Drawing.Printing.PrintDocument.
        /// </summary>
        public System.Drawing.Printing.PrintDocument Document
        {
            get
            {
                return _printDocument;
            }
            set
            {
                _printDocument = value;
                // Assigning a document replaces the printer settings with the document's own
                // object, so changes made by the dialog land in the document. A null document gets
                // a new default PrinterSettings.
                if( _printDocument == null ) _printerSettings = new PrinterSettings();
                else _printerSettings = _printDocument.PrinterSettings;
            }
        }

        /// <summary>
        /// Gets or sets the System.Drawing.Printing.PrinterSettings
        /// </summary>
        public PrinterSettings PrinterSettings
        {
            get
            {
                if( _printerSettings == null ) _printerSettings = new PrinterSettings();
                return _printerSettings;
            }

            set
            {
                // Assigning a different settings object detaches any document, so PageSettings
                // then falls back to the printer's default page settings.
                if( _printerSettings != value )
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
                // Page settings come from the document when there is one, otherwise from the
                // printer's defaults.
                if( Document == null )
                    return PrinterSettings.DefaultPageSettings;
                else
                    return Document.DefaultPageSettings;
            }
        }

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
            // One page range and one property page are allocated here. DestroyPRINTDLGEX frees
            // both, and ShowPrintDialog writes into exactly these slots.
            dlg.nMaxPageRanges = 1;
            dlg.pageRanges = Marshal.AllocHGlobal(dlg.nMaxPageRanges * Marshal.SizeOf(typeof(PRINTPAGERANGE)));

            dlg.nMinPage = 0;
            // Starting bounds only. ShowPrintDialog replaces them with the printer settings'
            // minimum and maximum when AllowSomePages is set.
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

        private PROPSHEETPAGE CreatePROPSHEETPAGE()
        {
            PROPSHEETPAGE page = new PROPSHEETPAGE();
            // With PSP_DLGINDIRECT, pResource points to an in-memory dialog template rather than a
            // resource. PSP_USETITLE makes the tab show pszTitle, and PSP_PREMATURE creates the
            // page together with the sheet rather than when its tab is first selected.
            page.dwFlags =  (PROPSHEETPAGE.PROPSHEETPAGEFlags.PSP_DLGINDIRECT | PROPSHEETPAGE.PROPSHEETPAGEFlags.PSP_USETITLE)
                | PROPSHEETPAGE.PROPSHEETPAGEFlags.PSP_PREMATURE;

            DummyDLGTEMPLATE dlg = new DummyDLGTEMPLATE();
            // The template is marshalled into unmanaged memory that stays allocated until
            // DestroyROPSHEETPAGE runs after the dialog closes.
            page.pResource = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DummyDLGTEMPLATE)));

            // The tab title is a localised string looked up through the current LocaleManager's
            // product locale.
            page.pszTitle = CRViewerSys.GetString(LocaleManager.ProductLocale,"IDS_PRINTDIALOG_LAYOUT_PROPERTY_PAGE_TITLE");

            Marshal.StructureToPtr(dlg, page.pResource, false);

            return page;
        }

        private void DestroyROPSHEETPAGE(PROPSHEETPAGE page)
        {
            // Only the template buffer is freed here. The page handle itself is created by
            // NativeMethods.CreatePropertySheetPage and is not released by this method.
            if( page.pResource != IntPtr.Zero ) Marshal.FreeHGlobal(page.pResource);
        }

        private void DestroyPRINTDLGEX(PRINTDLGEX dlg)
        {
            if( dlg.hDevMode != IntPtr.Zero ) Marshal.FreeHGlobal(dlg.hDevMode);
            if( dlg.hDevNames != IntPtr.Zero ) Marshal.FreeHGlobal(dlg.hDevNames);
            if( dlg.pageRanges != IntPtr.Zero ) Marshal.FreeHGlobal(dlg.pageRanges);
            if( dlg.lphPropertyPages != IntPtr.Zero ) Marshal.FreeHGlobal(dlg.lphPropertyPages);
        }

        private PRINTDLGEX.PRINTDLGEXFlags GetPRINTDLGEXFlags()
        {
            // The System.Drawing PrintRange values share their bit values with the PD_ range
            // flags, so the cast selects the matching radio button. The selection option is always
            // disabled.
            PRINTDLGEX.PRINTDLGEXFlags val = (PRINTDLGEX.PRINTDLGEXFlags) PrinterSettings.PrintRange;
            val |= PRINTDLGEX.PRINTDLGEXFlags.PD_NOSELECTION;
            // Each disallowed option adds a flag that disables it. For example, with the defaults
            // after Reset, the result is the print range plus PD_NOSELECTION, PD_NOCURRENTPAGE and
            // PD_NOPAGENUMS.
            if (!_allowCurrentPage) val |= PRINTDLGEX.PRINTDLGEXFlags.PD_NOCURRENTPAGE;
            if( !_allowSomePages ) val |= PRINTDLGEX.PRINTDLGEXFlags.PD_NOPAGENUMS;
            if( !_allowPrintToFile ) val |= PRINTDLGEX.PRINTDLGEXFlags.PD_DISABLEPRINTTOFILE;
            if( _printToFile ) val |= PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE;
            if( PrinterSettings.Collate ) val |= PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE;
                       
            return val;
        }

        static private void UpdatePrinterSettings(IntPtr hDevMode, IntPtr hDevNames, short copies, PRINTDLGEX.PRINTDLGEXFlags flags, PrinterSettings settings, PageSettings pageSettings)
        {
            // Without device handles (the dialog found none to give, as under Mono) the settings
            // keep their printer and page setup.
            if( hDevMode != IntPtr.Zero ) settings.SetHdevmode(hDevMode);
            // Both handles are copied into the settings. The page settings are updated only when a
            // device mode exists.
            if( hDevNames != IntPtr.Zero ) settings.SetHdevnames(hDevNames);

            if( pageSettings != null && hDevMode != IntPtr.Zero ) pageSettings.SetHdevmode(hDevMode);

            // The dialog's copy count is applied only when the settings still hold one copy; any
            // other count is kept.
            if( settings.Copies == 1 ) settings.Copies = copies;
            // Only the four range bits are kept, so other dialog flags cannot leak into
            // PrintRange.
            settings.PrintRange = (PrintRange) (flags & (PRINTDLGEX.PRINTDLGEXFlags.PD_ALLPAGES
                | (PRINTDLGEX.PRINTDLGEXFlags.PD_SELECTION
                | PRINTDLGEX.PRINTDLGEXFlags.PD_PAGENUMS
                | PRINTDLGEX.PRINTDLGEXFlags.PD_CURRENTPAGE)));

            // Collate option needs to be fetched from flags,
            // only if OS is vista and above.
            if (RaltaNixViewer.IsWindowsVistaAbove)
            {
                // On older systems Collate is left as it was, so only Vista and later take it from
                // the returned flags.
                if ((flags & PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE) == PRINTDLGEX.PRINTDLGEXFlags.PD_COLLATE)
                    settings.Collate = true;
                else
                    settings.Collate = false;
            }
        }

        private bool ShowPrintDialog(IntPtr hwndOwner)
        {

            bool retval = false;
            // Both structures own unmanaged memory from this point, so everything after them is
            // inside the try block whose finally frees them.
            PRINTDLGEX pdex = CreatePRINTDLGEX();
            PROPSHEETPAGE psp = CreatePROPSHEETPAGE();
            try
            {
                // Set paramters
                pdex.Flags = GetPRINTDLGEXFlags();
                // The current copy count is shown as the dialog's starting value.
                pdex.nCopies = PrinterSettings.Copies;
                pdex.hwndOwner = hwndOwner;

                // Add our property page
                psp.pfnDlgProc += RaltaNixPrintPropertySheetDlgProc;
                // The native page is created from the managed description, and its handle is
                // written into the single slot allocated by CreatePRINTDLGEX.
                IntPtr buffer = NativeMethods.CreatePropertySheetPage(psp);
                Marshal.StructureToPtr(buffer, pdex.lphPropertyPages, false);

                // Request callback interface
                pdex.lpCallback = this;

                // Prepare for v-call into unknown code
                PermissionSet permissions = new PermissionSet(PermissionState.None);
                // The assertion covers only the device-handle calls below and is reverted in the
                // finally block. It is asserted again later for UpdatePrinterSettings.
                permissions.SetPermission(new SecurityPermission(SecurityPermissionFlag.UnmanagedCode));
                permissions.SetPermission(new PrintingPermission(PrintingPermissionLevel.AllPrinting));
                permissions.Assert();

                try
                {
                    // Passing the page settings makes the device mode carry the document's page
                    // setup, such as paper and orientation.
                    if( PageSettings == null ) pdex.hDevMode = PrinterSettings.GetHdevmode();
                    else pdex.hDevMode = PrinterSettings.GetHdevmode(PageSettings);

                    pdex.hDevNames = PrinterSettings.GetHdevnames();
                }
                catch
                {
                    // On any failure, partly obtained handles are freed and zeroed, so the dialog
                    // still runs, without device handles.
                    if( pdex.hDevMode != IntPtr.Zero )
                    {
                        Marshal.FreeHGlobal(pdex.hDevMode);
                        pdex.hDevMode = IntPtr.Zero;
                    }

                    if( pdex.hDevNames != IntPtr.Zero )
                    {
                        Marshal.FreeHGlobal(pdex.hDevNames);
                        pdex.hDevNames = IntPtr.Zero;
                    }
                }
                finally
                {  
                    // Restore permissions
                    CodeAccessPermission.RevertAssert();
                }

                // The range is clamped so the dialog gets a valid one. For example, with a minimum
                // of 1 and a maximum of 10, From 0 and To 15 become 1 and 10, and From 8 with To 3
                // makes To 8.
                if( _allowSomePages )
                {
                    // Make sure the FromPage and the ToPage properties have valid values

                    if( PrinterSettings.FromPage < PrinterSettings.MinimumPage ||
                        PrinterSettings.FromPage > PrinterSettings.MaximumPage )
                        PrinterSettings.FromPage = PrinterSettings.MinimumPage;

                    if( PrinterSettings.ToPage < PrinterSettings.MinimumPage ||
                        PrinterSettings.ToPage > PrinterSettings.MaximumPage )
                        PrinterSettings.ToPage = PrinterSettings.MaximumPage;

                    if( PrinterSettings.ToPage < PrinterSettings.FromPage )
                        PrinterSettings.ToPage = PrinterSettings.FromPage;

                    // Allocate a buffer for the page range and fill it in from there

                    PRINTPAGERANGE pr = new PRINTPAGERANGE();
                    pr.nFromPage = PrinterSettings.FromPage;
                    pr.nToPage = PrinterSettings.ToPage;

                    // The single range is written into the buffer from CreatePRINTDLGEX, and
                    // nPageRanges tells the dialog that it holds one entry.
                    Marshal.StructureToPtr(pr, pdex.pageRanges, false);
                    pdex.nPageRanges = 1;
                    pdex.nMinPage = PrinterSettings.MinimumPage;
                    pdex.nMaxPage = PrinterSettings.MaximumPage;
                }

                // Run the dialog
                int hr = AlraLios.Windows.Forms.Internal.Win32.NativeMethods.PrintDlgEx(pdex);

                // A failing HRESULT or a cancel returns at once. The outer finally still frees the
                // native memory.
                if( hr < 0 || pdex.dwResultAction == PRINTDLGEX.PRINTDLGEXResult.PD_RESULT_CANCEL ) return false;

                // Prepare for v-call into unknown code
                permissions.Assert();

                try
                {
                    // Update printer settings based on dialog results
                    UpdatePrinterSettings(pdex.hDevMode, pdex.hDevNames, (short) pdex.nCopies,
                        pdex.Flags, PrinterSettings, PageSettings);
                }
                finally
                {   
                    // Restore permissions
                    CodeAccessPermission.RevertAssert();
                }

                // PrintToFile is read back from the returned flags and mirrored into
                // PrinterSettings.
                PrintToFile = ((pdex.Flags & PRINTDLGEX.PRINTDLGEXFlags.PD_PRINTTOFILE) != 0);
                PrinterSettings.PrintToFile = PrintToFile;

                // The range the user edited is read back from the same buffer, only when page
                // numbers were allowed.
                if( AllowSomePages )
                {
                    PRINTPAGERANGE pr = new PRINTPAGERANGE();
                    Marshal.PtrToStructure(pdex.pageRanges, pr);
                    PrinterSettings.FromPage = pr.nFromPage;
                    PrinterSettings.ToPage = pr.nToPage;
                }

                // Return true as our result
                retval = (pdex.dwResultAction == PRINTDLGEX.PRINTDLGEXResult.PD_RESULT_PRINT);
            }
            finally
            {
                // Cleanup
                DestroyPRINTDLGEX(pdex);
                DestroyROPSHEETPAGE(psp);
            }

            return retval;
        }

        private IntPtr RaltaNixPrintPropertySheetDlgProc(IntPtr hWnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
        {
            switch( msg )
            {
                case WindowsMessages.WM_INITDIALOG:
                    // The page's window becomes the host. The panel is moved into it and given the
                    // same layout settings and locale manager as the dialog.
                    _parentHandle = hWnd;
                    NativeMethods.SetParent(_customPanel.Handle, _parentHandle);
                    _customPanel.LayoutSettings = LayoutSettings;
                    _customPanel.LocaleManager = LocaleManager;
                    break;

                case WindowsMessages.WM_NOTIFY:
                    NMHDR nmhdr = new NMHDR();
                    Marshal.PtrToStructure(lParam, nmhdr);

                    // PSN_FIRST has the same value as PSN_SETACTIVE, so the panel is refreshed
                    // whenever the page becomes active. On Apply it is refreshed once more before
                    // its values are committed.
                    switch( (PSN) nmhdr.code )
                    {
                        case PSN.PSN_APPLY:
                            UpdateSelectedPrinterOnPanel();
                            _customPanel.Apply();
                            break;

                        case PSN.PSN_FIRST:
                            UpdateSelectedPrinterOnPanel();
                            break;
                    }

                    break;

            }

            // Zero is returned for every message, so no message is marked as handled here.
            return IntPtr.Zero;
        }

        public RaltaNixPrintDialog()
        {
            // One panel is created per dialog instance and reused each time the dialog is shown.
            // Its Changed event drives the sheet's Apply button.
            _customPanel = new RaltaNixPrintDialogCustomPanel();
            _customPanel.Changed += new EventHandler(_customPanel_Changed);
            Reset();
        }

        void _customPanel_Changed(object sender, EventArgs e)
        {
            // The parent of the page window is the property sheet. Sending PSM_CHANGED with the
            // page handle marks the page as modified, which enables Apply.
            IntPtr parentHandle = NativeMethods.GetParent(_parentHandle);
            NativeMethods.SendMessage(parentHandle, WindowsMessages.PSM_CHANGED, _parentHandle, IntPtr.Zero);
        }

        /// <summary>
        /// Resets all dialog box options to their default values.
        /// </summary>
        public override void Reset()
        {
            // Print to file is the only option that is allowed by default. The locale manager, the
            // panel and the device mode cache are kept.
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

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // Callers without at least SafePrinting permission fail here, before the dialog is
            // built.
            new PrintingPermission( PrintingPermissionLevel.SafePrinting ).Demand();
            try
            {
                return ShowPrintDialog(hwndOwner);
            }
            catch( Exception e )
            {
                // A copy of the delegate is taken before the null check. Any exception from the
                // dialog is reported through Error and turned into a false result; with no handler
                // it is dropped.
                ExceptionEventHandler handle_ = Error;
                if( handle_ != null ) handle_(this, new ExceptionEventArgs(e));
                return false;
            }
        }

        private void UpdateSelectedPrinterOnPanel()
        {
            // Nothing happens until the dialog has supplied its site and the panel exists.
            if( _printDialogServices == null || _customPanel == null ) return;

            _customPanel.ReportPageMargins = ReportPageMargins;
            _customPanel.ReportPageSize = ReportPageSize;

            int size = 0;

            // The first call, with a null buffer, only asks for the required size. The second call
            // fills a buffer of that size.
            _printDialogServices.GetCurrentDevMode(IntPtr.Zero, ref size);

            if( size > 0 )
            {
                IntPtr hDevMode = Marshal.AllocHGlobal(size);
                try
                {
                    _printDialogServices.GetCurrentDevMode(hDevMode, ref size);

                    // Update printer settings only if dev mode has changed, this can save us lots of time.
                    byte[] newMode = new byte[size];
                    Marshal.Copy(hDevMode, newMode, 0, size);
                    // This resolves to the private byte-array overload below, so the contents are
                    // compared, not the references.
                    if( !Equals(_devmodeCache, newMode) )
                    {
                        _devmodeCache = newMode;
                        PrinterSettings printerSettings = new PrinterSettings();

                        int nameSize = 0;

                        // Same two-step pattern: first the length, then the name into a
                        // StringBuilder of that capacity.
                        _printDialogServices.GetCurrentPrinterName(null, ref nameSize);
                        System.Text.StringBuilder name = new System.Text.StringBuilder(nameSize);

                        _printDialogServices.GetCurrentPrinterName(name, ref nameSize);
                        printerSettings.PrinterName = name.ToString();

                        // A new PrinterSettings object is built from the dialog's current device
                        // mode and handed to the panel, so the dialog's own settings are not
                        // changed until it closes.
                        printerSettings.SetHdevmode(hDevMode);
                        printerSettings.DefaultPageSettings.SetHdevmode(hDevMode);
                        _customPanel.PrinterSettings = printerSettings;
                        _customPanel.Enabled = true;
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(hDevMode);
                }
            }
            else
            {
                // With no device mode, the cache is cleared so the next one is always treated as
                // new, and the panel is disabled.
                _devmodeCache = null;
                _customPanel.PrinterSettings = null;
                _customPanel.Enabled = false;
            }


            // Runs in every case, including when the device mode was unchanged, so the panel's
            // choices are always refreshed.
            _customPanel.UpdateChoices();
        }

        static private bool Equals(byte[] b1, byte[] b2)
        {
            // Reference-equal arrays, including two nulls, count as equal. Otherwise the lengths
            // and then each byte must match.
            if( b1 == b2 ) return true;
            else if( b1 == null || b2 == null ) return false;
            else if( b1.Length != b2.Length ) return false;
            else
            {
                for( int i = 0; i < b1.Length; i++ )
                {
                    if( b1[i] != b2[i] ) return false;
                }
                return true;
            }
        }

        #endregion

        #region Implementation of IPrintDialogCallback

        HRESULT IPrintDialogCallback.InitDone()
        {
            // S_FALSE in each callback leaves the dialog's default processing in place.
            return HRESULT.S_FALSE;
        }

        HRESULT IPrintDialogCallback.SelectionChange()
        {
            return HRESULT.S_FALSE;
        }

        HRESULT IPrintDialogCallback.HandleMessage(IntPtr hDlg, WindowsMessages uMsg, IntPtr wParam, IntPtr lParam, out IntPtr pResult)
        {
            pResult = IntPtr.Zero;
            return HRESULT.S_FALSE;
        }

        #endregion


        #region Implementation of IObjectWithSite

        void IObjectWithSite.SetSite(object site)
        {
            // A site that does not implement IPrintDialogServices leaves the field null, which
            // turns off the panel updates.
            _printDialogServices = site as IPrintDialogServices;
        }


        void IObjectWithSite.GetSite(ref Guid guid, out IntPtr ppvSite)
        {
            if( _printDialogServices == null ) Marshal.ThrowExceptionForHR(unchecked((int) HRESULT.E_FAIL));

            // Asks the site for the interface identified by guid. The temporary IUnknown reference
            // is released, and the interface returned through ppvSite keeps its own reference.
            IntPtr unknown = Marshal.GetIUnknownForObject(_printDialogServices);
            Marshal.QueryInterface(unknown, ref guid, out ppvSite);
            Marshal.Release(unknown);

            // A null result after QueryInterface is reported as E_NOINTERFACE.
            if( ppvSite == IntPtr.Zero ) Marshal.ThrowExceptionForHR(unchecked((int) HRESULT.E_NOINTERFACE));
        }

        /// <summary>
        /// Sequential layout lays the fields out as a dialog template header followed by a single
        /// item template, which CreatePROPSHEETPAGE copies to unmanaged memory as the page's
        /// in-memory dialog.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class DummyDLGTEMPLATE
        {
            /// <summary>
            /// These styles let the template act as a child control host inside the property sheet.
            /// </summary>
            public WindowStyles style = WindowStyles.DS_NOIDLEMSG | WindowStyles.DS_3DLOOK
                | WindowStyles.DS_CONTROL | WindowStyles.WS_CHILD | WindowStyles.WS_CLIPSIBLINGS;
            public ExtendedWindowsStyles dwExtendedStyle = ExtendedWindowsStyles.WS_EX_CONTROLPARENT;

            /// <summary>
            /// The item count must match the single item laid out below.
            /// </summary>
            public short cdit = 1;
            public short x = 0;
            public short y = 0;
            public short cx = 0;
            public short cy = 0;

            /// <summary>
            /// Zero words here mean no menu, the default dialog class and no title.
            /// </summary>
            public short reservedMenu = 0;
            public short reservedClass = 0;
            public short reservedTitle = 0;

            // this item
            public WindowStyles itemStyle = WindowStyles.WS_CHILD;
            /// <summary>
            /// The one child item sends no parent notifications. Its zero position and size mean it
            /// occupies no area of the page.
            /// </summary>
            public ExtendedWindowsStyles itemExtendedStyle = ExtendedWindowsStyles.WS_EX_NOPARENTNOTIFY;
            public short itemX = 0;
            public short itemY = 0;
            public short itemCx = 0;
            public short itemCy = 0;
            public short itemId = 0;

            public ushort itemClassHdr = 0xFFFF;
            public short itemClass = 0x0082;
            /// <summary>
            /// Zero words give the item empty text and no creation data.
            /// </summary>
            public short itemText = 0;

            public short itemData = 0;
        }
        #endregion
    }
}
