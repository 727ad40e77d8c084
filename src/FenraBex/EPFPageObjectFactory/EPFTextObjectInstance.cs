/*
 * Text object instances are read from a TSLVReader record and then copied onto viewer text
 * instances, with a field-flavoured viewer class chosen whenever the underlying report object is a
 * FieldObject. The plain loader and the grid loader read the same sequence except that the grid
 * form adds row and column numbers after the line range and reads two more optional trailers. Both
 * keep the factory so getInstanceProperties can copy its tab-unit setting later, and the grid form
 * turns its position into an offset from the grid and builds a name when the text has none. Two
 * small classes at the end each read a single string, a style sheet name or a section name.
 */
using AlraLios.FenraBex;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;



namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// TextObjectInstance, base class for FieldObjectInstance(Text Instance).
	/// </summary>
	internal class EPFTextObjectInstance : EPFReportObjectInstance
	{
		protected short							m_StartLineN					= 0;
		protected short							m_EndLineN						= 0;
		protected int							m_YStartOffset					= 0;
		protected InteractiveSortStatus			m_SortStatus					= InteractiveSortStatus.NoSort;
		protected PageObjectFactory				factoryReference				= null;
		protected Paragraphs					m_Paragraphs					= new Paragraphs();

		internal EPFTextObjectInstance()
		{
			m_Kind = ReportObjectInstanceKind.TextObjectInstance;
		}

		internal Paragraphs Paragraphs
		{
			get { return m_Paragraphs; }
		}
		
		/// <summary>
		/// The base properties are copied first, and the text-specific ones are applied only when
		/// the target is a TextObjectInstance; sort group data is taken from the report object only
		/// when that is a TextObject.
		/// </summary>
		internal override void getInstanceProperties( ReportObjectInstance instance )
		{
			base.getInstanceProperties( instance );
			TextObjectInstance textInstance = instance as TextObjectInstance;
			if ( textInstance != null )
			{
				textInstance.StartLineN			= m_StartLineN;
				textInstance.EndLineN			= m_EndLineN;
				textInstance.YStartOffset		= m_YStartOffset;
				textInstance.SortStatus			= m_SortStatus;

				TextObject textObject		= m_ReportObject as TextObject;
				if ( textObject != null )
				{	
					textInstance.SortGroupNumber		= textObject.SortGroupNumber;
					textInstance.SortFieldFormulaName	= textObject.SortFieldFormulaName;
				}

				// The paragraphs are appended to whatever the target already holds, so calling
				// this twice on one target would add them twice.
				for ( int i=0; i<m_Paragraphs.Count; i++ ) textInstance.Paragraphs.Add( m_Paragraphs[i] );

				// factoryReference is set only by the two load methods, so an instance that was
				// never loaded leaves UsingTabUnits as the target had it.
				if ( factoryReference != null ) textInstance.UsingTabUnits = factoryReference.m_textObjectsUsingTabUnits;
			}
		}

		internal override ReportObjectInstance getObjectInstance()
		{
			TextObjectInstance textInstance;
			// A field object gets the field-specific viewer instance; any other report object gets
			// a plain text instance.
			if ( m_ReportObject is FieldObject )
				textInstance = new TextFieldObjectInstance();
			else
				textInstance = new TextObjectInstance();

			getInstanceProperties( textInstance );
			return textInstance;
		}

		/// <summary>
		/// Reads must follow the record layout: base data, start and end line numbers, tooltip,
		/// hyperlink, then optional Y start offset, flags, raw value, report part bookmark, data
		/// context index and content height; each step returns at the first failure.
		/// </summary>
		internal bool loadTextInstance( TSLVReader tslvReader, PageObjectFactory factory )
		{
			factoryReference = factory;
			bool hasError = false;

			hasError = base.load( tslvReader, factory );
			if ( hasError ) return hasError;
			
			m_StartLineN =  tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;

			m_EndLineN   =  tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;

			hasError = loadToolTip( tslvReader );
			if ( hasError ) return hasError;

			hasError = loadHyperLink( tslvReader );
			if ( hasError ) return hasError;

			// The Y start offset is optional and stays 0 when the record has no bytes left.
			if ( tslvReader.UnreadBytesForCurRec() > 0 )
			{
				m_YStartOffset	= tslvReader.Read16_32( ref hasError );
				if ( hasError ) return hasError;
			}

			bool hasRawValue = false;
			hasError = loadFlags( tslvReader, out hasRawValue );
			if ( hasError ) return hasError;
			
			// Raw data is present only when bit 0x01 of the flag byte was set.
			if ( hasRawValue )
			{
				hasError = loadRawData( tslvReader );	
				if ( hasError ) return hasError;
			}

            if (HasReportPartBookmark || HasReportPartDrillDown) 
            {
                hasError = loadReportPartBookmark(tslvReader, factory);
                if (hasError) 
                {
                    return hasError;
                }
            }

            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
				m_fieldValueDataContexIndex = tslvReader.Read8_16( ref hasError );
				if ( hasError )
				{
					return hasError;
				}
			}

            hasError = loadContentHeight( tslvReader );
			
			return ( hasError );
		}

		/// <summary>
		/// Bit 0x01 of the optional flag byte says a raw value follows, and bits 0x02 and 0x04 hold
		/// the sort status shifted down by one; for example 0x05 gives a raw value and sort status
		/// 2, while a missing byte leaves no raw value and the sort status unchanged.
		/// </summary>
		internal bool loadFlags( TSLVReader tslvReader, out bool hasRawValue )
		{
			hasRawValue = false;
			bool hasError = false;

			if ( tslvReader.UnreadBytesForCurRec() > 0 )
			{
				byte optionalChecks = tslvReader.ReadByte( ref hasError );
				if ( hasError ) return hasError;
				hasRawValue = ( ( optionalChecks & 0x01 ) == 0x00 ) ? false : true;
				m_SortStatus = (InteractiveSortStatus)( ( optionalChecks & 0x06 ) >> 1 );
			}
			return hasError;
		}
	}

	/// <summary>
	/// For text object in the grid.
	/// </summary>
	internal class EPFTextInstanceInGridObject : EPFTextObjectInstance
	{
		private short			m_RowN			= 0;
		private short			m_ColumnN		= 0;

		internal EPFTextInstanceInGridObject()
		{
			m_Kind = ReportObjectInstanceKind.TextInstanceInGridObject;
		}

		/// <summary>
		/// The grid instance passed in supplies both the origin for the relative offset and the
		/// name used when the text has none.
		/// </summary>
		internal ReportObjectInstance getTextInstanceInGrid( EPFReportObjectInstance EPFGridInstance )
		{
			TextInstanceInGridObject textInstance;
			if ( m_ReportObject is FieldObject )
				textInstance = new TextFieldInstanceInGridObject();
			else
				textInstance = new TextInstanceInGridObject();			

			getInstanceProperties( textInstance );
			textInstance.RowNumber = m_RowN;
			textInstance.ColumnNumber = m_ColumnN;
			TwipPoint offset;
			// The offset is relative to the grid's own position in the section; for example text
			// at (1800, 900) inside a grid at (1440, 720) gets the offset (360, 180).
			offset.X = m_OffsetInSection.X - EPFGridInstance.OffsetInSection.X;
			offset.Y = m_OffsetInSection.Y - EPFGridInstance.OffsetInSection.Y;
			textInstance.Offset = offset;
			// Text inside the grid object has no object name, so one is generated
			if (textInstance.ObjectName == "")
			{
				// The name joins the grid's object name, row, column and offset X and Y with
				// hyphens, so a grid named Grid1 with row 2, column 3 and the offset above gives
				// Grid1-2-3-360-180.
				string objectName = EPFGridInstance.ReportObject.ObjectName;
				objectName = objectName + "-" + m_RowN;
				objectName = objectName + "-" + m_ColumnN;
				objectName = objectName + "-" + offset.X;
				objectName = objectName + "-" + offset.Y;
				textInstance.ObjectName = objectName;
			}
			return textInstance;
		}

		/// <summary>
		/// This follows the same read order as loadTextInstance, but the row and column numbers
		/// come right after the line range and before the tooltip, and the XVar trailers take the
		/// place of the data context index.
		/// </summary>
		internal bool loadTextinGrid( TSLVReader tslvReader, PageObjectFactory factory )
		{
			factoryReference = factory;
			bool hasError = false;

			hasError = base.load( tslvReader, factory );
			if ( hasError ) return hasError;

			m_StartLineN =  tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;

			m_EndLineN   =  tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;

			m_RowN = tslvReader.Read8_16( ref hasError );
			if ( hasError ) return hasError;

			m_ColumnN = tslvReader.Read8_16( ref hasError);
			if ( hasError ) return hasError;

			hasError = loadToolTip( tslvReader );
			if ( hasError ) return hasError;

			hasError = loadHyperLink( tslvReader );
			if ( hasError ) return hasError;

			if ( tslvReader.UnreadBytesForCurRec() > 0 )
			{
				m_YStartOffset	= tslvReader.Read16_32( ref hasError );
				if ( hasError ) return hasError;
			}

			bool hasRawValue = false;
			hasError = loadFlags( tslvReader, out hasRawValue );
			if ( hasError ) return hasError;
			
			if ( hasRawValue )
			{
				hasError = loadRawData( tslvReader );	
				if ( hasError ) return hasError;
			}

            if (HasReportPartBookmark || HasReportPartDrillDown) 
            {
                hasError = loadReportPartBookmark(tslvReader, factory);
                if (hasError) 
                {
                    return hasError;
                }
            }

			// The following code is for the xVar field in the column object.
			if ( tslvReader.UnreadBytesForCurRec() > 0 )	// XVar.Width and XVar.Height
			{
				// Width and height are read only to move the reader past them; their values are
				// not stored.
				tslvReader.Read16_32( ref hasError );
				if ( hasError ) return hasError;

				tslvReader.Read16_32( ref hasError );
				if ( hasError ) return hasError;
			}

			if ( tslvReader.UnreadBytesForCurRec() > 0 )	// XVar.ConditionFormulaAttr
			{
				tslvReader.Read8_16( ref hasError );
				if ( hasError ) return hasError;
			}

			hasError = loadContentHeight( tslvReader );			
			return ( hasError );
		}
	}

	/// <summary>
	/// EPFStyleSheetName.
	/// </summary>
	internal class EPFStyleSheetName
	{
		private string m_Name = null;

		internal EPFStyleSheetName()
		{}

		internal string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// The whole record body is a single string, which becomes the style sheet name.
		/// </summary>
		internal virtual bool load( TSLVReader tslvReader )
		{
			bool hasError = false;
			m_Name		= tslvReader.ReadString( ref hasError );
			return hasError;
		}
	}

	/// <summary>
	/// EPFSectionObject.
	/// </summary>
	internal class EPFSectionObject
	{
		private string m_SectionName = null;

		internal EPFSectionObject()
		{}

		internal string SectionName
		{
			get { return m_SectionName; }
			set { m_SectionName = value; }
		}

		/// <summary>
		/// The whole record body is a single string, which becomes the section name.
		/// </summary>
		internal virtual bool load( TSLVReader tslvReader )
		{
			bool hasError = false;
			m_SectionName	= tslvReader.ReadString( ref hasError );
			return hasError;
		}
	}

}
