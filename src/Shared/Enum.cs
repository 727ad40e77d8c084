namespace AlraLios.Shared
{
	#region Public enums
	/// <summary>
	/// AMPMFormat
	/// </summary>
	[System.CLSCompliant(true)]
	public enum AMPMFormat
	{
		/// <summary>
		/// AMPMBefore
		/// </summary>
		AMPMBefore	= 0,

		/// <summary>
		/// AMPMAfter
		/// </summary>
		AMPMAfter	= 1
	}

	/// <summary>
	/// AdornmentDrawingType
	/// </summary>
	[System.CLSCompliant(true)]
	public enum AdornmentDrawingType 
	{ 
		/// <summary>
		/// DrawingObject
		/// </summary>
		DrawingObject	= 0,  

		/// <summary>
		/// DrawingBox
		/// </summary>
		DrawingBox		= 1, 

		/// <summary>
		/// DrawingLine
		/// </summary>
		DrawingLine		= 2 
	}

	/// <summary>
	/// Members start at 1; this enum has no zero value.
	/// </summary>
	[System.CLSCompliant(true)]
	public enum AdornmentProperty 
	{
		LeftEdgeStyle	= 1,

		RightEdgeStyle	= 2,

		TopEdgeStyle	= 3,

		BottomEdgeStyle	= 4,

		TightHorizontal	= 5,

		TightVertical	= 6,

		DropShadow		= 7,

		ForeColor		= 8,

		BackColor		= 9,

		LineWidth		= 10,

		FillStyle		= 11
	}

	/// <summary>
	/// Alignment
	/// </summary>
	[System.CLSCompliant(true)]
	public enum Alignment
	{
		/// <summary>
		/// DefaultAlign
		/// </summary>
		DefaultAlign			= 0,

		/// <summary>
		/// LeftAlign
		/// </summary>
		LeftAlign				= 1,

		/// <summary>
		/// HorizontalCenterAlign
		/// </summary>
		HorizontalCenterAlign	= 2,

		/// <summary>
		/// RightAlign
		/// </summary>
		RightAlign				= 3,

		/// <summary>
		/// Justified
		/// </summary>
		Justified				= 4,

		/// <summary>
		/// Decimal
		/// </summary>
		Decimal					= 5,

		/// <summary>
		/// TopAlign
		/// </summary>
		TopAlign				= 6,

		/// <summary>
		/// VerticalCenterAlign
		/// </summary>
		VerticalCenterAlign		= 7, 

		/// <summary>
		/// BottomAlign
		/// </summary>
		BottomAlign				= 8
	}

	/// <summary>
	/// AreaSectionKind
	/// </summary>
	[System.CLSCompliant(true)]
	public enum AreaSectionKind 
	{ 
		/// <summary>
		/// Zero marks an invalid section. The value 6 is skipped, and WholeReport uses 255.
		/// </summary>
		Invalid			= 0,

		/// <summary>
		/// ReportHeader
		/// </summary>
		ReportHeader	= 1,

		/// <summary>
		/// PageHeader
		/// </summary>
		PageHeader		= 2,

		/// <summary>
		/// GroupHeader
		/// </summary>
		GroupHeader		= 3,

		/// <summary>
		/// Detail
		/// </summary>
		Detail			= 4,

		/// <summary>
		/// GroupFooter
		/// </summary>
		GroupFooter		= 5,

		/// <summary>
		/// PageFooter
		/// </summary>
		PageFooter		= 7,

		/// <summary>
		/// ReportFooter
		/// </summary>
		ReportFooter	= 8,
	
		/// <summary>
		/// WholeReport
		/// </summary>
		WholeReport		= 255,
	}

	/// <summary>
	/// BooleanOutputType
	/// </summary>
	[System.CLSCompliant(true)]
	public enum BooleanOutputType 
	{ 
		/// <summary>
		/// TrueOrFalse
		/// </summary>
		TrueOrFalse		= 0, 

		/// <summary>
		/// TOrF
		/// </summary>
		TOrF			= 1, 

		/// <summary>
		/// YesOrNo
		/// </summary>
		YesOrNo			= 2, 

		/// <summary>
		/// YOrN
		/// </summary>
		YOrN			= 3, 

		/// <summary>
		/// OneOrZero
		/// </summary>
		OneOrZero		= 4
	}

	/// <summary>
	/// ChartDataType
	/// </summary>
	[System.CLSCompliant(true)]
	public enum ChartDataType 
	{ 
		/// <summary>
		/// GroupChart
		/// </summary>
		GroupChart		= 0,

		/// <summary>
		/// DetailChart
		/// </summary>
		DetailChart		= 1,

		/// <summary>
		/// CrossTabChart
		/// </summary>
		CrossTabChart	= 2, 

		/// <summary>
		/// OlapChart
		/// </summary>
		OlapChart		= 3
	}


	/// <summary>
	/// ConnectionInfoType
	/// </summary>
	[System.CLSCompliant(true)]
	public enum ConnectionInfoType
	{ 
		/// <summary>
		/// Zero stands for an unknown connection type.
		/// </summary>
		Unknown		= 0,

		/// <summary>
		/// SQL
		/// </summary>
		SQL			= 1,

		/// <summary>
		/// Query
		/// </summary>
		Query		= 2,

		/// <summary>
		/// MetaData
		/// </summary>
		MetaData	= 3,

		/// <summary>
		/// DBFile
		/// </summary>
		DBFile		= 4,

		/// <summary>
		/// CRQE
		/// </summary>
		CRQE		= 5,

		/// <summary>
		/// OLAP
		/// </summary>
		OLAP		= 6
	}

	/// <summary>
	/// CsvExportMode
	/// </summary>
	public enum CsvExportMode
	{ 
		/// <summary>
		/// Legacy is -1, so Standard keeps the default value 0.
		/// </summary>
		Legacy		= -1,

		/// <summary>
		/// Standard
		/// </summary>
		Standard	= 0,
	}

	/// <summary>
	/// CsvExportSectionsOption
	/// </summary>
	public enum CsvExportSectionsOption 
	{ 
		/// <summary>
		/// Export the section data as CSV.
		/// </summary>
		Export = 0, 

		/// <summary>
		/// Section data will not be exported along with the default export. 
		/// Only data outside of any section will be exported as CSV.
		/// </summary>
		ExportIsolated = 1, 

		/// <summary>
		/// Do not export section data.
		/// </summary>
		DoNotExport = 2
	}

	/// <summary>
	/// CurrencySymbolFormat
	/// </summary>
	[System.CLSCompliant(true)]
	public enum CurrencySymbolFormat
	{
		/// <summary>
		/// NoSymbol
		/// </summary>
		NoSymbol			= 0,

		/// <summary>
		/// FixedSymbol
		/// </summary>
		FixedSymbol			= 1, 

		/// <summary>
		/// FloatingSymbol
		/// </summary>
		FloatingSymbol		= 2
	}
	#endregion //public enums

}//End of namepace
