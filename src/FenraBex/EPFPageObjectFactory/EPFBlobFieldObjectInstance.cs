/*
 * Turns a loaded blob field record into a viewer BlobFieldObjectInstance. It reuses the image
 * loading and property copying inherited from EPFImageObjectInstance.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;


namespace AlraLios.FenraBex.EPFPageObjectFactory
{
	/// <summary>
	/// Summary description for EPFBlobFieldObjectInstance.
	/// </summary>
	internal class EPFBlobFieldObjectInstance : EPFImageObjectInstance
	{
        internal EPFBlobFieldObjectInstance()
        { 
            m_Kind = ReportObjectInstanceKind.BlobFieldObjectInstance;
        }

        internal override ReportObjectInstance getObjectInstance()
        {
            BlobFieldObjectInstance instance = new BlobFieldObjectInstance();
            // Fills the common and image fields, taking the image from the report that
            // loadImageInstance stored.
            getInstanceProperties( instance );
            return instance;
        }

	}
}
