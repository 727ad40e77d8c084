namespace AlraLios.Shared.Interop {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Microsoft.Win32;
    using System.IO;
    using System.Globalization;

    /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog"]/*' />
    /// <devdoc>
    ///     Represents a common dialog box that allows the user to specify a filename to open.
    /// </devdoc>
    public sealed class CrystalOpenFileDialog : CrystalFileDialog {
              
        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.CheckFileExists"]/*' />
        /// <devdoc>
        ///     Gets or sets a value indicating whether the dialog box displays a warning if the user specifies a file name that does not exist.
        /// </devdoc>
        [DefaultValue(true)]
        public override bool CheckFileExists {
            get {
                return base.CheckFileExists;
            }
            set {
                base.CheckFileExists = value;
            }
        }

        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.Multiselect"]/*' />
        /// <devdoc>
        ///     Gets or sets a value indicating whether the dialog box allows multiple files to be selected.
        /// </devdoc>
        [DefaultValue(false)]
        public bool Multiselect {
            get {
                return GetOption(NativeMethodsWindows.OFN_ALLOWMULTISELECT);
            }
            set {                                
                SetOption(NativeMethodsWindows.OFN_ALLOWMULTISELECT, value);
            }
        }
        
        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.ReadOnlyChecked"]/*' />
        /// <devdoc>
        ///     Gets or sets a value indicating whether the read-only checkbox is checked.
        /// </devdoc>                                          
        [DefaultValue(false)]
        public bool ReadOnlyChecked {
            get {
                return GetOption(NativeMethodsWindows.OFN_READONLY);
            }
            set {
                SetOption(NativeMethodsWindows.OFN_READONLY, value);
            }
        }
        
        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.ShowReadOnly"]/*' />
        /// <devdoc>
        ///     Gets or sets whether the dialog box contains a read-only check box.
        /// </devdoc>   
        [DefaultValue(false)]
        public bool ShowReadOnly {
            get {
                // The native flag hides the check box, so the property reads and writes its
                // inverse.
                return !GetOption(NativeMethodsWindows.OFN_HIDEREADONLY);
            }
            set {
                // Setting ShowReadOnly to true clears the hide flag, and setting it to false sets
                // the flag.
                SetOption(NativeMethodsWindows.OFN_HIDEREADONLY, !value);
            }
        }


        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.OpenFile"]/*' />
        /// <devdoc>                                                                                  
        ///     Opens the file selected by the user, with read-only permission. The file is specified by the FileName property.
        /// </devdoc>
        public Stream OpenFile()
        {
            // Only the first selected name is opened, so with Multiselect on, any further
            // selections are ignored here.
            string filenameExternal = FileNamesInternal[0];

			// A null or empty first name is rejected before any stream is created, and both cases
			// raise the same exception.
			if (filenameExternal == null || filenameExternal == "")
				throw new ArgumentNullException("FileName");
			
			Stream s = null;
			
			try
            {
                // The stream is read-only and lets other readers share the file, and the caller
                // owns it and must dispose it.
                s = new FileStream(filenameExternal, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			finally
			{
			}
            return s;
        }
        
        
        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.Reset"]/*' />
        /// <devdoc>
        ///     Resets all properties to their default values.
        /// </devdoc>
        public override void Reset() {
            base.Reset();
            // After the base reset, the open dialog turns file-must-exist back on, so
            // CheckFileExists keeps its default of true.
            SetOption(NativeMethodsWindows.OFN_FILEMUSTEXIST, true);
        }                                              
        
        /// <include file='doc\OpenFileDialog.uex' path='docs/doc[@for="OpenFileDialog.RunFileDialog"]/*' />
        /// <devdoc>
        ///     Creates and shows the OpenFileDialog.  Returns true if the user clicks OK.
        /// </devdoc>
        internal override bool RunFileDialog(NativeMethodsWindows.OPENFILENAME_I ofn) {
            bool result = UnsafeNativeMethods.GetOpenFileName(ofn);

           // A false result also covers the user cancelling. Only the three error codes below
           // throw, and any other code returns false.
           if (!result) {
             // Something may have gone wrong - check for error condition
              if (FileName != null) {
                // The extended error is read straight after the native call, while it still
                // describes this dialog run.
                int errorCode = SafeNativeMethods.CommDlgExtendedError();
                switch (errorCode) {
                    case NativeMethodsWindows.FNERR_INVALIDFILENAME:
                        throw new InvalidOperationException(SharedSys.GetString("FileDialogInvalidFileName", FileName));
                    case NativeMethodsWindows.FNERR_SUBCLASSFAILURE:
                        throw new InvalidOperationException(SharedSys.GetString("FileDialogSubLassFailure"));
                    case NativeMethodsWindows.FNERR_BUFFERTOOSMALL:
                        throw new InvalidOperationException(SharedSys.GetString("FileDialogBufferTooSmall"));   
                }
            }
            return result;
        }

        // The search runs on a lowercased copy so scheme matching ignores case. The cut is then
        // taken from the original name, so the address keeps its casing. Both strings have the
        // same length, so the indices line up.
        string sfn = FileName.ToLower(CultureInfo.InvariantCulture);
        // Each check requires an index above zero, so a name that already starts with a scheme is
        // left unchanged. The first match in this order wins. For example, a scheme found at index
        // 7 keeps everything from index 7 on and drops the seven leading characters.
        int nRasIndex = sfn.IndexOf(SharedUtils.RAS_SCHEME);
        if (nRasIndex > 0)
        {
            FileName = FileName.Substring(nRasIndex);
            return result;
        }
        int nEntrIndex = sfn.IndexOf(SharedUtils.ENTERPRISE_SCHEME);
        if (nEntrIndex > 0)
        {
            FileName = FileName.Substring(nEntrIndex);
            return result;
        }
        int nCuidIndex = sfn.IndexOf(SharedUtils.ENTERPRISE_CUID);
        if (nCuidIndex > 0)
        {
            FileName = FileName.Substring(nCuidIndex);
            return result;
        }
        int nRuidIndex = sfn.IndexOf(SharedUtils.ENTERPRISE_RUID);
        if (nRuidIndex > 0)
        {
            FileName = FileName.Substring(nRuidIndex);
            return result;
        }

        return result;
        }                                           
    }
}
