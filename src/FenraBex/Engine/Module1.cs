/*
 * Declares native entry points for a print-job engine (the PE functions), for C runtime string and
 * memory routines and for C++ runtime exception helpers. It adds unsafe helpers that work on
 * native memory by byte offset; every pointer is cast to int, so each offset below is a byte count
 * from the start of the buffer. The initialiser methods stamp defaults into caller-owned buffers
 * before those buffers go to PE get or set calls. The converters turn a filled value buffer into a
 * managed object chosen by the type code at offset 2. The remaining helpers walk 28-byte elements
 * and text holders whose heap storage is released with delete.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Every extern below carries Unmanaged and PreserveSig, so the native return value reaches the
	/// caller exactly as declared. SuppressUnmanagedCodeSecurity also skips the runtime's
	/// unmanaged-code permission check on each call. This one takes an area code and fills a void*
	/// and a short through its two output pointers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetAreaName(short printJob, short areaCode, void** ppName, short* pN);

	/// <summary>
	/// Returns its count as a short, the same width as the printJob number that every PE call
	/// takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNGroups(short printJob);

	/// <summary>
	/// Native delete for a single pointer. akh, akj, akn, akr, aku, alk and alm use it to release
	/// heap blocks after reading their addresses from offset 4 of a holder.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void delete(void* pointer);

	/// <summary>
	/// Standard wcsncpy copies at most _Count units. It pads with zero units when the source is
	/// shorter and writes no terminator when the source has _Count or more units, so ajp forces the
	/// last slot to zero itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern ushort* wcsncpy(ushort* _Dest, ushort* _Source, uint _Count);

	/// <summary>
	/// The @ prefix lets the native allocation entry point keep the C# keyword new as its name; it
	/// takes a byte count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* @new(uint size);

	/// <summary>
	/// Standard wcslen counts the 16-bit units before the first zero unit. The argument must
	/// therefore be zero-terminated.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint wcslen(ushort* _Str);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetFieldObjectInfoW(short printJob, uint objectHandle, ap* pFieldObject);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetBoxObjectInfo(short printJob, uint objectHandle, av* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetBoxObjectInfo(short printJob, uint objectHandle, av* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PEDiscardSavedData(short printJob);

	/// <summary>
	/// Copies from a string handle into pString, with n limiting the copy. It pairs with the void**
	/// handle and short length outputs that many PE getters fill.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetHandleStringW(void* HString, ushort* pString, short n);

	/// <summary>
	/// Fills a handle and a length for the text, which pairs with the short code returned by
	/// PEGetErrorCode below.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetErrorText(short printJob, void** hString, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetErrorCode(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetFieldDefinitionInfoW(short printJob, ushort* pFieldName, bl* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthDatabaseFieldInfoW(short printJob, short tableNumber, short fieldIndex, bo* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthTableAliasName(short printJob, short n, void** aliasName, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthTableLocationW(short printJob, short n, ce* pLocation);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthTableLocationW(short printJob, short n, ce* pLocation);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PETestNthTableConnectivityEx(short printJob, short n, cb* pOption);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSubreportName(short printJob, void** pName, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthTableTypeW(short printJob, short tableN, cf* pTableType);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthTableLogOnInfoW(short printJob, short n, cd* pLogOnInfo, int len);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthTableSessionInfoW(short printJob, short n, cc* pSessionInfo, int len);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEGetNDatabaseFields(short printJob, short databaseSource);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PETestNthTableConnectivity(short printJob, short n);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthTablePrivateInfo(short printJob, short n, ca* pPrivateData);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthTableLogOnInfoW(short printJob, short n, cd* pLogOnInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthDatabaseLinkInfo(short printJob, short n, J* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNDatabaseLinks(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNTables(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSQLExpressionW(short printJob, ushort* pName, void** sqlExpression, short* pSqlExpression);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNSQLExpressions(short printJob);

	/// <summary>
	/// Takes the same void* handle type that the getters return through their void** outputs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* PEFreeStringHandle(void* HString);

	/// <summary>
	/// Fills two handle-and-length pairs in one call, one pair for the expression and one for its
	/// name.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthSQLExpression(short printJob, short n, void** pSqlExpression, short* pSqlExpressionLength, void** pName, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetObjectFontColorW(short printJob, uint objectHandle, _* pFontColor);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetObjectFontColorW(short printJob, uint objectHandle, _* pFontColor);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetFormulaW(short printJob, ushort* pName, void** pFormula, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetFormulaW(short printJob, ushort* pName, ushort* pFormula);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PECheckFormulaW(short printJob, ushort* pFormula);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNFormulas(short printJob);

	/// <summary>
	/// Like PEGetNthSQLExpression, this fills two handle-and-length pairs: one for the name and one
	/// for the formula text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthFormula(short printJob, short n, void** pName, short* pNameLength, void** pFormula, short* pFormulaLength);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetGroupNameFieldInfoW(short printJob, short groupNum, m* pGroupName);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNGroupNameFields(short printJob);

	/// <summary>
	/// Works in the opposite direction to PEGetHandleStringW. It takes a wide string and fills a
	/// handle and a length through its output pointers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetStringHandleW(ushort* pString, void** pHString, short* pMaxLength);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNthParameterType(short printJob, short n);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthParameterFieldW(short printJob, short n, cm* pParameter);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthParameterFieldW(short printJob, short n, cm* pParameter);

	/// <summary>
	/// Like the other parameter calls below, this identifies the parameter by two wide strings, a
	/// name and a prompt text, rather than by index.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetParameterMinMaxValueW(short printJob, ushort* pName, ushort* pPromptText, cj* pMinimum, cj* pMaximum);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetParameterMinMaxValueW(short printJob, ushort* pName, ushort* pPromptText, cj* pMinimum, cj* pMaximum);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetParameterValueInfoW(short printJob, ushort* pName, ushort* pPromptText, cl* pValueInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetParameterValueInfoW(short printJob, ushort* pName, ushort* pPromptText, cl* pValueInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetParameterPickListOptionW(short printJob, ushort* pName, ushort* pPromptText, ck* pPickListOption);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetParameterPickListOptionW(short printJob, ushort* pName, ushort* pPromptText, ck* pPickListOption);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthParameterDefaultValueW(short printJob, ushort* pName, ushort* pPromptText, short n, cj* pDefaultValue);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthParameterDefaultValueW(short printJob, ushort* pName, ushort* pPromptText, short n, cj* pDefaultValue);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEAddParameterDefaultValueW(short printJob, ushort* pName, ushort* pPromptText, cj* pDefaultValue);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEDeleteNthParameterDefaultValueW(short printJob, ushort* pName, ushort* pPromptText, short n);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthParameterCurrentValueW(short printJob, ushort* pName, ushort* pPromptText, short n, cj* pCurrentValue);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEAddParameterCurrentValueW(short printJob, ushort* pName, ushort* pPromptText, cj* pCurrentValue);

	/// <summary>
	/// Fills two value buffers, one for the lower end and one for the upper end of the range, plus
	/// a short range type through its output pointers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthParameterCurrentRangeW(short printJob, ushort* pName, ushort* pPromptText, short n, cj* pFrom, cj* pTo, short* pRangeType);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEAddParameterCurrentRangeW(short printJob, ushort* pName, ushort* pPromptText, cj* pFrom, cj* pTo, short rangeType);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEClearParameterCurrentValuesAndRangesW(short printJob, ushort* pName, ushort* pPromptText);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthParameterValueDescriptionW(short printJob, ushort* pName, ushort* pPromptText, short n, void** pValueDesc, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthParameterValueDescriptionW(short printJob, ushort* pName, ushort* pPromptText, short n, ushort* pValueDesc);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEGetNParameterDefaultValuesW(short printJob, ushort* pName, ushort* pPromptText);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEGetNParameterCurrentValuesW(short printJob, ushort* pName, ushort* pPromptText);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEGetNParameterCurrentRangesW(short printJob, ushort* pName, ushort* pPromptText);

	/// <summary>
	/// Standard wcscmp returns zero when both strings are equal; otherwise its sign follows the
	/// first differing unit.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int wcscmp(ushort* _Str1, ushort* _Str2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNParameterFields(short printJob);

	/// <summary>
	/// Takes no job number, unlike the calls around it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void PECloseEngine();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PEClosePrintJob(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PECloseSubreport(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEOpenEngineEx(df* pOpenOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PEGetNActiveJobs();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PEEnableProgressDialog(short enabled, int enableCancelButton);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PESetAllowPromptDialog(short printJob, int allowed);

	/// <summary>
	/// Returns a short, the same width as the printJob parameter that the other calls take. Nested
	/// jobs are opened this way and given back to the caller as numbers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEOpenSubreportW(short printJob, ushort* pSubreportName);

	/// <summary>
	/// Also returns a short job number, built from the buffer it is given.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEOpenPrintJobWithInfoW(dg* pPrintJobInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESavePrintJobAsW(short printJob, ushort* pPathName, uint type, void* pFormatOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEHasSavedData(short printJob, int* pHasSavedData);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PECloseDatabaseConnections(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetObjectName(short printJob, uint objectHandle, void** pObjectName, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetObjectInfo(short printJob, uint objectHandle, ee* pObjectInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetSectionCode(short printJob, short n);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNSections(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNObjectsInSection(short printJob, short section);

	/// <summary>
	/// Returns a uint, the same width as the objectHandle parameter of the object calls.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint PEGetNthObjectInSection(short printJob, short section, short Index);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetRunningTotalInfoW(short printJob, ushort* szTotalName, em* sRunningTotalInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetRunningTotalSummaryFieldW(short printJob, ushort* szTotalName, void** szFieldName, short* pN1, void** pFormula, short* pN2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNRunningTotals(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthRunningTotalName(short printJob, short n, void** itemName, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSectionName(short printJob, short nArea, void** pName, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSectionHeight(short printJob, short sectionCode, short* pHeight);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PESetSectionHeight(short printJob, short sectionCode, short height);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNSectionsInArea(short printJob, short nCode);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthSortField(short printJob, short n, void** pFieldName, short* pN, short* pDirection);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetGroupOptionsW(short printJob, short n, eq* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetNthSortFieldW(short printJob, short n, ushort* pFieldName, short direction);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetGroupOptionsW(short printJob, short n, eq* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNSortFields(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSpecialVarFieldInfoW(short printJob, short specialVarIndex, et* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSubreportInfoW(short printJob, uint objectHandle, eu* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetSubreportInfoW(short printJob, uint objectHandle, eu* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNSummaryFields(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthSummaryFieldInfoW(short printJob, short n, ey* pInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthParagraphNthElementFontColorW(short printJob, uint objectHandle, short paragraphIndex, short elementIndex, _* pFontColor);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetTextFontColorW(short printJob, uint objectHandle, int paragraphIndex, int elementIndex, _* pFontColor);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetText(short printJob, uint objectHandle, void** ppText, short* pN);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetTextW(short printJob, uint objectHandle, ushort* pText);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetAreaFormat(short printJob, short areaCode, ez* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSectionFormat(short printJob, short sectionCode, ez* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetObjectInfo(short printJob, uint objectHandle, ee* pObjectInfo);

	/// <summary>
	/// Windows lstrlenW counts the wide units before the terminator. ajp uses it to find where
	/// appending starts.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int lstrlenW(ushort* _Str);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetGroupSelectionFormula(short printJob, void** pFormula, short* pNFormula);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetGroupSelectionFormulaW(short printJob, ushort* pFormula);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSelectionFormula(short printJob, void** pFormula, short* pNFormula);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetSelectionFormulaW(short printJob, ushort* pFormula);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetReportSummaryInfoW(short printJob, fe* pSummaryInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetReportSummaryInfoW(short printJob, fe* pSummaryInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetReportOptions(short printJob, ff* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetReportOptions(short printJob, ff* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetReportPartBookmarkW(short printJob, uint objectHandle, fg* pBookMark);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetReportPartBookmarkW(short printJob, uint objectHandle, fg* pBookMark);

	/// <summary>
	/// Standard memmove copies _Size bytes correctly even when the source and destination ranges
	/// overlap.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* memmove(void* _Dst, void* _Src, uint _Size);

	/// <summary>
	/// Standard strlen counts bytes up to, but not including, the first zero byte. aki relies on it
	/// to size its copy.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern uint strlen(sbyte* _Str);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PEStartPrintJob(short printJob, int wait);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PEOutputToPrinter(short printJob, short nCopies);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetPrintOptionsW(short printJob, fs* pPrintInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEDrillDownOnReportPartW(short rptNum, fu* pReportName, int xOffset, int yOffset, fo* pResults);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PENavigateToReportPartW(short printJob, fu* pReportName, fk* pReportPartInfo, fo* pResults);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PESetEncapsulatedPageFormat(short printJob, ushort nCode, int value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEDrillDownOnSubreportW(short printJob, dh* objReportName, short nCode, int xOffset, int yOffset, dh* objResults);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEExportToW(short rptNum, ft* pDestination);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEDrillDownOnGraphW(short printJob, dh* hResults, short index, int xOffset, int yOffset, dh* hObject);

	/// <summary>
	/// Takes a byte*, the same type that PEGetReportPartsW and PEEncapsulateTotallerEx2W hand back
	/// through their byte** outputs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEFreeEncapsulatedData(byte* pBuffer);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetReportPartsW(short printJob, fu* pReportPartName, fv* pFilter, byte** ppBuffer, int* pBufferLength);

	/// <summary>
	/// This and the next four __Cxx and _Cxx entry points take raw exception-pointer and frame-info
	/// pointers from the C++ runtime.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void __CxxUnregisterExceptionObject(void* frameInfo, int rethrow);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void _CxxThrowException(void* exceptionObject, gu* throwInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* frameInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int __CxxQueryExceptionSize();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxDetectRethrow(void* exceptionPointers);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEExportReportW(short printJob, dh* destination);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEEncapsulatePageExW(short printJob, fp* pFilter, fq* pEncFilter);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEEncapsulateTotallerEx2W(short printJob, dh* pResults, fo* pBookmarkPath, fj* pData, ushort dataType, int exportOption, byte** ppBuffer, uint* pBufferLength);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEGetLastPageNW(short printJob, dh* nResult);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESearchForTextW(short printJob, dh* pResults, short* pFindOffset, int* pNFieldDefnIndex, int style, ushort* text);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern short PEGetPageNForGroupW(short printJob, dh* hResults, fo* pGroupPath);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void alp(std.ha* value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void alq(std.ha* value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void alr(gx* value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void als(void* value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern gx* alt(gx* value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern gx* alt(gx* target, gx* source);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGotoRecord(short printJob, void* hSQLRecord, uint recOffset, fm* pResults);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEBindColumnsW(short printJob, void* hSQLRecord, fn** ppFieldIDs, short numFields);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetDataSourceInfoW(short printJob, void* hSQLRecord, uint offset, fr* pDataSourceInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* PEGetDataSourceW(short printJob, dh* hResults);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* PEGetDataSourceExW(short printJob, dh* hResults, fl* pGetDataSource);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEFreeDevModeW(short printJob, dl* pDevMode);

	/// <summary>
	/// Fills three handle-and-length pairs plus a dl** through its output pointers. PEFreeDevModeW
	/// above takes a dl* of the same type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetSelectedPrinterW(short printJob, void** pPrinter, short* pPrinterLen, void** pDriver, short* pDriverLen, void** pPort, short* pPortLen, dl** pDevMode);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESelectPrinterW(short printJob, ushort* pPrinter, ushort* pDriver, ushort* pPort, dl* pDevMode);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetMargins(short printJob, short* pLeft, short* pRight, short* pTop, short* pBottom);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int PESetMargins(short printJob, short left, short right, short top, short bottom);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetPageContentSize(short printJob, int* pX, int* pY);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetEncapsulatedPageFormat(short printJob, ushort nCode, int* value);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetAreaFormat(short printJob, short areaCode, ez* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetSectionFormat(short printJob, short sectionCode, ez* pOptions);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetObjectFormatW(short printJob, uint objectHandle, short fmtType, cj* pValueInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetObjectFormatW(short printJob, uint objectHandle, short fmtType, cj* pValueInfo);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetLineObjectInfo(short printJob, uint objectHandle, ij* pLineObject);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PESetLineObjectInfo(short printJob, uint objectHandle, ij* pLineObject);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int PEGetNthGroupSortField(short printJob, short n, void** pFieldName, short* pN, short* pDirection);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern short PEGetNGroupSortFields(short printJob);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void free(void* memory);

	/// <summary>
	/// Standard realloc may move the block and return a new address. On failure it returns null and
	/// leaves the original block allocated.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* realloc(void* memory, uint size);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public unsafe static extern int alu(void* first, uint count, void* second);

	/// <summary>
	/// Stamps defaults into the layout at n and returns the same pointer so the call can be nested.
	/// The leading short, 50, equals the end of the last field written, since the int at 46 ends at
	/// byte 50. Every other field becomes -1, except the ints at 28 and 32, which get -2.
	/// </summary>
	[SpecialName]
	public unsafe static av* ajg(av* n)
	{
		*(short*)n = 50;
		*(short*)((int)n + 2) = -1;
		*(int*)((int)n + 4) = -1;
		*(int*)((int)n + 8) = -1;
		*(short*)((int)n + 12) = -1;
		*(short*)((int)n + 14) = -1;
		*(int*)((int)n + 16) = -1;
		*(int*)((int)n + 20) = -1;
		*(int*)((int)n + 24) = -1;
		*(int*)((int)n + 28) = -2;
		*(int*)((int)n + 32) = -2;
		*(short*)((int)n + 36) = -1;
		*(short*)((int)n + 38) = -1;
		*(short*)((int)n + 40) = -1;
		*(int*)((int)n + 42) = -1;
		*(int*)((int)n + 46) = -1;
		return n;
	}

	/// <summary>
	/// Stamps defaults into an 8478-byte layout; 8478 in the first short matches the end of the
	/// last short, written at 8476. Numeric fields get -1 or 0. In the large gaps, only the first
	/// short gets a zero: at 4, 1036, 1292, 1548, 1804, 3852, 4886, 5142, 7192 and 7448, with the
	/// rest of each gap left untouched. For example, the gap at 4 runs to 1027.
	/// </summary>
	[SpecialName]
	public unsafe static bl* ajh(bl* n)
	{
		*(short*)n = 8478;
		*(short*)((int)n + 2) = -1;
		*(short*)((int)n + 4) = 0;
		*(short*)((int)n + 1028) = -1;
		*(int*)((int)n + 1032) = 0;
		*(short*)((int)n + 1036) = 0;
		*(short*)((int)n + 1292) = 0;
		*(short*)((int)n + 1548) = 0;
		*(short*)((int)n + 1804) = 0;
		*(short*)((int)n + 3852) = 0;
		*(short*)((int)n + 4876) = -1;
		*(short*)((int)n + 4878) = -1;
		*(short*)((int)n + 4880) = -1;
		*(short*)((int)n + 4882) = -1;
		*(short*)((int)n + 4884) = -1;
		*(short*)((int)n + 4886) = 0;
		*(short*)((int)n + 5142) = 0;
		*(short*)((int)n + 7190) = -1;
		*(short*)((int)n + 7192) = 0;
		*(short*)((int)n + 7448) = 0;
		*(short*)((int)n + 8472) = -1;
		*(short*)((int)n + 8474) = -1;
		*(short*)((int)n + 8476) = 0;
		return n;
	}

	/// <summary>
	/// Copies the first n chars of pStr into lpw and appends a zero unit. lpw must therefore hold
	/// at least n + 1 ushorts, and n must not exceed pStr.Length, or the indexer throws
	/// IndexOutOfRangeException partway through. For "abc" with n = 3, it writes a, b and c at byte
	/// offsets 0, 2 and 4, then 0 at offset 6. The method returns lpw so the call can sit inside
	/// another call's argument list.
	/// </summary>
	public unsafe static ushort* STRING2WHELPER(ushort* lpw, string pStr, int n)
	{
		// num is both the loop index and, afterwards, the index of the terminator: n when n is
		// positive, otherwise 0.
		int num = 0;
		// A do-while body always runs once, so this guard is what stops an n of zero or less from
		// reading pStr[0]. In that case only lpw[0] is set to 0.
		if (0 < n)
		{
			// Each char is written through a char pointer at byte offset num * 2, so one UTF-16
			// unit lands per ushort slot.
			do
			{
				*(char*)(num * 2 + (int)lpw) = pStr[num];
				num++;
			}
			while (num < n);
		}
		*(short*)(num * 2 + (int)lpw) = 0;
		return lpw;
	}

	/// <summary>
	/// Writes 1026 into the first short, which matches the end of the fourth 256-byte region; that
	/// region starts at 770. It zeroes only the first short of the regions at 2, 258, 514 and 770.
	/// </summary>
	[SpecialName]
	public unsafe static cd* aji(cd* n)
	{
		*(short*)n = 1026;
		*(short*)((int)n + 2) = 0;
		*(short*)((int)n + 258) = 0;
		*(short*)((int)n + 514) = 0;
		*(short*)((int)n + 770) = 0;
		return n;
	}

	/// <summary>
	/// Stamps defaults into the 572-byte value buffer; 572 in the first short matches the end of
	/// the int at 568. The type code at offset 2 becomes 100, which no case in
	/// convertPEValueInfoToObjectByValueType or ajo matches, so converting an untouched buffer
	/// yields null. Both doubles and the first short of the text area at 24 are zeroed, so that
	/// area reads as an empty string.
	/// </summary>
	[SpecialName]
	public unsafe static cj* ajk(cj* n)
	{
		*(short*)n = 572;
		*(short*)((int)n + 2) = 100;
		*(double*)((int)n + 4) = 0.0;
		*(double*)((int)n + 12) = 0.0;
		*(int*)((int)n + 20) = -1;
		*(short*)((int)n + 24) = 0;
		// Starts at byte 542. Indexes -3, 0, 3 and 6 then reach four shorts that are 6 bytes apart
		// on each pass.
		short* dateParts = (short*)((int)n + 542);
		// Pass 0 sets 536, 542, 548 and 554. Pass 1 sets 538, 544, 550 and 556. Pass 2 sets 540,
		// 546, 552 and 558. All twelve shorts from 536 to 558 become -1, which are the same slots
		// the converters read for dates, date-times and times.
		for (int part = 0; part < 3; part++)
		{
			dateParts[-3] = -1;
			dateParts[0] = -1;
			dateParts[3] = -1;
			dateParts[6] = -1;
			// Moves the base forward by one short, 2 bytes, so the next pass fills the
			// neighbouring column of the four groups.
			dateParts++;
		}
		*(int*)((int)n + 560) = -2;
		*(short*)((int)n + 564) = 0;
		*(sbyte*)((int)n + 566) = 0;
		*(sbyte*)((int)n + 567) = 0;
		*(int*)((int)n + 568) = -1;
		// After the loop, the int at 560 gets -2, the short at 564 and the bytes at 566 and 567
		// get 0, and the int at 568 gets -1. These are the slots the converters read for codes 7,
		// 9 and 10.
		return n;
	}

	/// <summary>
	/// Stamps defaults into a 2848-byte layout; 2848 in the first short matches the end of the
	/// short at 2846. The shorts at 8, 520, 1032, 1544 and 2056 sit 512 bytes apart, and only the
	/// first short of each such region is zeroed. Both doubles at 2316 and 2324 are set to 0.0.
	/// </summary>
	[SpecialName]
	public unsafe static cm* ajl(cm* n)
	{
		*(short*)n = 2848;
		*(short*)((int)n + 2) = -1;
		*(short*)((int)n + 4) = 0;
		*(short*)((int)n + 6) = 0;
		*(short*)((int)n + 8) = 0;
		*(short*)((int)n + 520) = 0;
		*(short*)((int)n + 1032) = 0;
		*(short*)((int)n + 1544) = 0;
		*(short*)((int)n + 2056) = 0;
		*(short*)((int)n + 2312) = 0;
		*(short*)((int)n + 2314) = 0;
		*(double*)((int)n + 2316) = 0.0;
		*(double*)((int)n + 2324) = 0.0;
		*(short*)((int)n + 2332) = 0;
		*(short*)((int)n + 2844) = -1;
		*(short*)((int)n + 2846) = 0;
		return n;
	}

	/// <summary>
	/// Reads the short type code at offset 2 and returns a boxed managed value from the slot that
	/// code selects. Codes 0, 1, 7 and 10 all come back as decimal, 2 as bool, 3, 5 and 6 as
	/// DateTime, and 4 as string. Any other code, including 9 and the 100 that ajk stamps, yields
	/// null, so callers must test the result's type rather than cast blindly.
	/// </summary>
	public unsafe static object convertPEValueInfoToObjectByValueType(cj* valueInfo)
	{
		switch (*(short*)((int)valueInfo + 2))
		{
		// The decimal(double) constructor throws OverflowException for NaN, infinity or magnitudes
		// beyond decimal's range, so an unfilled double can fail here.
		case 0:
			return new decimal(*(double*)((int)valueInfo + 4));
		case 1:
			// Reads the second double at 12 rather than the one at 4, with the same overflow rule
			// as case 0.
			return new decimal(*(double*)((int)valueInfo + 12));
		case 2:
			// Any nonzero int counts as true. For example, the -1 that ajg-style defaults use
			// would read as true.
			return *(int*)((int)valueInfo + 20) != 0;
		case 3:
			// Year, month and day come from the shorts at 536, 538 and 540. DateTime throws
			// ArgumentOutOfRangeException for parts out of range, such as the -1 that ajk leaves
			// in all three.
			return new DateTime(*(short*)((int)valueInfo + 536), *(short*)((int)valueInfo + 538), *(short*)((int)valueInfo + 540));
		case 4:
			// Reads UTF-16 from offset 24 up to the first zero unit. The buffer must hold a
			// terminator inside the text area, or the read runs past it.
			return new string((char*)((int)valueInfo + 24));
		case 5:
			// Six consecutive shorts from 542 to 552 give year, month, day, hour, minute and
			// second. The same range rules apply, so the -1 defaults from ajk make this throw.
			return new DateTime(*(short*)((int)valueInfo + 542), *(short*)((int)valueInfo + 544), *(short*)((int)valueInfo + 546), *(short*)((int)valueInfo + 548), *(short*)((int)valueInfo + 550), *(short*)((int)valueInfo + 552));
		case 6:
		{
			// Only the time is stored. The date part comes from DateTime.Today at conversion time,
			// so the same buffer converts to different values on different days.
			DateTime today = DateTime.Today;
			return new DateTime(today.Year, today.Month, today.Day, *(short*)((int)valueInfo + 554), *(short*)((int)valueInfo + 556), *(short*)((int)valueInfo + 558));
		}
		case 7:
			// The short at 564 is widened to int before becoming a decimal, so a value of 7
			// becomes 7m.
			return new decimal((int)(*(short*)((int)valueInfo + 564)));
		case 10:
			// The int at 568 is returned as a decimal. The -1 default from ajk gives -1m.
			return new decimal(*(int*)((int)valueInfo + 568));
		}
		return null;
	}

	/// <summary>
	/// Stamps defaults into the layout at n, with 5146 in the first short. Fields are -1 or 0.
	/// Regions starting at 4, 1036, 2068 and 3092 get only their first short zeroed. The int at
	/// 4116 gets -1 and the shorts at 4120 and 4122 get -1 and 0.
	/// </summary>
	[SpecialName]
	public unsafe static eq* ajm(eq* n)
	{
		*(short*)n = 5146;
		*(short*)((int)n + 2) = -1;
		*(short*)((int)n + 4) = 0;
		*(short*)((int)n + 1028) = -1;
		*(short*)((int)n + 1030) = -1;
		*(short*)((int)n + 1032) = -1;
		*(short*)((int)n + 1034) = -1;
		*(short*)((int)n + 1036) = 0;
		*(short*)((int)n + 2060) = -1;
		*(short*)((int)n + 2062) = -1;
		*(short*)((int)n + 2064) = -1;
		*(short*)((int)n + 2066) = -1;
		*(short*)((int)n + 2068) = 0;
		*(short*)((int)n + 3092) = 0;
		*(int*)((int)n + 4116) = -1;
		*(short*)((int)n + 4120) = -1;
		*(short*)((int)n + 4122) = 0;
		return n;
	}

	/// <summary>
	/// Fills options through PEGetAreaFormat, then passes the int at offset 28 and the short at
	/// offset 32 to SCRGetHandleString. Before returning, it zeroes offset 28, so the caller never
	/// sees the value the engine left in that slot. alo prepares the same slots with 0 and -1.
	/// </summary>
	public unsafe static void SCRGetAreaFormatFH(short printJob, short areaCode, ez* options)
	{
		// When PEGetAreaFormat returns zero, this branch runs before the shared tail below.
		if (PEGetAreaFormat(printJob, areaCode, options) == 0)
		{
			// On the zero result, the same int-and-short pair goes to SCRGetHandleString here, and
			// then ab.anj is given the job number.
			SCRGetHandleString(printJob, *(int*)((int)options + 28), *(short*)((int)options + 32));
			ab.anj(printJob);
		}
		// Runs on both paths, so on a zero result SCRGetHandleString receives the pair a second
		// time.
		SCRGetHandleString(printJob, *(int*)((int)options + 28), *(short*)((int)options + 32));
		*(int*)((int)options + 28) = 0;
	}

	/// <summary>
	/// Follows the same steps as SCRGetAreaFormatFH, but calls PEGetSectionFormat and a section
	/// code. The buffer uses the same offsets 28 and 32, so an alo-initialised buffer works for
	/// both.
	/// </summary>
	public unsafe static void SCRGetSectionFormatFH(short printJob, short sectionCode, ez* options)
	{
		// A zero result from PEGetSectionFormat sends control through the extra SCRGetHandleString
		// and ab.anj steps.
		if (PEGetSectionFormat(printJob, sectionCode, options) == 0)
		{
			SCRGetHandleString(printJob, *(int*)((int)options + 28), *(short*)((int)options + 32));
			ab.anj(printJob);
		}
		// Shared tail. Offset 28 is cleared afterwards whether or not the engine call returned
		// zero.
		SCRGetHandleString(printJob, *(int*)((int)options + 28), *(short*)((int)options + 32));
		*(int*)((int)options + 28) = 0;
	}

	/// <summary>
	/// Follows the same shape as the two format wrappers for object info. Here the int sits at
	/// offset 24 and its short partner at 22, before the int rather than after it. Offset 24 is
	/// zeroed on return.
	/// </summary>
	public unsafe static void SCRGetObjectInfoFH(short printJob, uint objectHandle, ee* objectInfo)
	{
		// A zero result from PEGetObjectInfo adds a first SCRGetHandleString call and ab.anj
		// before the shared tail.
		if (PEGetObjectInfo(printJob, objectHandle, objectInfo) == 0)
		{
			SCRGetHandleString(printJob, *(int*)((int)objectInfo + 24), *(short*)((int)objectInfo + 22));
			ab.anj(printJob);
		}
		SCRGetHandleString(printJob, *(int*)((int)objectInfo + 24), *(short*)((int)objectInfo + 22));
		*(int*)((int)objectInfo + 24) = 0;
	}

	/// <summary>
	/// Converts by the type code at offset 2 like convertPEValueInfoToObjectByValueType, with
	/// different result types. Code 1 becomes a formatted string, code 7 a short, code 9 a char and
	/// code 10 an int. Unknown codes, including the 100 from ajk, still return null.
	/// </summary>
	public unsafe static object ajo(cj* pValueInfo)
	{
		switch (*(short*)((int)pValueInfo + 2))
		{
		case 0:
			return new decimal(*(double*)((int)pValueInfo + 4));
		case 1:
			// The "C" format uses the current culture. For example, a stored 12.5 gives "$12.50"
			// under en-US, so the result changes with the thread's culture settings.
			return string.Format("{0:C}", new decimal(*(double*)((int)pValueInfo + 12)));
		case 2:
			return *(int*)((int)pValueInfo + 20) != 0;
		case 3:
			// The date slots at 536, 538 and 540 follow the same ArgumentOutOfRangeException rule
			// as in the other converter.
			return new DateTime(*(short*)((int)pValueInfo + 536), *(short*)((int)pValueInfo + 538), *(short*)((int)pValueInfo + 540));
		case 4:
			return new string((char*)((int)pValueInfo + 24));
		case 5:
			return new DateTime(*(short*)((int)pValueInfo + 542), *(short*)((int)pValueInfo + 544), *(short*)((int)pValueInfo + 546), *(short*)((int)pValueInfo + 548), *(short*)((int)pValueInfo + 550), *(short*)((int)pValueInfo + 552));
		case 6:
		{
			// Only hour, minute and second are stored. The date part comes from the local date at
			// the moment of conversion.
			DateTime today = DateTime.Today;
			return new DateTime(today.Year, today.Month, today.Day, *(short*)((int)pValueInfo + 554), *(short*)((int)pValueInfo + 556), *(short*)((int)pValueInfo + 558));
		}
		case 7:
			// Returns the raw short boxed as short. The other converter returns a decimal for this
			// code instead.
			return *(short*)((int)pValueInfo + 564);
		case 9:
			// The signed byte at 566 is converted to char unchecked. Byte 0x41 gives 'A', while
			// bytes 0x80 and above become chars from U+FF80 to U+FFFF.
			return (char)(*(sbyte*)((int)pValueInfo + 566));
		case 10:
			// Boxed as int here, where the other converter returns a decimal.
			return *(int*)((int)pValueInfo + 568);
		}
		return null;
	}

	/// <summary>
	/// Appends ptszStringToAdd to the zero-terminated wide string in ptszBuffer. iBufSize is the
	/// buffer's capacity in 16-bit units, including the terminator. The result is always terminated
	/// within the buffer: text that does not fit is cut off.
	/// </summary>
	public unsafe static void ajp(ushort* ptszBuffer, ushort* ptszStringToAdd, int iBufSize)
	{
		// lstrlenW needs a terminator already present in the buffer to find where the existing
		// text ends.
		int num = lstrlenW(ptszBuffer);
		// A length equal to or beyond the capacity leaves no slot even for a terminator. The
		// method throws before writing anything.
		if (num >= iBufSize)
		{
			throw new IndexOutOfRangeException();
		}
		// The copy starts at the current terminator and may fill every remaining slot. When the
		// added text is shorter, wcsncpy pads the rest of the buffer with zeros.
		wcsncpy(ptszBuffer + num, ptszStringToAdd, (uint)(iBufSize - num));
		// Ensures termination when the added text is too long. With iBufSize 10, an existing
		// length of 4 and "abcdefgh" added, slots 4 to 9 get "abcdef", and then slot 9 becomes 0,
		// leaving 9 visible units.
		ptszBuffer[iBufSize - 1] = 0;
	}

	/// <summary>
	/// Stamps 50 into the first short, matching the end of the short at 48. All 24 shorts from
	/// offset 2 to 48 are set to -1.
	/// </summary>
	[SpecialName]
	public unsafe static ff* ajq(ff* n)
	{
		*(short*)n = 50;
		*(short*)((int)n + 2) = -1;
		*(short*)((int)n + 4) = -1;
		*(short*)((int)n + 6) = -1;
		*(short*)((int)n + 8) = -1;
		*(short*)((int)n + 10) = -1;
		*(short*)((int)n + 12) = -1;
		*(short*)((int)n + 14) = -1;
		*(short*)((int)n + 16) = -1;
		*(short*)((int)n + 18) = -1;
		*(short*)((int)n + 20) = -1;
		*(short*)((int)n + 22) = -1;
		*(short*)((int)n + 24) = -1;
		*(short*)((int)n + 26) = -1;
		*(short*)((int)n + 28) = -1;
		*(short*)((int)n + 30) = -1;
		*(short*)((int)n + 32) = -1;
		*(short*)((int)n + 34) = -1;
		*(short*)((int)n + 36) = -1;
		*(short*)((int)n + 38) = -1;
		*(short*)((int)n + 40) = -1;
		*(short*)((int)n + 42) = -1;
		*(short*)((int)n + 44) = -1;
		*(short*)((int)n + 46) = -1;
		*(short*)((int)n + 48) = -1;
		return n;
	}

	/// <summary>
	/// Stamps defaults into a 62-byte layout; 62 matches the end of the int at 58. It sets the
	/// double at 10 to 720.0 and the short at 22 to 255. The ints at 2, 38, 46 and 58 and the short
	/// at 24 get 1, and the other fields get 0.
	/// </summary>
	[SpecialName]
	public unsafe static fh* ajr(fh* n)
	{
		*(short*)n = 62;
		*(int*)((int)n + 2) = 1;
		*(int*)((int)n + 6) = 0;
		*(double*)((int)n + 10) = 720.0;
		*(int*)((int)n + 18) = 0;
		*(short*)((int)n + 22) = 255;
		*(short*)((int)n + 24) = 1;
		*(int*)((int)n + 26) = 0;
		*(int*)((int)n + 30) = 0;
		*(int*)((int)n + 34) = 0;
		*(int*)((int)n + 38) = 1;
		*(short*)((int)n + 42) = 0;
		*(short*)((int)n + 44) = 0;
		*(int*)((int)n + 46) = 1;
		*(int*)((int)n + 50) = 0;
		*(int*)((int)n + 54) = 0;
		*(int*)((int)n + 58) = 1;
		return n;
	}

	/// <summary>
	/// Zeroes the ints at 2, 6, 10, 14, 20, 24 and 28 and the short at 32. Unlike the other
	/// initialisers, it writes no leading short, so bytes 0 to 1 and 18 to 19 keep whatever the
	/// caller's buffer held.
	/// </summary>
	[SpecialName]
	public unsafe static fi* ajs(fi* n)
	{
		*(int*)((int)n + 2) = 0;
		*(int*)((int)n + 6) = 0;
		*(int*)((int)n + 10) = 0;
		*(int*)((int)n + 14) = 0;
		*(int*)((int)n + 20) = 0;
		*(int*)((int)n + 24) = 0;
		*(int*)((int)n + 28) = 0;
		*(short*)((int)n + 32) = 0;
		return n;
	}

	/// <summary>
	/// Writes 6 into the first short, which matches the end of the single zeroed int at offset 2.
	/// </summary>
	[SpecialName]
	public unsafe static fl* ajt(fl* n)
	{
		*(short*)n = 6;
		*(int*)((int)n + 2) = 0;
		return n;
	}

	/// <summary>
	/// Writes 530 into the first short, matching the end of the int at 526. The zero short at 14
	/// begins a gap that runs to 525, and only its first short is cleared.
	/// </summary>
	[SpecialName]
	public unsafe static fr* ajv(fr* n)
	{
		*(short*)n = 530;
		*(int*)((int)n + 2) = 0;
		*(int*)((int)n + 6) = 0;
		*(int*)((int)n + 10) = 0;
		*(short*)((int)n + 14) = 0;
		*(int*)((int)n + 526) = 0;
		return n;
	}

	/// <summary>
	/// Has no body, so calling it releases nothing. Because it takes two arguments, one-argument
	/// calls still resolve to the native delete declared above.
	/// </summary>
	public unsafe static void delete(void* pointer, void* place)
	{
	}

	/// <summary>
	/// Returns the text pointer of the holder embedded at byte 12 of n, choosing heap or inline
	/// storage through akq.
	/// </summary>
	public unsafe static sbyte* ajy(std.fz* n)
	{
		return akq((std.fy*)((int)(nint)n + 12));
	}

	/// <summary>
	/// Zeroes the three ints at 4, 8 and 12. akh reads the ints at 4 and 8 as the begin and end
	/// addresses of an array of 28-byte elements.
	/// </summary>
	[SpecialName]
	public unsafe static AlraLios.FenraBex.Engine.gj* akg(AlraLios.FenraBex.Engine.gj* n)
	{
		*(int*)((int)n + 4) = 0;
		*(int*)((int)n + 8) = 0;
		*(int*)((int)n + 12) = 0;
		return n;
	}

	/// <summary>
	/// Releases the element array whose begin address is at offset 4 and end address at offset 8,
	/// then zeroes offsets 4, 8 and 12.
	/// </summary>
	public unsafe static void akh(AlraLios.FenraBex.Engine.gj* n)
	{
		int num = *(int*)((int)n + 4);
		// ptr points at offset 4 and clears the begin address after release. A second call then
		// sees zero and frees nothing.
		AlraLios.FenraBex.Engine.gj* ptr = (AlraLios.FenraBex.Engine.gj*)((int)n + 4);
		uint num2 = (uint)num;
		// A zero begin address means nothing was allocated. The free is skipped, but the three
		// fields are still cleared.
		if (num2 != 0)
		{
			std.gs ofType = default(std.gs);
			int num3 = *(int*)((int)n + 8);
			// Each element between begin and end is reset first, freeing its own heap text. alk
			// reads each element's pointer from inside the block, so this must happen before the
			// block itself goes.
			alk((std.gk*)num2, (std.gk*)num3, (std.go*)n, ofType);
			// Frees the block through the begin address saved in num before ptr is cleared.
			delete((void*)num);
		}
		*(int*)ptr = 0;
		*(int*)((int)n + 8) = 0;
		*(int*)((int)n + 12) = 0;
	}

	/// <summary>
	/// Resets the holder at n to its empty inline state: capacity 15 at 24, length 0 at 20 and a
	/// zero byte at 4. It then passes _Ptr and its byte length to akp. _Ptr must be zero-terminated
	/// for strlen to stop.
	/// </summary>
	[SpecialName]
	public unsafe static std.fy* aki(std.fy* n, sbyte* _Ptr)
	{
		*(int*)((int)n + 24) = 15;
		*(int*)((int)n + 20) = 0;
		*(sbyte*)((int)n + 4) = 0;
		// Does not count the terminator. For example, "abc" gives 3.
		uint num = strlen(_Ptr);
		akp(n, _Ptr, num);
		return n;
	}

	/// <summary>
	/// Frees the heap block only when the capacity at offset 24 is 16 or more. A smaller capacity
	/// means the text lives inline at offset 4 and no block exists. Resetting the capacity to 15
	/// afterwards means a repeated call frees nothing.
	/// </summary>
	public unsafe static void akj(std.fy* n)
	{
		if (16u <= (uint)(*(int*)((int)n + 24)))
		{
			int num = *(int*)((int)n + 4);
			delete((void*)num);
		}
		*(int*)((int)n + 24) = 15;
		*(int*)((int)n + 20) = 0;
		*(sbyte*)((int)n + 4) = 0;
	}

	/// <summary>
	/// Counts the 28-byte elements between the begin address at 4 and the end address at 8. A zero
	/// begin gives 0. Otherwise the count is the byte distance divided by 28: begin 0x1000 and end
	/// 0x1054 are 84 bytes apart, giving 3.
	/// </summary>
	public unsafe static uint akk(std.gp* n)
	{
		int num = *(int*)((int)n + 4);
		uint num2 = (uint)num;
		int num3;
		if (num2 == 0)
		{
			num3 = 0;
		}
		else
		{
			int num4 = *(int*)((int)n + 8);
			// Integer division assumes the end lies a whole number of 28-byte elements past the
			// begin.
			num3 = (num4 - num) / 28;
		}
		return (uint)num3;
	}

	/// <summary>
	/// Returns the address of element _Off as begin + _Off * 28; _Off 2 gives begin + 56. Nothing
	/// compares it with the end at offset 8, so _Off must be below akk's count.
	/// </summary>
	public unsafe static std.gk* akl(std.gp* n, uint _Off)
	{
		uint num = _Off * 28;
		int num2 = *(int*)((int)n + 4);
		return (std.gk*)((int)num + num2);
	}

	/// <summary>
	/// Resets one 28-byte element. Bytes 4 to 19 hold 16 bytes, eight 16-bit units inline, with the
	/// length at 20 and the capacity at 24, which is where the 28-byte stride comes from. A
	/// capacity of 8 or more means the text was moved to a heap block, whose address is at offset 4
	/// and is freed here.
	/// </summary>
	public unsafe static void akn(std.gk* n)
	{
		if (8u <= (uint)(*(int*)((int)n + 24)))
		{
			int num = *(int*)((int)n + 4);
			delete((void*)num);
		}
		*(int*)((int)n + 24) = 7;
		*(int*)((int)n + 20) = 0;
		*(short*)((int)n + 4) = 0;
	}

	/// <summary>
	/// Returns where the wide text lives. When the capacity is 8 or more, that is the heap address
	/// stored at offset 4; otherwise it is offset 4 itself.
	/// </summary>
	public unsafe static ushort* ako(std.gk* n)
	{
		nint num;
		if (8u <= (uint)(*(int*)((int)n + 24)))
		{
			num = *(int*)((int)n + 4);
		}
		else
		{
			num = (int)n + 4;
		}
		return (ushort*)num;
	}

	/// <summary>
	/// Works as the byte-text counterpart of ako. The threshold is 16 because the same 16 inline
	/// bytes hold 15 bytes plus a terminator.
	/// </summary>
	public unsafe static sbyte* akq(std.fy* n)
	{
		nint num;
		if (16u <= (uint)(*(int*)((int)n + 24)))
		{
			num = *(int*)((int)n + 4);
		}
		else
		{
			num = (int)n + 4;
		}
		return (sbyte*)num;
	}

	/// <summary>
	/// Resets a byte-text holder like akj, but frees the heap block only when _Built is true. With
	/// false, the fields are reset and any block at offset 4 is left as it was. MarshalAs U1 makes
	/// the bool one byte wide at the native boundary.
	/// </summary>
	public unsafe static void akr(std.fy* n, [MarshalAs(UnmanagedType.U1)] bool _Built)
	{
		if (_Built && 16u <= (uint)(*(int*)((int)n + 24)))
		{
			int num = *(int*)((int)n + 4);
			delete((void*)num);
		}
		*(int*)((int)n + 24) = 15;
		*(int*)((int)n + 20) = 0;
		*(sbyte*)((int)n + 4) = 0;
	}

	/// <summary>
	/// Hands _Ptr, _Count, _Val and n to alj. It returns the address just past the _Count filled
	/// elements: _Ptr 0x2000 with _Count 3 gives 0x2054.
	/// </summary>
	public unsafe static std.gk* akt(std.gp* n, std.gk* _Ptr, uint _Count, std.gk* _Val)
	{
		std.gs ofType = default(std.gs);
		alj(_Ptr, _Count, _Val, (std.go*)n, ofType);
		return (std.gk*)((int)(_Count * 28) + (int)_Ptr);
	}

	/// <summary>
	/// Wide-text counterpart of akr. It frees the block only when _Built is true and the capacity
	/// at 24 is 8 or more, then resets to capacity 7.
	/// </summary>
	public unsafe static void aku(std.gk* n, [MarshalAs(UnmanagedType.U1)] bool _Built)
	{
		if (_Built && 8u <= (uint)(*(int*)((int)n + 24)))
		{
			int num = *(int*)((int)n + 4);
			delete((void*)num);
		}
		*(int*)((int)n + 24) = 7;
		*(int*)((int)n + 20) = 0;
		*(short*)((int)n + 4) = 0;
	}

	/// <summary>
	/// Resets every 28-byte element from _First up to, but not including, _Last through alk. alk
	/// never reads its tag argument; the default value only fills that parameter.
	/// </summary>
	public unsafe static void akx(std.gp* n, std.gk* _First, std.gk* _Last)
	{
		std.gs ofType = default(std.gs);
		alk(_First, _Last, (std.go*)n, ofType);
	}

	/// <summary>
	/// Resets each 28-byte element in the range, freeing heap text where the capacity at 24 is 8 or
	/// more. An empty range does nothing. _Last must be _First plus a whole number of 28-byte
	/// steps, or the inequality test never stops the walk.
	/// </summary>
	public unsafe static void alk(std.gk* _First, std.gk* _Last, std.go* _Al, std.gs tag)
	{
		if (_First != _Last)
		{
			do
			{
				if (8u <= (uint)(*(int*)((int)_First + 24)))
				{
					int num = *(int*)((int)_First + 4);
					delete((void*)num);
				}
				*(int*)((int)_First + 24) = 7;
				*(int*)((int)_First + 20) = 0;
				*(short*)((int)_First + 4) = 0;
				// Steps by one element. The 28-byte stride matches akk, akl and akt.
				_First = (std.gk*)((int)_First + 28);
			}
			while (_First != _Last);
		}
	}

	/// <summary>
	/// Walks backwards, moving *_Last and *_Dest down 28 bytes at a time and passing each pair of
	/// addresses to ala, then stores the final destination in n. With first 100, last 156 and dest
	/// 300, the pairs are (128, 272) and (100, 244), and n gets 244. The caller's own *_Last and
	/// *_Dest are changed in place, so afterwards *_Last equals *_First.
	/// </summary>
	public unsafe static std.gq* all(std.gq* n, std.gq* _First, std.gq* _Last, std.gq* _Dest, std.gs tag)
	{
		if (*(int*)_First != *(int*)_Last)
		{
			do
			{
				*(int*)_Last = *(int*)_Last - 28;
				int source = *(int*)_Last;
				*(int*)_Dest = *(int*)_Dest - 28;
				// Passes the destination address, the source address, 0 and uint.MaxValue to ala
				// for each element.
				ala(*(int*)_Dest, source, 0u, uint.MaxValue);
			}
			while (*(int*)_First != *(int*)_Last);
		}
		*(int*)n = *(int*)_Dest;
		return n;
	}

	/// <summary>
	/// Resets the single element at _Ptr with the same steps as akn. It frees the heap text when
	/// the capacity is 8 or more, then restores capacity 7, length 0 and an empty first unit.
	/// </summary>
	public unsafe static void alm(std.go* allocator, std.gk* _Ptr)
	{
		if (8u <= (uint)(*(int*)((int)_Ptr + 24)))
		{
			int num = *(int*)((int)_Ptr + 4);
			delete((void*)num);
		}
		*(int*)((int)_Ptr + 24) = 7;
		*(int*)((int)_Ptr + 20) = 0;
		*(short*)((int)_Ptr + 4) = 0;
	}

	/// <summary>
	/// Writes 34 into the first short, matching the end of the short at 32. Most fields become -1,
	/// and the int at 16 becomes -2. The int at 28 becomes 0 and the short at 32 becomes -1, which
	/// is the pair SCRGetAreaFormatFH and SCRGetSectionFormatFH pass to SCRGetHandleString.
	/// </summary>
	[SpecialName]
	public unsafe static ez* alo(ez* n)
	{
		*(short*)n = 34;
		*(short*)((int)n + 2) = -1;
		*(short*)((int)n + 4) = -1;
		*(short*)((int)n + 6) = -1;
		*(short*)((int)n + 8) = -1;
		*(short*)((int)n + 10) = -1;
		*(short*)((int)n + 12) = -1;
		*(short*)((int)n + 14) = -1;
		*(int*)((int)n + 16) = -2;
		*(short*)((int)n + 20) = -1;
		*(short*)((int)n + 22) = -1;
		*(short*)((int)n + 24) = -1;
		*(short*)((int)n + 26) = -1;
		*(int*)((int)n + 28) = 0;
		*(short*)((int)n + 32) = -1;
		return n;
	}
}
