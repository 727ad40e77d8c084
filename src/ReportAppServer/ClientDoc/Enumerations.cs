namespace AlraLios.ReportAppServer.ClientDoc {
    
    
    /// <summary>
    /// Error code enumeration
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("50A042B1-E687-11D4-9E43-00902741EE80")]
    public enum CdClientDocErrorCodeEnum {
        
        /// <summary>
        /// Not supported
        /// </summary>
        cdErrNotSupported = -2147467231,
        
        /// <summary>
        /// File exists
        /// </summary>
        cdErrFileExists = -2147215359,
        
        /// <summary>
        /// Invalid File Path
        /// </summary>
        cdErrInvalidFilePath = -2147215358,
        
        /// <summary>
        /// Internal Error
        /// </summary>
        cdErrInternal = -2147215357,
        
        /// <summary>
        /// Hidden only from type-library browsers; a call can still fail with this code. These
        /// negative values are failure HRESULTs, so they can be compared with COMException.HResult.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdErrFileNotOpened = -2147215356,
        
        /// <summary>
        /// File already open
        /// </summary>
        cdErrFileAlreadyOpen = -2147215355,
        
        /// <summary>
        /// License Limit Exceeded.
        /// </summary>
        cdErrLicenseLimitExceeded = -2147215354,
        
        /// <summary>
        /// Hidden like the codes around it, but still a value a failing call may carry.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdErrBuildCube = -2147215353,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdErrSessionInitialized = -2147215352,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdErrSessionNotInitialized = -2147215351,
        
        /// <summary>
        /// Change Identity not allowed
        /// </summary>
        cdErrChangeIdentity = -2147215350,
        
        /// <summary>
        /// Document not ready
        /// </summary>
        cdErrDocNotReady = -2147215349,
        
        /// <summary>
        /// Document already opened
        /// </summary>
        cdErrDocAlreadyOpened = -2147215348,
        
        /// <summary>
        /// Document not created
        /// </summary>
        cdErrDocNotCreated = -2147215347,
        
        /// <summary>
        /// Change Server not allowed
        /// </summary>
        cdErrChangeServer = -2147215346,
        
        /// <summary>
        /// Document is read-only
        /// </summary>
        cdErrDocIsReadOnly = -2147215345,
        
        /// <summary>
        /// Invalid Export Options
        /// </summary>
        cdErrInvalidExportOptions = -2147215344,
        
        /// <summary>
        /// Unsupported Operation
        /// </summary>
        cdErrUnsupportedOperation = -2147215343,
        
        /// <summary>
        /// Report Rendering Engine was disabled during installation
        /// </summary>
        cdErrRptrDisabled = -2147215342,
    }
    
    /// <summary>
    /// Error Report Modes
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8F2AC45C-6D55-11D3-9DA2-00902741EE80")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum CdErrorReportModeEnum {
        
        /// <summary>
        /// UI should be displayed.
        /// </summary>
        cdErrorReportModeWithUI = 1,
        
        /// <summary>
        /// Log to NT event log.
        /// </summary>
        cdErrorReportModeNTEventLog = 2,
        
        /// <summary>
        /// Modes are distinct bits, so they can be combined: UI plus log file is 1 | 4 = 5. The
        /// enum has no Flags attribute, so ToString on 5 prints "5" rather than the names.
        /// </summary>
        cdErrorReportModeLogFile = 4,
    }
    
    /// <summary>
    /// Error report type and button options
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8F2AC457-6D55-11D3-9DA2-00902741EE80")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum CdErrorReportOptionsEnum {
        
        /// <summary>
        /// Values 1 to 4 give the report type and 8 to 64 the buttons, so one value can carry both.
        /// For example, Error with OK and Cancel is 1 + 8 + 16 = 25.
        /// </summary>
        cdErrorReportError = 1,
        
        cdErrorReportWarning = 2,
        
        cdErrorReportMessage = 4,
        
        cdErrorReportOK = 8,
        
        cdErrorReportCancel = 16,
        
        cdErrorReportYes = 32,
        
        cdErrorReportNo = 64,
    }
    
    /// <summary>
    /// Error report return options
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CBDF1E87-8CDB-11D3-9DB5-00902741EE80")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum CdErrorReportReturnEnum {
        
        /// <summary>
        /// Return values are plain codes, not bits, and 3 to 5 are undefined, so compare for
        /// equality rather than masking.
        /// </summary>
        cdErrorReportReturnNull = 0,
        
        cdErrorReportReturnOK = 1,
        
        cdErrorReportReturnCancel = 2,
        
        cdErrorReportReturnYes = 6,
        
        cdErrorReportReturnNo = 7,
    }
    
    /// <summary>
    /// Processing state enumeration.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("63DD4DD2-C20D-11D3-9DD2-00902741EE80")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum CdProcessingStateEnum {
        
        /// <summary>
        /// Idle
        /// </summary>
        cdProcessingStateFree = 0,
        
        /// <summary>
        /// In the middle of executing
        /// </summary>
        cdProcessingStateBusy = 1,
        
        /// <summary>
        /// In the middle of some background processing
        /// </summary>
        cdProcessingStateBackgroundProcessing = 2,
    }
    
    /// <summary>
    /// Open options are single bits from 65536 up, leaving the low 16 bits clear. They combine with
    /// OR, e.g. read-only plus picture image is 524288 + 1048576 = 1572864.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B959F3CA-48A9-11D4-9E11-00902741EE80")]
    public enum CdReportClientDocumentOpenOptionsEnum {
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdOpenReportRetrieveNoReportDefinition = 65536,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdOpenReportRetrieveMinimumReportDocument = 131072,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdOpenReportNotRetrieveReportDocumentContents = 262144,
        
        cdReportClientDocumentOpenAsReadOnly = 524288,
        
        cdReportClientDocumentRetrievePictureImage = 1048576,
        
        cdReportClientDocumentRefreshRepositoryObjects = 4194304,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdReportClientDocumentRetrieveTableJoins = 8388608,
        
        cdReportClientDocumentNotReplaceDatasource = 33554432,
    }
    
    /// <summary>
    /// Report client document save option.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D2349C82-09C3-11D4-9DFA-00902741EE80")]
    public enum CdReportClientDocumentSaveAsOptionsEnum {
        
        /// <summary>
        /// 1 and 65536 are separate bits and can be passed together as 65537.
        /// </summary>
        cdReportClientDocumentSaveAsOverwriteExisting = 1,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdReportClientDocumentSaveAsFenraBex7 = 65536,
    }
    
    /// <summary>
    /// Unlike the single-bit options, 65535 sets all of the low 16 bits, so it already includes
    /// OverwriteExisting (65535 &amp; 1 = 1).
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D2349C81-09C3-11D4-9DFA-00902741EE80")]
    public enum CdClientDocumentSaveAsOptionsEnum {
        
        cdClientDocumentSaveAsOverwriteExisting = 1,
        
        [System.Runtime.InteropServices.TypeLibVarAttribute(System.Runtime.InteropServices.TypeLibVarFlags.FHidden)]
        cdClientDocumentSaveAsLastOptions = 65535,
    }
    
    /// <summary>
    /// Types of events in reportengine.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("11FDEFD9-A6C5-457B-ACDD-BB9137E2010D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public enum CdReportEngineEventEnum {
        
        /// <summary>
        /// Start mapping a field
        /// </summary>
        cdReportEngineMappingFieldEvent = 23,
        
        /// <summary>
        /// Event kinds are neither zero-based nor contiguous (23, then 29 to 32), so they cannot
        /// index an array directly.
        /// </summary>
        cdReportEngineFormatSectionEvent = 29,
        
        cdReportEngineBeforeFormatPageEvent = 30,
        
        cdReportEngineAfterFormatPageEvent = 31,
        
        cdReportEngineFormatPageEvent = 32,
    }
}
