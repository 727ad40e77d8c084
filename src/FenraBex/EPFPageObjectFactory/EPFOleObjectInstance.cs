/*
 * OLE variant of an image object instance. getObjectInstance builds an OleObjectInstance from the
 * shared properties only, and loadOleImageFlagsIfNeeded consumes an optional trailing 16-bit value
 * when the record still has bytes left.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.Shared;
using AlraLios.FenraBex.TSLV;

namespace AlraLios.FenraBex.EPFPageObjectFactory
{
    /// <summary>
    /// Summary description for EPFOleObjectInstance.
    /// </summary>
    internal class EPFOleObjectInstance : EPFImageObjectInstance
    {
        internal EPFOleObjectInstance()
        {
            m_Kind = ReportObjectInstanceKind.OleObjectInstance;
        }

        override internal  ReportObjectInstance getObjectInstance()
        {
            OleObjectInstance inst = new OleObjectInstance();

            getInstanceProperties(inst);
            
            return inst;
        }

        internal override bool loadOleImageFlagsIfNeeded(TSLVReader tslvReader)
        {
            bool err = false;
            //
            //Read 16 bit flag representing image flags.
            //
            if (tslvReader.UnreadBytesForCurRec() > 0)
            {
                // The value is read only to move the reader past it; nothing is stored.
                tslvReader.ReadInt16(ref err);
                if (err)
                    return err;
            }
            return err;
        }
    }

}
