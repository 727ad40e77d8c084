/*
 * Turns a raw device-independent bitmap block from a TSLV record into a System.Drawing.Bitmap.
 * load reads the image index and derives the block length from the record header, then calls the
 * virtual loadImage. loadImage reads the block, which begins with a BITMAPINFOHEADER, and puts an
 * in-memory BITMAPFILEHEADER in front of it so the bytes form a complete BMP stream for Bitmap to
 * decode. A decoding failure is only logged: it leaves the bitmap unset and does not set the error
 * flag.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using log4net;
using AlraLios.FenraBex.TSLV;
using AlraLios.Shared;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    internal class EPFImage
    {
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        public static extern int GetDC(int hWnd);
        [DllImport("user32.dll", CharSet=CharSet.Auto)]
        static private extern int ReleaseDC(int hWnd, int hDC);
        internal const int CBM_INIT = 4;
        internal const int DIB_RGB_COLORS = 0;
        internal const int DIB_PAL_COLORS = 1;
        [DllImport("gdi32", CharSet=CharSet.Auto)]
        unsafe static private extern IntPtr CreateDIBitmap(int hDC, BITMAPINFOHEADER* pbmih, int fdwInit, Byte* pbits, Byte* bmi, int fuUsage);
        [DllImport("gdi32", CharSet=CharSet.Auto)]
        static private extern bool DeleteObject(IntPtr hObject);

        protected AlraLios.Shared.ImageFormat m_ImageFormatType = AlraLios.Shared.ImageFormat.DIBImage;
        private int m_Index;
        protected Bitmap m_bitmap = null;
        protected object m_PictureData = null;
        private static readonly ILog log = LogManager.GetLogger(typeof(EPFImage));
        
        internal EPFImage()
        {
        }

        internal int Index { get { return m_Index; } }
        internal Bitmap bitmap { get { return m_bitmap; } }

        internal object PictureData
        {
            get {return m_PictureData;}
            set {m_PictureData = value;}
        }

        internal AlraLios.Shared.ImageFormat ImageFormatType
		{
            get { return m_ImageFormatType;}
            set { m_ImageFormatType = value;}
        }
        
        /// <summary>
        /// Counts palette entries. biClrUsed wins when it is nonzero. Otherwise the count is 2, 16
        /// or 256 for 1, 4 or 8 bits per pixel, and 0 for deeper formats, which have no palette.
        /// For example, biClrUsed 0 with biBitCount 8 gives 256.
        /// </summary>
        internal unsafe int bitmap_NumColors(BITMAPINFOHEADER *pbmih)
        {
            int nColors = pbmih->biClrUsed;
            if (nColors != 0)
                return nColors;
            int nBitCount = pbmih->biBitCount;
            switch(nBitCount)        
            {
                case 1:
                    nColors = 2;
                break;

                case 4:
                    nColors = 16;
                break;

                case 8:
                    nColors = 256;
                break;

                default:
                    nColors = 0;
                    break;
            }
            return nColors;
        }    
    
        /// <summary>
        /// Offset of the pixel bits from the start of the assembled file: the file header size,
        /// plus biSize, plus 4 bytes per palette entry. For an 8-bit image with a 40-byte info
        /// header, that is sizeof(BITMAPFILEHEADER) + 40 + 1024. An empty buffer throws at
        /// &amp;buffer[0].
        /// </summary>
        unsafe private int getBitmapBitsOffset(byte[] buffer)
        {
            int offset;
            fixed (byte *bulk = &buffer[0])
            {
                BITMAPINFOHEADER *pbmih = (BITMAPINFOHEADER *)bulk;
            
                offset = sizeof(BITMAPFILEHEADER) + pbmih->biSize + (bitmap_NumColors(pbmih) * 4);
            }
            return offset;
        }

        unsafe internal BITMAPFILEHEADER createBitmapFileHeader(byte[] buffer)
        {
            BITMAPFILEHEADER bmfh = new BITMAPFILEHEADER();
            bmfh.bfType = 0x4D42; //BM
            // The total stream length is the block length plus the prepended file header.
            bmfh.bfSize = buffer.Length + sizeof(BITMAPFILEHEADER);
            bmfh.bfReserved1 = 0;
            bmfh.bfReserved2 = 0;
            bmfh.bfOffBits = getBitmapBitsOffset(buffer);
            return bmfh;
        }

        /// <summary>
        /// Returns true on failure. imageType is recorded before any read, so it is set even when
        /// the reads fail.
        /// </summary>
        internal bool load(TSLVReader tslvReader, TSLVHeaderData headerData, AlraLios.Shared.ImageFormat imageType)
        {
            m_ImageFormatType = imageType;
            bool err = false;
            m_Index = tslvReader.Read8_16(ref err);
            if (err)
                return err;
            // The record value length includes the encoded index, which is counted as 1 byte for
            // values up to 0x7F and 2 bytes above. For example, a value length of 1000 with index
            // 200 leaves 998 bytes of image data.
            int blockSize = headerData.byteValueLength - (m_Index > 0x7f ? 2 : 1);
            err = loadImage(tslvReader, blockSize);
            if (err)
                return err;
            return err;
        }

        /// <summary>
        /// Virtual so that derived image kinds can decode their block differently. Returns true
        /// only when the block read fails.
        /// </summary>
        virtual protected bool loadImage(TSLVReader tslvReader, int blockSize)
        {
            bool err = false;
            byte[] buffer = new byte[blockSize];
            buffer = tslvReader.ReadBlock(blockSize, ref err);
            if(err)
                return err;

            BITMAPFILEHEADER bmfh = createBitmapFileHeader(buffer);

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // The header fields are written one by one, little-endian, in BMP file-header order,
            // directly ahead of the block.
            writer.Write(bmfh.bfType);
            writer.Write(bmfh.bfSize);
            writer.Write(bmfh.bfReserved1);
            writer.Write(bmfh.bfReserved2);
            writer.Write(bmfh.bfOffBits);
            writer.Write(buffer);
            writer.Flush();
            // Rewinds the stream so that Bitmap reads from the header rather than from the end.
            stream.Position = 0;
            try
            {
                m_bitmap = new Bitmap(stream);
            }
            catch (Exception e)
            {
                log.Error("Unable to load the bitmap", e);
            }

            return err;
        }
    }
}
