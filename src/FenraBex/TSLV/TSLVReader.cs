using System;
using System.IO;
using System.Text;
using AlraLios.Shared;

namespace AlraLios.FenraBex.TSLV
{
	/// <summary>
	/// Reads the tagged record streams that the engine writes: pages (EPF), the group tree (ETF)
	/// and server messages. A writer must produce exactly this layout.
	///
	/// Stream: a sequence of records, each a header followed by its value bytes.
	///   header  = recordType UInt16, schema UInt16, value length Int32 (8 bytes, little-endian;
	///             headerLength is 8). A nested header (ReadNestedHeader) has the same 8 bytes but
	///             sits inside the value of the current record and opens no record of its own.
	///   The last record is type 0 with no value (EPF end of file; ETF session end is its own
	///   type, see TotallerTreeFactory).
	/// Values, all little-endian:
	///   Byte, Enum          1 byte (an enum is read as its byte value)
	///   Int16, UInt16       2 bytes;  Int32, UInt32  4 bytes;  Double  8 bytes (IEEE)
	///   Twip                Int32, in twips (1/1440 inch)
	///   TwipPoint           Twip x, Twip y;  TwipSize  Twip width, Twip height
	///   8_16                1 byte when the value is 0..0x7f; otherwise 2 bytes, high byte first
	///                       with 0x80 set: (b0 &amp; 0x7f) &lt;&lt; 8 | b1; values 0..0x7fff
	///   16_32               UInt16 when the value is 0..0x7fff; otherwise two UInt16, high word
	///                       first with 0x8000 set: (w0 &amp; 0x7fff) &lt;&lt; 16 | w1
	///   String              UTF-16LE characters ended by a 0x0000 character
	///   Block(n)            n raw bytes;  Metafile  the rest of the record, an EMF file
	/// What each record's value holds, field by field, is the order in which its loader reads it:
	/// PageObjectFactory.loadEPF names the loader of each EPF record type, TotallerTreeFactory.loadETF
	/// each ETF one, ServerMessageFactory.loadMessages each message. Optional trailing fields are
	/// read only while UnreadBytesForCurRec() is above 0, so a writer may stop after any of them.
	/// The records of a plain page, in stream order (fields before '|' required, after it optional;
	/// tests/PageStreamTests.cs Page() writes one):
	///   3  report          8_16 block index, 8_16 image count
	///   13 font            UInt32 (unused), String face, String script, Byte charset, Byte pitch,
	///                      UInt32 font type, Twip size, Twip printer height, UInt32 flags (0x2
	///                      italic, 0x4 underline, 0x8 strike-out), UInt32 weight, UInt32 colour
	///                      0x00BBGGRR (0xFFFFFFFF none) | Byte rotated, UInt32 vector
	///   14 object format   Byte flags (0x1 visible, 0x2 split adornment, 0x4 can grow), Enum
	///                      horizontal alignment | 8_16 rotation, Int16 style sheet (-1 none),
	///                      UInt32 vector, Enum vertical alignment
	///   15 adornment       Enum left, right, top, bottom edge styles, Byte flags, UInt32 fore and
	///                      back colours, Twip line width, Enum fill, Enum drawing type, Twips line
	///                      gap, thin pen, single breadth, double spacing, double breadth | TwipSize
	///                      corner ellipse, UInt32 vector
	///   26 field object / 27 text object / 43 line object / 44 box object: TwipPoint offset,
	///                      TwipSize size, 4 Twips margins (left, top, right, bottom), then 26:
	///                      String field name, Enum value type, Byte flags (low nibble definition
	///                      type, 0x10 constant, 0x20 print time), String tooltip, String name;
	///                      27: String tooltip, String name | Int32 sort group, String sort field;
	///                      43: Byte flags (0x1 horizontal) | String name; 44: Byte flags | String
	///                      name. Objects are numbered in the order of these records.
	///   9  page            TwipSize, 4 Twips margins, 16_32 page number, 16_32 last page number,
	///                      Byte flags (0x1 last page, 0x2 last page known, 0x4 total unknown,
	///                      0x8 placeholders), 8_16 reserved | see EPFPageObject.load
	///   46 section start   TwipPoint offset in page, TwipSize, UInt32 back colour, Byte kind
	///                      (0x01 group header, 0x02 group footer, 0x04 report header, 0x08 report
	///                      footer, 0x10 page header, 0x20 page footer, 0x40 detail; 0x80
	///                      underlay), 8_16 group index for group headers and footers (record 76)
	///   47 section end
	///   every object instance starts with: Byte flags (0x1 split at top, 0x2 split at bottom,
	///                      0x4 bounds follow, 0x8 visible, 0x10 and 0x20 report part bookmark,
	///                      0x40 content height follows), 8_16 object format, 8_16 adornment,
	///                      8_16 object | TwipPoint offset and TwipSize (bounds flag), 16_32
	///                      content height (flag)
	///   49 text instance   the start, 8_16 first line, 8_16 last line | String tooltip, String
	///                      hyperlink, ...; then 30 paragraph (Enum alignment, Twips first-line,
	///                      left and right indent), 32 text line, 35 text element (8_16 font,
	///                      String text) records, and 50 to close the text
	///   48 field instance  see EPFFieldObjectInstance
	///   67 line / 68 box   TwipPoint top left, TwipPoint bottom right (page), 8_16 object, 8_16
	///                      object format, 8_16 adornment; 68 adds Byte (0x1 top closed, 0x2
	///                      bottom closed)
	///   0  end of the stream
	///
	/// Every read takes a flag that it sets to true when the value runs past the end of the
	/// current record or of the stream (it never sets it back to false); the value read is then 0,
	/// null or empty. ReadHeader skips what is left of the current record first when asked to.
	/// </summary>
	public class TSLVReader
	{
		private byte[] m_Data = new byte[0];
		private int m_Pos = 0;
		private int m_RecordEnd = 0;

		public void InitRead(Stream stream)
		{
			MemoryStream copy = new MemoryStream();
			stream.CopyTo(copy);
			m_Data = copy.ToArray();
			m_Pos = 0;
			m_RecordEnd = 0;
		}

		/// <summary>
		/// The value bytes of the current record that have not been read yet.
		/// </summary>
		public int UnreadBytesForCurRec()
		{
			return Math.Max(0, m_RecordEnd - m_Pos);
		}

		public TSLVHeaderData ReadHeader(ref bool err, bool skipRestOfRecord)
		{
			if (skipRestOfRecord && m_Pos < m_RecordEnd)
				m_Pos = m_RecordEnd;
			m_RecordEnd = m_Data.Length;
			TSLVHeaderData header = ReadNestedHeader(ref err);
			if (header == null)
				return null;
			if (header.byteValueLength < 0 || m_Pos + header.byteValueLength > m_Data.Length)
			{
				err = true;
				return null;
			}
			m_RecordEnd = m_Pos + header.byteValueLength;
			return header;
		}

		public TSLVHeaderData ReadNestedHeader(ref bool err)
		{
			byte[] b = Take(8, ref err);
			if (b == null)
				return null;
			return new TSLVHeaderData(BitConverter.ToInt16(b, 0), BitConverter.ToInt16(b, 2), BitConverter.ToInt32(b, 4), 8);
		}

		private byte[] Take(int n, ref bool err)
		{
			if (n < 0 || m_Pos + n > m_RecordEnd)
			{
				err = true;
				return null;
			}
			byte[] b = new byte[n];
			Buffer.BlockCopy(m_Data, m_Pos, b, 0, n);
			m_Pos += n;
			return b;
		}

		public byte ReadByte(ref bool err)
		{
			byte[] b = Take(1, ref err);
			return b == null ? (byte)0 : b[0];
		}

		public int ReadEnum(ref bool err)
		{
			return ReadByte(ref err);
		}

		public short ReadInt16(ref bool err)
		{
			byte[] b = Take(2, ref err);
			return b == null ? (short)0 : BitConverter.ToInt16(b, 0);
		}

		public ushort ReadUInt16(ref bool err)
		{
			return (ushort)ReadInt16(ref err);
		}

		public int ReadInt32(ref bool err)
		{
			byte[] b = Take(4, ref err);
			return b == null ? 0 : BitConverter.ToInt32(b, 0);
		}

		public uint ReadUInt32(ref bool err)
		{
			return (uint)ReadInt32(ref err);
		}

		public double ReadDouble(ref bool err)
		{
			byte[] b = Take(8, ref err);
			return b == null ? 0 : BitConverter.ToDouble(b, 0);
		}

		public short Read8_16(ref bool err)
		{
			byte b0 = ReadByte(ref err);
			if ((b0 & 0x80) == 0)
				return b0;
			return (short)(((b0 & 0x7f) << 8) | ReadByte(ref err));
		}

		public int Read16_32(ref bool err)
		{
			byte[] w0 = Take(2, ref err);
			if (w0 == null)
				return 0;
			int high = w0[1] << 8 | w0[0];
			if ((high & 0x8000) == 0)
				return high;
			return ((high & 0x7fff) << 16) | ReadUInt16(ref err);
		}

		public int ReadTwip(ref bool err)
		{
			return ReadInt32(ref err);
		}

		public TwipPoint ReadTwipPoint(ref bool err)
		{
			int x = ReadTwip(ref err);
			return new TwipPoint(x, ReadTwip(ref err));
		}

		public TwipSize ReadTwipSize(ref bool err)
		{
			int cx = ReadTwip(ref err);
			return new TwipSize(cx, ReadTwip(ref err));
		}

		public string ReadString(ref bool err)
		{
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				byte[] c = Take(2, ref err);
				if (c == null)
					return string.Empty;
				char ch = (char)(c[1] << 8 | c[0]);
				if (ch == '\0')
					return sb.ToString();
				sb.Append(ch);
			}
		}

		public byte[] ReadBlock(int size, ref bool err)
		{
			return Take(size, ref err) ?? new byte[0];
		}

		/// <summary>
		/// The rest of the record as a metafile; null when the bytes are no metafile this machine
		/// can read.
		/// </summary>
		public object ReadMetafile(ref bool err)
		{
			byte[] bytes = ReadBlock(UnreadBytesForCurRec(), ref err);
			try
			{
				return new System.Drawing.Imaging.Metafile(new MemoryStream(bytes));
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
