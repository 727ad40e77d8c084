/*
 * Subreport instances are read from a TSLVReader record and turned into viewer objects, with a
 * shared base reading the common instance data and a font colour. The plain subreport keeps a page
 * index and the factory so that getObjectInstance can fetch the subreport's page later, while the
 * on-demand subreport keeps a display string and an index it asks the factory for. The two load
 * methods read the shared optional parts (tooltip, hyperlink, tab text) in different orders,
 * matching their record layouts, and the trailing fields are read only while the record still has
 * unread bytes.
 */
using System.Security.Permissions;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;



namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	///  Base Class for Subreport and OOP Subreport.
	/// </summary>
	internal class EPFSubreportObjectInstanceBase : EPFReportObjectInstance
	{
		private FontColor	m_FontColor		= null; 
		private string		m_TabText		= null;

		internal EPFSubreportObjectInstanceBase()
		{
			m_Kind = ReportObjectInstanceKind.SubreportObjectInstance;
		}

		internal void getSubreportBase(SubreportObjectInstanceBase instance)
		{
			getInstanceProperties( instance );
			instance.FontColor		= m_FontColor;
			instance.TabText		= m_TabText;
		}

		/// <summary>
		/// The font colour is stored in the record as an index into the factory's font colour
		/// table, read just after the common instance data.
		/// </summary>
		internal bool loadSubreportBase(TSLVReader tslvReader, PageObjectFactory factory)
		{
			bool hasError	= false;

			hasError = base.load( tslvReader, factory );
			if ( hasError ) return hasError;
		
			short index		= tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;
			m_FontColor		= factory.getNthFontColour( index );

			return hasError;
		}
	
		internal bool loadTabText( TSLVReader tslvReader )
		{
			bool hasError = false;
			// Tab text is optional at this point in the record, so m_TabText stays null when no
			// bytes remain.
			if ( tslvReader.UnreadBytesForCurRec() > 0 )
			{
				m_TabText = tslvReader.ReadString( ref hasError );
			}
			return hasError;
		}

	}

	/// <summary>
	/// For Subreport.
	/// </summary>
	internal class EPFSubreportObjectInstance : EPFSubreportObjectInstanceBase
	{
		private short			m_SubreportPageIndex;

		private PageObjectFactory m_EPFFactory = null;

		internal EPFSubreportObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.SubreportObjectInstance;
		}

		internal override ReportObjectInstance getObjectInstance()
		{
			SubreportObjectInstance instance = new SubreportObjectInstance();

			getSubreportBase(instance);

			// The page is fetched only when load has run and stored a factory, and only for a
			// non-negative index; the index is shifted by one, so a stored 0 asks the factory for
			// page 1, and that page then takes this instance's size.
			if ( m_EPFFactory != null && m_SubreportPageIndex >= 0 )
			{
				instance.SubreportPage	= m_EPFFactory.getNthPage( m_SubreportPageIndex + 1 );
				instance.SubreportPage.Size  = instance.Size;
			}
			return instance;
		}

		/// <summary>
		/// The factory is kept so getObjectInstance can fetch the subreport page after loading; the
		/// reads that follow must stay in record order: base data, page index, tooltip, hyperlink,
		/// tab text, then the report part bookmark.
		/// </summary>
		internal bool loadSubreportInstance(TSLVReader tslvReader, PageObjectFactory factory)
		{
			m_EPFFactory = factory;
			
			bool hasError	= false;

			hasError = loadSubreportBase( tslvReader, factory );
			if ( hasError ) return hasError;

			m_SubreportPageIndex	= tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;

			hasError = loadToolTip( tslvReader );
			if ( hasError ) return hasError;

			hasError = loadHyperLink( tslvReader );
			if ( hasError ) return hasError;

			hasError = loadTabText( tslvReader );
			if (hasError) return hasError;

            // The bookmark data is read only when the flags loaded earlier ask for a report part
            // bookmark or drill-down and the record still has bytes for it.
            if ((HasReportPartBookmark || HasReportPartDrillDown) && tslvReader.UnreadBytesForCurRec() > 0)
            {
                hasError = loadReportPartBookmark(tslvReader, factory);
            }

			return ( hasError );
		}

	}

	/// <summary>
	/// For OOP Subreport
	/// </summary>
	internal class EPFOOPSubreportObjectInstance : EPFSubreportObjectInstanceBase
	{
		private string			m_DisplayString		= null;
		private int				m_OnDemandSubreportIndex = 0;
		private short			startLineNumber = 0;
		private short			endLineNumber = 0;
		
		internal EPFOOPSubreportObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.SubreportObjectInstance;
		}

		internal override ReportObjectInstance getObjectInstance()
		{
			OnDemandSubreportObjectInstance instance = new OnDemandSubreportObjectInstance();
			getSubreportBase(instance);
			instance.DisplayString = m_DisplayString;

			instance.OnDemandSubreportIndex = m_OnDemandSubreportIndex;

			return instance;
		}

		/// <summary>
		/// This layout puts the display string and tab text before the tooltip and hyperlink, the
		/// reverse of the plain subreport's order, so the two load methods cannot share one
		/// sequence.
		/// </summary>
		internal bool loadOOPSubreportInstance( TSLVReader tslvReader, PageObjectFactory factory )
		{
			bool hasError = false;

			hasError = loadSubreportBase( tslvReader, factory );
			if ( hasError ) return hasError;

			m_DisplayString	= tslvReader.ReadString( ref hasError );
			if ( hasError ) return hasError;

			hasError		= loadTabText( tslvReader );
			if (hasError) return hasError;

			hasError = loadToolTip( tslvReader );
			if ( hasError ) return hasError;

			hasError = loadHyperLink( tslvReader );			
			if ( hasError ) return hasError;

            if ((HasReportPartBookmark || HasReportPartDrillDown) && tslvReader.UnreadBytesForCurRec() > 0)
            {
                hasError = loadReportPartBookmark(tslvReader, factory);
                if (hasError) return hasError;
            }

            // The start line, end line and height trailers are each optional and read only while
            // the record has bytes left.
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                startLineNumber = tslvReader.Read8_16(ref hasError);
                if (hasError) return hasError;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                endLineNumber = tslvReader.Read8_16(ref hasError);
                if (hasError) return hasError;
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                int height = tslvReader.Read16_32(ref hasError);
                if (hasError) return hasError;
            }

			hasError = loadContentHeight( tslvReader );
			if ( hasError ) return hasError;

			// The on-demand index comes from the factory only after every read has succeeded; an
			// early return leaves it at 0.
			m_OnDemandSubreportIndex = factory.getOnDemandSubreportIndex();
			return hasError;
		}

	}
}
