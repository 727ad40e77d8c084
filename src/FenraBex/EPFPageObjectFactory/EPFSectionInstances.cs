/*
 * Section instances are read one record at a time from a TSLVReader into private fields, and
 * getSectionProperties then copies those fields onto a viewer SectionInstance. load reads a fixed
 * head of offset, size, colour and a flag byte, then up to five optional trailing fields, each
 * read only while the current record still has unread bytes. Totaller node IDs and section names
 * are looked up in tables the PageObjectFactory holds for the current report, so those tables must
 * be filled before sections load. EPFSectionInstances keeps the loaded sections in order in an
 * ArrayList.
 */
using System;
using System.Collections;
using System.Drawing;
using AlraLios.Shared;
using AlraLios.FenraBex;
using AlraLios.FenraBex.TSLV;
using AlraLios.ReportSource;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// EPFSectionInstance.
	/// </summary>
	internal class EPFSectionInstance
	{
		private enum InternalSectionKind : int
		{
			Undefined		= 0,
			GroupHeader		= 1,
			GroupFooter		= 2,
			ReportHeader	= 4,
			ReportFooter	= 8,
			PageHeader		= 16,
			PageFooter		= 32,
			Detail			= 64,
		}

		/// <summary>
		/// Only the single-bit values declared in InternalSectionKind are matched; any other value,
		/// Undefined and combined bits such as 3 included, falls through to Detail.
		/// </summary>
		private AreaSectionKind ConvertSectionKind( InternalSectionKind sectionKind )
		{
			switch ( sectionKind )
			{
				case ( InternalSectionKind.GroupHeader ):
					return AreaSectionKind.GroupHeader;
				case ( InternalSectionKind.GroupFooter ):
					return AreaSectionKind.GroupFooter;
				case ( InternalSectionKind.ReportHeader ):
					return AreaSectionKind.ReportHeader;
				case ( InternalSectionKind.ReportFooter ):
					return AreaSectionKind.ReportFooter;
				case ( InternalSectionKind.PageHeader ):
					return AreaSectionKind.PageHeader;
				case ( InternalSectionKind.PageFooter ):
					return AreaSectionKind.PageFooter;
				case ( InternalSectionKind.Detail ):
					return AreaSectionKind.Detail;
			}
			return AreaSectionKind.Detail;
		}

		/// <summary>
		/// A stored colour equal to this all-ones value means the section has no background fill.
		/// </summary>
		private const uint transparentColor = 0xFFFFFFFF;

		private Color				m_BackColor;
		private TwipPoint			m_OffsetInPage;
		private TwipSize			m_Size;
		private AreaSectionKind		m_Kind;
		private TotallerNodeID		m_TotallerNodeID = null;
		private bool				m_isUnderlay = false;

		private string				m_SectionName	= null;
		private SectionOptionsInstance m_OptionsInstance = null;

		private EPFReportObjectInstances m_ReportObjects = new EPFReportObjectInstances();

		internal EPFSectionInstance()
		{
			m_OffsetInPage.X = 0;
			m_OffsetInPage.Y = 0;

			m_Size.Width  = 0;
			m_Size.Height = 0;
		}

		internal EPFReportObjectInstances ReportObjectInstances
		{
			get	{ return m_ReportObjects;	}
		}

		internal void getSectionProperties( AlraLios.FenraBex.ViewerObjectModel.SectionInstance section )
		{
			section.BackColor	= m_BackColor;
			section.OffsetInPage= m_OffsetInPage;
			section.Size		= m_Size;
			section.Kind		= m_Kind;
			section.TotallerNodeID = m_TotallerNodeID;
			section.IsUnderlaySection = m_isUnderlay;
			section.SectionName = m_SectionName;
			section.OptionsInstance = m_OptionsInstance;
		}

		internal bool load(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError = false;

			// The reads follow the record layout in order, and each returns as soon as one fails,
			// leaving later fields at their defaults.
			m_OffsetInPage	= tslvReader.ReadTwipPoint( ref hasError );
			if ( hasError ) return hasError;

			m_Size 			= tslvReader.ReadTwipSize( ref hasError );
			if ( hasError ) return hasError;

			uint colorValue = tslvReader.ReadUInt32( ref hasError );
			if ( hasError ) return hasError;

			// The XOR is zero only when every bit matches the transparent marker.
			if ( ( colorValue ^ transparentColor ) == 0 )
			{
				m_BackColor		= Color.Transparent;
			}
			else
			{
				// The low byte holds red, the next green, the next blue, and the top byte is
				// dropped, so Color.FromArgb gives an opaque colour; for example 0x00336699 yields
				// red 0x99, green 0x66 and blue 0x33.
				byte red	= (byte)( colorValue & 255 );
				colorValue	>>= 8;
				byte green	= (byte)( colorValue & 255 );
				colorValue	>>= 8;
				byte blue	= (byte)( colorValue & 255 );

				m_BackColor	= Color.FromArgb( red, green, blue );
			}

			byte flags		= tslvReader.ReadByte( ref hasError );
			if ( hasError ) return hasError;

			// The low seven bits give the section kind and the high bit marks an underlay section;
			// for example a flag byte of 0x82 gives GroupFooter with IsUnderlaySection set.
			m_Kind = ConvertSectionKind( (InternalSectionKind)( flags & 0x7F ) );
			m_isUnderlay = ( ( flags & 0x80 ) == 0x00 ) ? false : true;

			short totallerNodeNumber;
			// Only group headers and footers carry a totaller node number here; an index that is
			// negative or past the end of the report's TotallerNodeIDs leaves m_TotallerNodeID
			// null instead of throwing.
			if (m_Kind == AreaSectionKind.GroupFooter || m_Kind == AreaSectionKind.GroupHeader)
			{
				totallerNodeNumber = tslvReader.Read8_16( ref hasError );
				if ( hasError ) return hasError;

				short count = (short)factory.getCurReport().TotallerNodeIDs.Count;
				if ( totallerNodeNumber >= 0 && totallerNodeNumber < count )
					m_TotallerNodeID = factory.getCurReport().TotallerNodeIDs[totallerNodeNumber];
			}

            // Each optional field below is read only while the record has bytes left, so shorter
            // records from writers that stop early still load; the fields must stay in this order,
            // because each read moves the reader on.
            if (tslvReader.UnreadBytesForCurRec() > 0) {
                totallerNodeNumber = tslvReader.Read8_16( ref hasError );
				if ( hasError ) return hasError;
				EPFSectionObject sectionObject = factory.getCurReport().getNthSectionObject( totallerNodeNumber );
				if ( sectionObject != null )
					m_SectionName = sectionObject.SectionName;
			}

			if (tslvReader.UnreadBytesForCurRec() > 0) {
                totallerNodeNumber = tslvReader.Read8_16( ref hasError );
				if ( hasError ) return hasError;
				m_OptionsInstance = factory.getNthSectionOptionsInstance(totallerNodeNumber);
			}

            // Field Object for Section is deprecated.
            if (tslvReader.UnreadBytesForCurRec() > 0) {
                totallerNodeNumber = tslvReader.Read8_16(ref hasError);
                if (hasError) return hasError;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0) {
				// Bit 0x01 and bit 0x02 each bring a further node number that replaces
				// m_TotallerNodeID; when both are set, the second read wins.
				byte optionalChecks = tslvReader.ReadByte( ref hasError );
				if ( hasError ) return hasError;
				
				if ( ( optionalChecks & 0x01 ) == 0x01 ) {
                    totallerNodeNumber = tslvReader.Read8_16( ref hasError );
                    if ( hasError ) return ( hasError );
                    m_TotallerNodeID = factory.getCurReport().TotallerNodeIDs[totallerNodeNumber];
                }

                if ((optionalChecks & 0x02) == 0x02)
                {
                    totallerNodeNumber = tslvReader.Read8_16(ref hasError);
                    if (hasError) return (hasError);
                    m_TotallerNodeID = factory.getCurReport().TotallerNodeIDs[totallerNodeNumber];
                }
            }

			return ( hasError );
		}


	}

	/// <summary>
	/// EPFSectionInstances.
	/// </summary>
	internal class EPFSectionInstances
	{
		/// <summary>
		/// The list holds only EPFSectionInstance objects, which the indexer relies on when it
		/// casts.
		/// </summary>
		private ArrayList m_Sections = new ArrayList();

		internal EPFSectionInstances()
		{}

		internal int Count
		{
			get { return m_Sections.Count; }
		}

		internal EPFSectionInstance this[int index]
		{
			get { return (EPFSectionInstance)m_Sections[index]; }
		}

		internal IEnumerator GetEnumerator()
		{
			return m_Sections.GetEnumerator();
		}

		internal void Add( EPFSectionInstance section )
		{
			m_Sections.Add( section );
		}
	}
}
