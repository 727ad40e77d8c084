/*
 * Three image readers each fill PictureData from the current record of a TSLVReader through an
 * overridden loadImage, and each returns true when the read failed. The EMF reader parses the data
 * as a metafile, while the SWF and PNG readers take every byte left in the current record as one
 * raw block.
 */
using System.Drawing.Imaging;
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;
using System.Security.Permissions;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// EMF Image.
	/// </summary>
	internal class EPFEmfImage : EPFImage
	{
		internal EPFEmfImage()
		{}

		protected override bool loadImage( TSLVReader tslvReader, int blockSize )
		{
			// Asserting unmanaged-code permission lets the metafile read below go ahead even when
			// callers higher up the stack lack that permission; the assertion lasts until this
			// method returns.
			SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
			sp.Assert();

			bool hasError	= false;
			PictureData		= tslvReader.ReadMetafile( ref hasError );
			return ( hasError );
		}
	}

	/// <summary>
	/// Swf Image.
	/// </summary>
	internal class EPFSwfImage : EPFImage
	{
		internal EPFSwfImage()
		{}

		protected override bool loadImage( TSLVReader tslvReader, int blockSize )
		{
			// The same unmanaged-code assertion is made here before the block read, though the PNG
			// reader below makes none.
			SecurityPermission sp = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
			sp.Assert();

			bool hasError = false;
			PictureData = tslvReader.ReadBlock( tslvReader.UnreadBytesForCurRec (), ref hasError );
			return hasError;
		}
	}

	/// <summary>
	/// Png Image.
	/// </summary>
	internal class EPFPngImage : EPFImage
	{
		internal EPFPngImage()
		{}

		protected override bool loadImage (TSLVReader tslvReader, int blockSize)
		{
			bool hasError = false;
			PictureData = tslvReader.ReadBlock (tslvReader.UnreadBytesForCurRec (), ref hasError);
			return hasError;
		}
	}
}
