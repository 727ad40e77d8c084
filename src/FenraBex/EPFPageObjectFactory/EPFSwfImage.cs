using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// Flash image. The rest of the current record is read as raw bytes.
	/// </summary>
	internal class EPFSwfImage: EPFImage
	{
		internal EPFSwfImage()
		{
		}


		protected override bool loadImage(AlraLios.FenraBex.TSLV.TSLVReader tslvReader, int blockSize)
		{
            //TSLVReader.ReadBlock calls marshal.copyTo
            //Declaring this unsafe code to indicate the regions where 
            //unmanaged code has to be granted full trust 
            //An assert here will actually work in the domain where this is being used (full trust)
            //but still FxCop complains (1728)
            System.Security.Permissions.SecurityPermission perm =
            new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
            // The assert must come before ReadBlock, which the note above says copies from
            // unmanaged memory.
            perm.Assert();
            
			bool bError = false;
			// blockSize is ignored. The length is whatever is left unread in the current record.
			PictureData = tslvReader.ReadBlock(tslvReader.UnreadBytesForCurRec(), ref bError);
			return bError;
		}

	}
}
