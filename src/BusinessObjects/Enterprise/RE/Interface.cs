/*
 * Declares the public surface of the Report Engine SDK as interfaces and enums, plus one mirror
 * enum in the Internal namespace. IReportEngine is the only interface here that hands out an
 * IDocumentInstance, through OpenDocument or GetDocumentFromStorageToken. From the document
 * instance, further interfaces lead to reports, data providers, prompts, contexts, lists of
 * values, drill state, images and rendered views. Many collections pair a 0-based indexer with a
 * 1-based ItemByIndex and an ItemByID lookup, so callers must keep the two index bases apart.
 * Rendered output goes through IViewBase, which IBinaryView and ICharacterView extend and
 * IHtmlView extends further; BinaryViewHelper in the Internal namespace implements IBinaryView
 * over an array.
 */
using System;
using System.Collections;
namespace BusinessObjects.Enterprise.RE
{
using System;
using System.IO;
/// <summary>
/// Binary output is written to a Stream, and its size is reported as an int; BinaryViewHelper
/// implements this by wrapping an array, so there ContentLength is the array's element count.
/// </summary>
public interface IBinaryView : IDisposable, IViewBase
{
void WriteContent(Stream outputBuffer);

	int ContentLength
	{
		get;
	}
};

public interface IBlock : IDisposable
{

	string ID
	{
		get;
	}

	string Name
	{
		get;
	}

	/// <summary>
	/// Type is the public BlockType below, whose numbers match Internal.BlockType.
	/// </summary>
	BlockType Type
	{
		get;
	}
};

public enum BlockType
{
	LineVMixed       = 0, // LINE_VABSOLUTE
	LineHMixed       = 1, // LINE_HABSOLUTE
	LineVStacked     = 2, // LINE_VSTACKED
	LineHStacked     = 3, // LINE_HSTACKED
	LineVPercent     = 4, // LINE_VPERCENT
	LineHPercent     = 5, // LINE_HPERCENT
	Line3D           = 6, // LINE_3D
	Line3DVolume     = 7, // LINE_3D_VOLUME
	BarVGrouped      = 8, // BAR_VGROUPED
	BarHGrouped      = 9, // BAR_HGROUPED
	BarVStacked      = 10, // BAR_VSTACKED
	BarHStacked      = 11, // BAR_HSTACKED
	BarVPercent      = 12, // BAR_VPERCENT
	BarHPercent      = 13, // BAR_HPERCENT
	VLineAndBar      = 14, // VLINE_AND_BAR
	HLineAndBar      = 15, // HLINE_AND_BAR
	Bar3D            = 16, // BAR_3D
	AreaVAbsolute    = 17, // AREA_VABSOLUTE
	AreaHAbsolute    = 18, // AREA_HABSOLUTE
	AreaVStacked     = 19, // AREA_VSTACKED
	AreaHStacked     = 20, // AREA_HSTACKED
	AreaVPercent     = 21, // AREA_VPERCENT
	AreaHPercent     = 22, // AREA_HPERCENT
	Area3D           = 23, // AREA_3D
	Area3DSurface    = 24, // AREA_3D_SURFACE
	Pie2D            = 25, // PIE_2D
	Pie2DRing        = 26, // PIE_2D_RING
	Pie3D            = 27, // PIE_3D
	Pie3DRing        = 28, // PIE_3D_RING
	RadarLine        = 29, // RADAR_LINE
	RadarStackedArea = 30, // RADAR_STACKED_AREA
	RadarPolar       = 31, // RADAR_POLAR
	XYScatter        = 32, // XY_SCATTER
	TableHorizontal  = 33, // TABLE_HORIZONTAL
	TableVertical    = 34, // TABLE_VERTICAL
	TableCross       = 35, // TABLE_CROSS
	TableForm        = 36  // FORM
};

/// <summary>
/// Reached through IReport.BlockInfo; its only member is the block collection.
/// </summary>
public interface IBlockInfo : IDisposable
{

	IBlocks Blocks
	{
		get;
	}
};

public interface IBlocks : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IBlock this[int pos] { get; }

	/// <summary>
	/// ItemByID looks up by the string that IBlock.ID returns; by position, index 1 of ItemByIndex
	/// and position 0 of the indexer both name the first block.
	/// </summary>
	IBlock ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IBlock ItemByIndex(int index);

	int Count
	{
		get;
	}
};


/// <summary>
/// Text output is written to a TextWriter rather than a Stream; IHtmlView adds a second
/// WriteContent overload on top of this one.
/// </summary>
public interface ICharacterView : IDisposable, IViewBase
{

void WriteContent(TextWriter outputBuffer);
};

/// <summary>
/// The value sets and EnterValues are typed object, so their shape is fixed by the implementation,
/// not by this interface; Type tells whether the context is Mono or Multi.
/// </summary>
public interface IContext : IDisposable
{

	void EnterValues(object vt);

	IDataProviders DataProviders
	{
		get;
	}

	object PreviousValues
	{
		get;
	}

	object CurrentValues
	{
		get;
	}

	object AllValues
	{
		get;
	}

	PromptType Type
	{
		get;
	}

	object Descriptions
	{
		get;
	}

	bool RequireAnswer
	{
		get;
	}
};

/// <summary>
/// Unlike most collections here, contexts can be reached only by 0-based position or by
/// enumeration.
/// </summary>
public interface IContexts : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IContext this[int pos]
	{
		get;
	}

	int Count
	{
		get;
	}
};

/// <summary>
/// Results can be read either as an IRecordset cursor or as text through ICharacterView, each with
/// and without a flow index; FlowCount gives the number of flows.
/// </summary>
public interface IDataProvider : IDisposable
{

void RunQuery();

	IRecordset GetResult(int lFlowIndex);

	IRecordset GetResult();

	ICharacterView GetResultAsXML(int lFlowIndex);

	ICharacterView GetResultAsXML();

void CancelQuery();

	string Name
	{
		get;
	}

	string ID
	{
		get;
	}

	object Date
	{
		get;
	}

	string Source
	{
		get;
	}

	int Duration
	{
		get;
	}

	int RowCount
	{
		get;
	}

	int FlowCount
	{
		get;
	}

	bool IsPartialResult
	{
		get;
	}
};

public interface IDataProviders : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDataProvider this[int pos] { get; }

	IDataProvider ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDataProvider ItemByIndex(int index);

	/// <summary>
	/// Collection-level counterpart of IDataProvider.GetResultAsXML; the two names differ in case
	/// (Xml against XML).
	/// </summary>
	ICharacterView GetResultAsXml();

	int Count
	{
		get;
	}
};

/// <summary>
/// The three MustFill flags report whether a password, contexts or prompts are still required.
/// SetContexts, SetPrompts and SetProperties take no arguments, so each can only act on state the
/// instance already holds.
/// </summary>
public interface IDocumentInstance : IDisposable
{

	IReport SetPath(string path);

	int SelectedReport
	{
		get;
		set;
	}

	IPrompts GetPrompts();

	IContexts GetContexts();

void SetContexts();

void SetPrompts();

void Refresh();

	/// <summary>
	/// The return type is the base IViewBase, which offers only GetStream; reaching WriteContent or
	/// ContentLength takes a cast to IBinaryView, ICharacterView or IHtmlView.
	/// </summary>
	IViewBase GetView(OutputFormatType outputFormat);

	/// <summary>
	/// Returns a string; IReportEngine.GetDocumentFromStorageToken is the member that takes a token
	/// string back and yields a document instance.
	/// </summary>
	string GetStorageToken();

	IImage GetImage(string imageName);

	string ServerInstance
	{
		get;
	}

	ILov GetLov(string objectID, LovType lovType);

	IDocumentProperties GetProperties();

void SetProperties();

void SaveDocument();

	/// <summary>
	/// The category lists are passed as single strings, not as collections.
	/// </summary>
	void SaveDocumentTo(string name, string parentID, string listOfCategories, string listOfPersonalCategories);

void CloseDocument();

void CancelQueries();

	/// <summary>
	/// Read-write, unlike MustFillPassword, which only reports whether a password is required.
	/// </summary>
	string ReadPassword
	{
		get;
		set;
	}

	int MediaDpi
	{
		get;
		set;
	}

	IReportMap ReportMap
	{
		get;
	}

	IReports Reports
	{
		get;
	}

	IDataProviders DataProviders
	{
		get;
	}

	bool MustFillPassword
	{
		get;
	}

	bool MustFillContexts
	{
		get;
	}

	bool MustFillPrompts
	{
		get;
	}

	IImageOption ImageOption
	{
		get;
	}
};

/// <summary>
/// Properties are read and written through one indexer keyed by DocumentPropertyType; values are
/// typed object, so callers cast to the type each property holds.
/// </summary>
public interface IDocumentProperties : IDisposable
{

	object this[DocumentPropertyType prop]
	{
		get;
		set;
	}
};

/// <summary>
/// Numbers 0 to 13 equal the constants in the trailing comments.
/// </summary>
public enum DocumentPropertyType
{
	Name                  = 0, // PROP_NAME = 0,
	Title                  = 1, // PROP_TITLE = 1,
	Description                  = 2, // PROP_DESCRIPTION = 2,
	Author                  = 3, // PROP_AUTHOR = 3,
	Keywords                  = 4, // PROP_KEYWORDS = 4,
	Version                  = 5, // PROP_VERSION = 5,
	PreviousVersion                  = 6, // PROP_PREVIOUS_VERSION = 6,
	RefreshOnOpen                  = 7, // PROP_REFRESH_ON_OPEN = 7,
	Custom1                  = 8, // PROP_CUSTOM1 = 8,
	Custom2                  = 9, // PROP_CUSTOM2 = 9,
	DocumentLocale                  = 10, // PROP_DOCUMENT_LOCALE = 10,
	LastRefreshDate                  = 11, // PROP_LAST_REFRESH_DATE = 11,
	LastRefreshTime                  = 12, // PROP_LAST_REFRESH_TIME = 12,
	LastRefreshDuration                  = 13 // PROP_LAST_REFRESH_DURATION = 13
};

/// <summary>
/// Used by IDrillPath.Action.
/// </summary>
public enum DrillActionType
{
	Down                  = 0, // DRILL_DOWN = 0,
	Up                  = 1, // DRILL_UP = 1,
	By                  = 2, // DRILL_BY = 2,
	Slice                  = 3 // DRILL_SLICE = 3
};

/// <summary>
/// Used by IRecordset.Direction.
/// </summary>
public enum Direction
{
	Forward                  = 0, // DIRECTION_FORWARD = 0,
	Reverse                  = 1 // DIRECTION_REVERSE = 1
};

/// <summary>
/// Selects the view kind for IDocumentInstance.GetView and IReport.GetView.
/// </summary>
public enum OutputFormatType
{
	Html                  = 0, // OUTPUT_HTML = 0,
	Pdf                  = 1, // OUTPUT_PDF = 1,
	Xls                  = 2, // OUTPUT_XLS = 2,
	Xml                  = 3 // OUTPUT_XML = 3
};

/// <summary>
/// Add takes a string ID while Remove takes an object, so removal accepts whatever form the
/// implementation supports; RemoveAll empties the bar.
/// </summary>
public interface IDrillBar : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillBarObject this[int pos] { get; }

	IDrillBarObject ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDrillBarObject ItemByIndex(int index);

void Add(string objectId);

	void Remove(object vtObjectID);

void RemoveAll();

	int Count
	{
		get;
	}
};

public interface IDrillBarObject : IDisposable
{

	string Name
	{
		get;
	}

	string ID
	{
		get;
	}

	ObjectQualification Qualification
	{
		get;
	}

	ILov Lov
	{
		get;
	}

	string Filter
	{
		get;
	}

	bool IsQueryFilter
	{
		get;
	}
};

/// <summary>
/// Returned by IDrillInfo.GetDrillBlock for one block ID; it offers the same three kinds of
/// collection, free dimensions, hierarchies and free details, that IDrillInfo also exposes.
/// </summary>
public interface IDrillBlock : IDisposable
{

	IDrillDimensions FreeDimensions
	{
		get;
	}

	IDrillHierarchies Hierarchies
	{
		get;
	}

	IDrillDetails FreeDetails
	{
		get;
	}
};

public interface IDrillDetail : IDisposable
{

	string Name
	{
		get;
	}

	string ID
	{
		get;
	}

	string Filter
	{
		get;
	}

	string Description
	{
		get;
	}

	ILov Lov
	{
		get;
	}
};

public interface IDrillDetails : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillDetail this[int pos] { get; }

	int Count
	{
		get;
	}
};

/// <summary>
/// IsAmbiguous and IsInScope are read-only flags; nothing here lets a caller change them.
/// </summary>
public interface IDrillDimension : IDisposable
{

	bool IsAmbiguous
	{
		get;
	}

	bool IsInScope
	{
		get;
	}

	string Name
	{
		get;
	}

	string ID
	{
		get;
	}

	string Filter
	{
		get;
	}

	string Description
	{
		get;
	}

	ILov Lov
	{
		get;
	}
};

public interface IDrillDimensions : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillDimension this[int pos]  { get; }

	IDrillDimension ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDrillDimension ItemByIndex(int index);

	int Count
	{
		get;
	}
};

/// <summary>
/// ObjectID is settable, and Add on the element collections takes no arguments, so an added element
/// gets its object through this setter.
/// </summary>
public interface IDrillElement : IDisposable
{

	string ObjectID
	{
		get;
		set;
	}
};

public interface IDrillElements : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillElement this[int pos]  { get; }

	IDrillElement ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDrillElement ItemByIndex(int index);

	IDrillElement Add();

	void Remove(IDrillElement element);

void RemoveAll();

	int Count
	{
		get;
	}
};

/// <summary>
/// Adds a settable Filter to the base element.
/// </summary>
public interface IDrillFromElement : IDrillElement
{

	string Filter
	{
		get;
		set;
	}
};

public interface IDrillFromElements : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillFromElement this[int pos]  { get; }

	IDrillFromElement ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDrillFromElement ItemByIndex(int index);

	IDrillFromElement Add();

	void Remove(IDrillFromElement element);

void RemoveAll();

	int Count
	{
		get;
	}
};

public interface IDrillHierarchies : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillHierarchy this[int pos] { get; }

	IDrillHierarchy ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDrillHierarchy ItemByIndex(int index);

	int Count
	{
		get;
	}
};

/// <summary>
/// Ties a hierarchy to one IDataProvider and lists its dimensions through DrillDimensions.
/// </summary>
public interface IDrillHierarchy : IDisposable
{

	IDataProvider DataProvider
	{
		get;
	}

	string Name
	{
		get;
	}

	string ID
	{
		get;
	}

	IDrillDimensions DrillDimensions
	{
		get;
	}
};

/// <summary>
/// Used by IDrillBarObject.Qualification.
/// </summary>
public enum ObjectQualification
{
	Dimension                  = 0, // QUAL_DIMENSION_=_0,
	Detail                  = 1 // QUAL_DETAIL_=_1
};

/// <summary>
/// BeginDrill and Snapshot both return an IReport, while EndDrill and ExecuteDrill return nothing;
/// the action, block and from/to elements are held as state on DrillPath.
/// </summary>
public interface IDrillInfo : IDisposable
{

	IReport BeginDrill();

void EndDrill();

	bool IsActive
	{
		get;
	}

void ExecuteDrill();

	IReport Snapshot();

	bool WillGoOutOfScope
	{
		get;
	}

	string ActiveBlockID
	{
		get;
	}

	IDrillOption DrillOption
	{
		get;
	}

	IDrillPath DrillPath
	{
		get;
	}

	IDrillHierarchies DrillHierarchies
	{
		get;
	}

	IDrillBar DrillBar
	{
		get;
	}

	IDrillElements ExtendedScopeOfAnalysis
	{
		get;
	}

	IDrillDimensions FreeDimensions
	{
		get;
	}

	IDrillDetails FreeDetails
	{
		get;
	}

	/// <summary>
	/// AddQueryConditions and RemoveQueryConditions are separate collections of the same type as
	/// ExtendedScopeOfAnalysis.
	/// </summary>
	IDrillElements AddQueryConditions
	{
		get;
	}

	IDrillElements RemoveQueryConditions
	{
		get;
	}

	IDrillHierarchies GetContainingHierarchies(string bstrDimID);

	IDrillBlock GetDrillBlock(string bstrBlockID);
};

/// <summary>
/// Every member is a read-write string, so this interface accepts any value; StorageTokenHolder
/// also appears on IImageOption.
/// </summary>
public interface IDrillOption : IDisposable
{

	string CallBackScript
	{
		get;
		set;
	}

	string AmbiguousDrillCallBackScript
	{
		get;
		set;
	}

	string CallBackFrame
	{
		get;
		set;
	}

	string DrillActionHolder
	{
		get;
		set;
	}

	string BlockHolder
	{
		get;
		set;
	}

	string FromHolder
	{
		get;
		set;
	}

	string ToHolder
	{
		get;
		set;
	}

	string HierarchyHolder
	{
		get;
		set;
	}

	string FilterHolder
	{
		get;
		set;
	}

	string StorageTokenHolder
	{
		get;
		set;
	}
};

/// <summary>
/// Action and BlockID are settable, while From and To are read-only references to collections that
/// are changed through their own Add, Remove and RemoveAll.
/// </summary>
public interface IDrillPath : IDisposable
{

	DrillActionType Action
	{
		get;
		set;
	}

	object BlockID
	{
		get;
		set;
	}

	IDrillFromElements From
	{
		get;
	}

	IDrillToElements To
	{
		get;
	}
};

/// <summary>
/// Adds a settable HierarchyID to the base element.
/// </summary>
public interface IDrillToElement : IDrillElement
{

	string HierarchyID
	{
		get;
		set;
	}
};

public interface IDrillToElements : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IDrillToElement this[int pos] { get; }

	IDrillToElement ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IDrillToElement ItemByIndex(int index);

	IDrillToElement Add();

	void Remove(IDrillToElement element);

void RemoveAll();

	int Count
	{
		get;
	}
};

/// <summary>
/// Adds a WriteContent overload with a head extension and body parameters; StreamHelper has a
/// method of the same shape that ignores both and writes the plain content.
/// </summary>
public interface IHtmlView : ICharacterView
{

	string UserAgent
	{
		get;
		set;
	}

	/// <summary>
	/// The two-argument form adds a flag for including the delimiter; the one-argument form leaves
	/// that choice to the implementation.
	/// </summary>
	string GetStringPart(string bstrPart, bool vtbIncludeDelimiter);

	string GetStringPart(string bstrPart);

	void WriteContent(TextWriter outputBuffer, string headExtension, string bodyParameters);
};

/// <summary>
/// Obtained by name from IDocumentInstance.GetImage; its content comes as an IBinaryView.
/// </summary>
public interface IImage : IDisposable
{

	IBinaryView BinaryContent
	{
		get;
	}

	string Name
	{
		get;
	}
};

public interface IImageOption : IDisposable
{

	string ImageCallback
	{
		get;
		set;
	}

	string ImageNameHolder
	{
		get;
		set;
	}

	string StorageTokenHolder
	{
		get;
		set;
	}
};

/// <summary>
/// Used by IReport.PaginationMode.
/// </summary>
public enum PaginationMode
{
	Listing                  = 0, // LISTING_MODE = 0,
	Page                  = 1 // PAGE_MODE = 1
};

/// <summary>
/// Values are served in batches: BatchSize is settable, GetValues takes a batch index while
/// GetAllValues takes none, and CurrentBatchIndex and CurrentBatchName report the current batch. A
/// list can carry its own prompts, with MustFillNestedPrompts and SetNestedPrompts following the
/// same pattern as the document's MustFill flags and Set methods.
/// </summary>
public interface ILov : IDisposable
{

	int BatchSize
	{
		get;
		set;
	}

	bool ActiveSearch
	{
		get;
		set;
	}

	string SearchPattern
	{
		get;
		set;
	}

	bool ActiveSort
	{
		get;
		set;
	}

	SortType SortType
	{
		get;
		set;
	}

	int SortedColumnIndex
	{
		get;
		set;
	}

	IValues GetAllValues();

	IValues GetValues(int batchIndex);

void Refresh();

	IPrompts NestedPrompts
	{
		get;
	}

void SetNestedPrompts();

	object BatchNames
	{
		get;
	}

	int CurrentBatchIndex
	{
		get;
	}

	string CurrentBatchName
	{
		get;
	}

	int MaxColumns
	{
		get;
	}

	bool MustFillNestedPrompts
	{
		get;
	}

	string ID
	{
		get;
	}
};

/// <summary>
/// Passed to IDocumentInstance.GetLov.
/// </summary>
public enum LovType
{
	Cube                  = 0, // LOV_CUBE_=_0,
	DataSource                  = 1 // LOV_DATASOURCE_=_1
};

/// <summary>
/// Next and Previous return bool while First and Last return nothing, so only stepping returns a
/// result; IsFirst and IsLast report the ends.
/// </summary>
public interface IPageNavigation : IDisposable
{

	int Current
	{
		get;
		set;
	}

void First();

	bool Next();

	bool Previous();

void Last();

	bool IsFirst
	{
		get;
	}

	bool IsLast
	{
		get;
	}
};

/// <summary>
/// EnterValues and RemoveValues take object, and the default, previous and current values come back
/// as object, so their layout is set by the implementation.
/// </summary>
public interface IPrompt : IDisposable
{

	void EnterValues(object vt);

	void RemoveValues(object vt);

	ILov Lov
	{
		get;
	}

	IDataProviders GetDataProviders();

	string Name
	{
		get;
	}

	bool RequireAnswer
	{
		get;
	}

	bool IsConstrained
	{
		get;
	}

	bool HasLov
	{
		get;
	}

	PromptType Type
	{
		get;
	}

	string InputFormat
	{
		get;
	}

	ObjectType ObjectType
	{
		get;
	}

	object GetDefaultValues();

	object GetPreviousValues();

	object GetCurrentValues();
};

public interface IPrompts : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IPrompt this[int pos]  { get; }

	IPrompt ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IPrompt ItemByIndex(int index);

	int Count
	{
		get;
	}
};


/// <summary>
/// Used by IPrompt.Type and IContext.Type.
/// </summary>
public enum PromptType
{
	Mono                  = 0, // PROMPT_MONO_=_0,
	Multi                  = 1 // PROMPT_MULTI_=_1
};

public enum ObjectType
{
	Date                  = 0,
	Numeric                  = 1,
	Text                  = 2
};

/// <summary>
/// A cursor over rows: Row can be read or set directly, First, Last, Next and Previous move it, and
/// Direction is settable; cells and column metadata are addressed by a 0-based column index below
/// ColumnCount.
/// </summary>
public interface IRecordset : IDisposable
{

	/// <param name="index"> (0-based).</param>
	string GetColumnName(int index);

	/// <param name="index"> (0-based).</param>
	System.Type GetColumnType(int index);

	Direction Direction
	{
		get;
		set;
	}

	int Row
	{
		get;
		set;
	}

void First();

	bool Next();

	bool Previous();

void Last();

	/// <param name="index"> (0-based).</param>
	object GetCellObject(int index);

	int ColumnCount
	{
		get;
	}

	bool IsFirst
	{
		get;
	}

	bool IsLast
	{
		get;
	}
};

/// <summary>
/// GetView comes in two overloads, one taking an int filter; GetNamedInterface returns an untyped
/// object by name, so callers cast it.
/// </summary>
public interface IReport : IDisposable
{

	IViewBase GetView(OutputFormatType outputFormat, int filter);

	IViewBase GetView(OutputFormatType outputFormat);

	string Name
	{
		get;
	}

	string ID
	{
		get;
	}

	ReportMode ReportMode
	{
		get;
	}

	string Path
	{
		get;
	}

	IPageNavigation PageNavigation
	{
		get;
	}

	IBlockInfo BlockInfo
	{
		get;
	}

	PaginationMode PaginationMode
	{
		get;
		set;
	}

	object GetNamedInterface(string bstrInterfaceName);
};

/// <summary>
/// Init and OpenDocument come in overloads that drop trailing arguments, from four strings down to
/// one for OpenDocument; Close and IsReady are the other members about the engine's own state.
/// </summary>
public interface IReportEngine : IDisposable
{

	void Init(string bstrSessionID, string bstrLocale);

	void Init(string bstrSessionID);

	string CreateServerInstance(string bstrDocumentID);

	IDocumentInstance OpenDocument(string bstrDocumentName, string bstrDocumentID, string bstrRepositoryType, string bstrDocumentType);

	IDocumentInstance OpenDocument(string bstrDocumentName, string bstrDocumentID, string bstrRepositoryType);

	IDocumentInstance OpenDocument(string bstrDocumentName, string bstrDocumentID);

	IDocumentInstance OpenDocument(string bstrDocumentName);

	IDocumentInstance GetDocumentFromStorageToken(string bstrToken);

void Close();

	bool IsReady
	{
		get;
	}

	string SessionID
	{
		get;
	}

	string Version
	{
		get;
	}

	string Locale
	{
		get;
	}
};

public interface IReportInfo : IDisposable
{

	int NumberOfPages
	{
		get;
	}
};

/// <summary>
/// Structure gives the top-level nodes, and GetNodeFromPath finds a node by its path string.
/// </summary>
public interface IReportMap : IDisposable
{

	IReportMapNode GetNodeFromPath(string path);

	IReportMapNodes Structure
	{
		get;
	}
};

/// <summary>
/// Extends ITreeNode, whose Parent and ChildNodes return ITreeNode, so moving through the tree
/// yields the base type and a cast is needed to reach GetReport, Path and the other members here.
/// </summary>
public interface IReportMapNode : ITreeNode, IDisposable
{

	IReport GetReport();

	string Description
	{
		get;
	}

	string Path
	{
		get;
	}

	string Type
	{
		get;
	}

	string HtmlAnchorName
	{
		get;
	}
};

public interface IReportMapNodes : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IReportMapNode this[int pos] { get; }

	int Count
	{
		get;
	}
};

public interface IReports : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	IReport this[int pos] { get; }

	IReport ItemByID(string id);

	/// <param name="index"> (1-based).</param>
	IReport ItemByIndex(int index);

	int Count
	{
		get;
	}
};

/// <summary>
/// The indexer and GetHeader both take 0-based positions and return strings.
/// </summary>
public interface IRowValue : IDisposable
{

	/// <param name="pos"> (0-based).</param>
	string this[int pos] { get; }

	/// <param name="index"> (0-based).</param>
	string GetHeader(int index);

	int Count
	{
		get;
	}
};


public interface ITreeNode : IDisposable
{

	bool IsLeaf
	{
		get;
	}

	ITreeNode Parent
	{
		get;
	}

	int Index
	{
		get;
	}

	ITreeNodes ChildNodes
	{
		get;
	}
};

public interface ITreeNodes : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	ITreeNode this[int pos] { get; }

	int Count
	{
		get;
	}
};

public enum ReportMode
{
	Viewing                  = 0, // VIEWING_MODE = 0,
	Analysis                  = 1 // ANALYSIS_MODE = 1
};

public enum SortType
{
	Ascending                  = 0,
	Descending                  = 1
};

/// <summary>
/// Selection state is queried per entry with an object index that the doc comments call 0-based;
/// GetRowValue takes an int instead and returns an IRowValue.
/// </summary>
public interface IValues : IDisposable, IEnumerable
{

	/// <param name="pos"> (0-based).</param>
	string this[int pos] { get; }

	/// <param name="vtIndex"> (0-based).</param>
	bool IsDefault(object vtIndex);

	/// <param name="vtIndex"> (0-based).</param>
	bool WasSelected(object vtIndex);

	/// <param name="vtIndex"> (0-based).</param>
	bool IsSelected(object vtIndex);

	bool IsFirst
	{
		get;
	}

	bool IsLast
	{
		get;
	}

	bool IsMultiColumns
	{
		get;
	}

	int Count
	{
		get;
	}

	int Index
	{
		get;
	}

	string Name
	{
		get;
	}

	IRowValue GetRowValue(int lIndex);
};

/// <summary>
/// GetStream is the only member common to all views; BinaryViewHelper answers it with a fresh
/// BinaryViewStreamHelper on each call.
/// </summary>
public interface IViewBase{
	System.IO.Stream GetStream();
}
};
namespace BusinessObjects.Enterprise.RE.Internal
{

	/// <summary>
	/// Upper-case mirror of the public BlockType with the same numbers 0 to 36, so a value converts
	/// between the two by cast.
	/// </summary>
	public enum BlockType
	{
		LINE_VABSOLUTE = 0,
		LINE_HABSOLUTE = 1,
		LINE_VSTACKED = 2,
		LINE_HSTACKED = 3,
		LINE_VPERCENT = 4,
		LINE_HPERCENT = 5,
		LINE_3D = 6,
		LINE_3D_VOLUME = 7,
		BAR_VGROUPED = 8,
		BAR_HGROUPED = 9,
		BAR_VSTACKED = 10,
		BAR_HSTACKED = 11,
		BAR_VPERCENT = 12,
		BAR_HPERCENT = 13,
		VLINE_AND_BAR = 14,
		HLINE_AND_BAR = 15,
		BAR_3D = 16,
		AREA_VABSOLUTE = 17,
		AREA_HABSOLUTE = 18,
		AREA_VSTACKED = 19,
		AREA_HSTACKED = 20,
		AREA_VPERCENT = 21,
		AREA_HPERCENT = 22,
		AREA_3D = 23,
		AREA_3D_SURFACE = 24,
		PIE_2D = 25,
		PIE_2D_RING = 26,
		PIE_3D = 27,
		PIE_3D_RING = 28,
		RADAR_LINE = 29,
		RADAR_STACKED_AREA = 30,
		RADAR_POLAR = 31,
		XY_SCATTER = 32,
		TABLE_HORIZONTAL = 33,
		TABLE_VERTICAL = 34,
		TABLE_CROSS = 35,
		FORM = 36
	};



};
