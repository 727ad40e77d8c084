/*
 * Holds per-format export settings as plain option objects that XmlSerializer can read and write,
 * since every property is a bare field accessor marked as an XML attribute. The paged-format base
 * carries print-on-load and page-range values, and two subclasses each add one flag. Separate
 * classes hold the character-separated and XML settings. Each class copies itself through a copy
 * constructor, and Clone calls that constructor on the runtime type, so cloning through a
 * base-type reference still yields the most derived class. Subclass copy constructors chain to the
 * base copy constructor, so inherited fields are copied before their own.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AlraLios.Shared
{
	/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="T:AlraLios.Shared.PdfRtfWordFormatOptions"]/*' />
	[System.CLSCompliant(true)]
	[XmlRoot]
	public class PdfRtfWordFormatOptions: ExportFormatOptions 
	{
		/// <summary>
		/// Both flags start false, and nothing in this class reads them.
		/// </summary>
		private bool m_PrintOnLoad	= false;
		private bool m_UsePageRange	= false;
		/// <summary>
		/// All three page numbers default to 1 and no setter checks them, so zero, negative values
		/// or a first page above the last page are stored and serialized unchanged.
		/// </summary>
		private int m_FirstPageNumber = 1;
		private int m_LastPageNumber = 1;
		private int m_CurrentPageNumber = 1;

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.PdfRtfWordFormatOptions.#ctor"]/*' />
		public PdfRtfWordFormatOptions ()
			: base ()
		{

		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.PdfRtfWordFormatOptions.#ctor(AlraLios.Shared.PdfRtfWordFormatOptions)"]/*' />
		public PdfRtfWordFormatOptions (PdfRtfWordFormatOptions formatOption)
			: base ()
		{
			// Reads the source's private fields directly, so a null argument throws
			// NullReferenceException here; only these five fields are copied, and the base is
			// built by its parameterless constructor.
			m_PrintOnLoad	= formatOption.m_PrintOnLoad;
			m_UsePageRange	= formatOption.m_UsePageRange;
			m_FirstPageNumber = formatOption.m_FirstPageNumber;
			m_LastPageNumber = formatOption.m_LastPageNumber;
			m_CurrentPageNumber = formatOption.m_CurrentPageNumber;
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.PdfRtfWordFormatOptions.PrintOnLoad"]/*' />
		[XmlAttribute]
		public bool PrintOnLoad
		{
			get{ return m_PrintOnLoad; }
			set{ m_PrintOnLoad = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.PdfRtfWordFormatOptions.UsePageRange"]/*' />
		[XmlAttribute]
		public bool UsePageRange
		{
			get{ return m_UsePageRange; }
			set{ m_UsePageRange = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.PdfRtfWordFormatOptions.FirstPageNumber"]/*' />
		[XmlAttribute]
		public int FirstPageNumber
		{
		    get{ return m_FirstPageNumber; }
			set{ m_FirstPageNumber = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.PdfRtfWordFormatOptions.LastPageNumber"]/*' />
		[XmlAttribute]
		public int LastPageNumber
		{
		    get{ return m_LastPageNumber; }
			set{ m_LastPageNumber = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.PdfRtfWordFormatOptions.CurrentPageNumber"]/*' />
		[XmlAttribute]
		public int CurrentPageNumber
		{
		    get{ return m_CurrentPageNumber; }
			set{ m_CurrentPageNumber = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.PdfRtfWordFormatOptions.Clone"]/*' />
		public override object Clone () 
		{
			// Subclasses override Clone in turn, so a copy keeps their type and their extra field.
			return new PdfRtfWordFormatOptions (this);
		}
	}


	/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="T:AlraLios.Shared.CharacterSeparatedValuesFormatOptions"]/*' />
	[XmlRoot]
	public class CharacterSeparatedValuesFormatOptions: ExportFormatOptions 
	{
		/// <summary>
		/// The field initializers set both preserve flags to true, but the parameterless
		/// constructor then sets them to false, so every new instance reports false, including one
		/// XmlSerializer creates before it reads attributes.
		/// </summary>
		private bool m_PreserveNumFormatting		= true;
		private bool m_PreserveDateFormatting		= true;
		/// <summary>
		/// Separator and delimiter start as the literal text "DEFAULT_NULL" rather than null or
		/// empty, and are serialized as that text unless a caller replaces them.
		/// </summary>
		private string m_SeparatorText			= "DEFAULT_NULL";
		private string m_Delimiter				= "DEFAULT_NULL";
		/// <summary>
		/// Mode starts as Legacy, and both section options start as Export.
		/// </summary>
		private CsvExportMode m_ExportMode = CsvExportMode.Legacy;
		private CsvExportSectionsOption m_ReportSectionsOption = CsvExportSectionsOption.Export;
		private CsvExportSectionsOption m_GroupSectionsOption = CsvExportSectionsOption.Export;
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.#ctor"]/*' />
		public CharacterSeparatedValuesFormatOptions ()
			: base ()
		{
			// These assignments run after the field initializers and override their true values,
			// so removing them changes the defaults of every new instance and of XML input that
			// omits these attributes.
			PreserveNumberFormatting = false;
			PreserveDateFormatting = false;
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.#ctor(AlraLios.Shared.CharacterSeparatedValuesFormatOptions)"]/*' />
		public CharacterSeparatedValuesFormatOptions (CharacterSeparatedValuesFormatOptions formatOptions)
			: base ()
		{
			// Copies all seven fields as they are, so a source whose flags were set back to true
			// produces a copy with true, not the constructor's false.
			m_PreserveNumFormatting 		= formatOptions.m_PreserveNumFormatting;
			m_PreserveDateFormatting 		= formatOptions.m_PreserveDateFormatting;
			m_SeparatorText			= formatOptions.m_SeparatorText;
			m_Delimiter				= formatOptions.m_Delimiter;
			m_ExportMode = formatOptions.m_ExportMode;
			m_ReportSectionsOption = formatOptions.m_ReportSectionsOption;
			m_GroupSectionsOption = formatOptions.m_GroupSectionsOption;
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.PreserveNumberFormatting"]/*' />
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[XmlAttribute]
		public bool PreserveNumberFormatting
		{
			// The attributes above hide this property from property grids and code completion, yet
			// it is still written and read as an XML attribute like the others.
			get{ return m_PreserveNumFormatting; }
			set{ m_PreserveNumFormatting = value; }
		}
		
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.PreserveDateFormatting"]/*' />
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[XmlAttribute]
		public bool PreserveDateFormatting
		{
			get{ return m_PreserveDateFormatting; }
			set{ m_PreserveDateFormatting = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.Delimiter"]/*' />
		[XmlAttribute]
		public string Delimiter
		{
			get{ return m_Delimiter; }
			set{ m_Delimiter = value; }
		}
		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.SeparatorText"]/*' />
		[XmlAttribute]
		public string SeparatorText
		{
			get{ return m_SeparatorText; }
			set{ m_SeparatorText = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.ExportMode"]/*' />
		[XmlAttribute]
		public CsvExportMode ExportMode
		{
			get{ return m_ExportMode; }
			set{ m_ExportMode = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.ReportSectionsOption"]/*' />
		[XmlAttribute]
		public CsvExportSectionsOption ReportSectionsOption
		{
			get{ return m_ReportSectionsOption; }
			set{ m_ReportSectionsOption = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.GroupSectionsOption"]/*' />
		[XmlAttribute]
		public CsvExportSectionsOption GroupSectionsOption
		{
			get{ return m_GroupSectionsOption; }
			set{ m_GroupSectionsOption = value; }
		}		

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.CharacterSeparatedValuesFormatOptions.Clone"]/*' />
		public override object Clone () 
		{
			// The copy carries every field, including the hidden preserve flags.
			return new CharacterSeparatedValuesFormatOptions (this);
		}
	}

	/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="T:AlraLios.Shared.EditableRTFExportFormatOptions"]/*' />
	[XmlRoot]
	public class EditableRTFExportFormatOptions: PdfRtfWordFormatOptions 
	{
		/// <summary>
		/// The page-break flag starts false, and the page-range and print fields come from the
		/// paged base.
		/// </summary>
		private bool m_InsertPageBreaks	= false;

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.EditableRTFExportFormatOptions.#ctor"]/*' />
		public EditableRTFExportFormatOptions ()
			: base ()
		{
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.EditableRTFExportFormatOptions.#ctor(AlraLios.Shared.EditableRTFExportFormatOptions)"]/*' />
		public EditableRTFExportFormatOptions (EditableRTFExportFormatOptions formatOptions)
			: base (formatOptions)
		{
			// By the time this line runs, the base copy constructor has already copied the five
			// inherited fields.
			m_InsertPageBreaks	= formatOptions.m_InsertPageBreaks;
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.EditableRTFExportFormatOptions.InsertPageBreaks"]/*' />
		[XmlAttribute]
		public bool InsertPageBreaks
		{
			get{ return m_InsertPageBreaks; }
			set{ m_InsertPageBreaks = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.EditableRTFExportFormatOptions.Clone"]/*' />
		public override object Clone () 
		{
			// Returning this type means a clone taken through a paged-base reference keeps
			// InsertPageBreaks.
			return new EditableRTFExportFormatOptions (this);
		}
	}


	/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="T:AlraLios.Shared.PdfFormatOptions"]/*' />
	[XmlRoot]
	public class PdfFormatOptions: PdfRtfWordFormatOptions 
	{
		/// <summary>
		/// The bookmark flag starts false; the other settings are inherited from the paged base.
		/// </summary>
		private bool m_CreateBookmarksFromGroupTree = false;

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.PdfFormatOptions.#ctor"]/*' />
		public PdfFormatOptions ()
			: base ()
		{
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.PdfFormatOptions.#ctor(AlraLios.Shared.PdfFormatOptions)"]/*' />
		public PdfFormatOptions (PdfFormatOptions formatOptions)
			: base (formatOptions)
		{
			// The inherited fields were copied by the base copy constructor before this
			// assignment.
			m_CreateBookmarksFromGroupTree	= formatOptions.m_CreateBookmarksFromGroupTree;
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="P:AlraLios.Shared.PdfFormatOptions.CreateBookmarksFromGroupTree"]/*' />
		[XmlAttribute]
		public bool CreateBookmarksFromGroupTree
		{
			get{ return m_CreateBookmarksFromGroupTree; }
			set{ m_CreateBookmarksFromGroupTree = value; }
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.PdfFormatOptions.Clone"]/*' />
		public override object Clone () 
		{
			return new PdfFormatOptions (this);
		}
	}


	/// <summary>
	/// Carries a single integer export selection that starts at 0, and no range check is made on
	/// set.
	/// </summary>
	[XmlRoot]
	public class XmlExportFormatOptions:ExportFormatOptions
	{
		private int m_ExportSelection	= 0;

		public XmlExportFormatOptions () : base ()
		{

		}

		public XmlExportFormatOptions (XmlExportFormatOptions formatOption) : base ()
		{
			// Copies through the property rather than the field, which has the same effect because
			// the accessors are plain.
			ExportSelection	= formatOption.ExportSelection;
		}

		[XmlAttribute]
		public int ExportSelection
		{
			// DebuggerStepThrough makes the debugger step over these trivial accessors instead of
			// into them.
			[System.Diagnostics.DebuggerStepThrough]
			get {return m_ExportSelection;}
			[System.Diagnostics.DebuggerStepThrough]
			set {m_ExportSelection = value;}
		}

		/// <include file='Doc/ReportDoc.xml' path='doc/members/member[@name="M:AlraLios.Shared.XmlExportFormatOptions.Clone"]/*' />
		public override object Clone () 
		{
			return new XmlExportFormatOptions (this);
		}
	}
}
