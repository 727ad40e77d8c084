/*
 * Copies every unread byte of the current record into PictureData as one block, without using
 * blockSize, and returns true when the read fails.
 */
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	internal class EPFPngImage: EPFImage
	{
		internal EPFPngImage()
		{
		}


		protected override bool loadImage(AlraLios.FenraBex.TSLV.TSLVReader tslvReader, int blockSize)
		{
			bool bError = false;
			PictureData = tslvReader.ReadBlock(tslvReader.UnreadBytesForCurRec(), ref bError);
			return bError;
		}

	}
}
