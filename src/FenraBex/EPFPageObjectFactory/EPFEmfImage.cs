using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// Metafile image. The picture data comes from the reader's metafile read.
	/// </summary>
	internal class EPFEmfImage: EPFImage
	{
		internal EPFEmfImage()
		{
		}


		protected override bool loadImage(AlraLios.FenraBex.TSLV.TSLVReader tslvReader, int blockSize)
		{
            //Looks like TSLVReader.ReadMetafile attaches an ENHMETAHEADER stucture
            //Declaring this unsafe code to indicate the regions where 
            //unmanaged code has to be granted full trust 
            //An assert here will actually work in the domain where this is being used (full trust)
            //but still FxCop complains (1728)
            System.Security.Permissions.SecurityPermission perm =
            new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
            // The unmanaged code assert stays in effect until this method returns, and it must
            // come before ReadMetafile.
            perm.Assert();
            
			bool bError = false;
			PictureData = tslvReader.ReadMetafile(ref bError);
			return bError;
		}
	}
}
