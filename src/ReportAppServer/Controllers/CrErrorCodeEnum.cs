/*
 * Holds general result codes. Zero means success, the small positive values keep the severity bit
 * clear so COM counts them as success with information, and the negative values set it and count
 * as failures.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	[Guid("C09955CF-4555-11D3-9D7F-00902741EE80")]
	public enum CrErrorCodeEnum
	{
		/// <summary>
		/// The four positive codes are declared from largest to smallest, 266246 down to 266241, so
		/// the order of declaration says nothing about size.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrNewerVersion = 266246,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrOlderVersion = 266245,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrLinkingWarning = 266242,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrWarning = 266241,
		/// <summary>
		/// Because crErrSucceeded is 0, default(CrErrorCodeEnum) reads as success.
		/// </summary>
		crErrSucceeded = 0,
		crErrFailed = -2147467259,
		crErrInvalidIndex = -2147352565,
		crErrNotSupported = -2147467231,
		/// <summary>
		/// From here the values mostly rise by one, but one value is skipped between
		/// crErrEnterpriseLogonFailed and crErrServerProgrammingError.
		/// </summary>
		crErrServerUnavailable = -2147217407,
		crErrCancelled = -2147217406,
		crErrNullResultInfo = -2147217405,
		crErrServerOutOfMemory = -2147217404,
		crErrServerConfigError = -2147217403,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrDirectoryItemLogonFailed = -2147217402,
		crErrAgentTimeout = -2147217401,
		crErrVersionTooNew = -2147217400,
		crErrVersionTooOld = -2147217399,
		crErrInvalidChartType = -2147217398,
		crErrEnterpriseLogonFailed = -2147217397,
		crErrServerProgrammingError = -2147217395,
		crErrMissingParameterValueError = -2147217394,
		crErrDBLogonFailed = -2147217393,
		crErrFileExists = -2147217392,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrDirectoryItemUnknownLogonFailed = -2147217391,
		crErrServerNotFound = -2147217390,
		crErrChannelNotReady = -2147217389,
		crErrInternal = -2147217388,
		crErrConnectServer = -2147217387,
		crErrExceedAgentLimit = -2147217386,
		crErrRequestTimeout = -2147217385,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrExceedLicenceLimit = -2147217384,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		crErrFormulaParseError = -2147217383,
		crErrInvalidParameterValue = -2147217382,
		crErrSSOContextExpired = -2147217381,
		crErrReportClosed = -2147217380
	}
}
