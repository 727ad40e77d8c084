/*
 * Five picture states, WIN32 or HTML normal/open, plus thumbnail.
 */
namespace AlraLios.Enterprise
{
	public enum CePictureState
	{
		cePictureWIN32Normal = 0,
		cePictureWIN32Open = 1,
		cePictureHTMLNormal = 2,
		cePictureHTMLOpen = 3,
		cePictureThumbnail = 4
	}
}
