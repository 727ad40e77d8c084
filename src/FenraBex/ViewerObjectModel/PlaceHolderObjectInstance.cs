/*
 * A report object instance whose kind is set to placeholder at construction.
 */
namespace AlraLios.FenraBex.ViewerObjectModel
{
    using AlraLios.Shared;

    public class PlaceHolderObjectInstance : ReportObjectInstance
    {
        public PlaceHolderObjectInstance()
        {
            this.m_Kind = AlraLios.Shared.ReportObjectInstanceKind.PlaceHolderObjectInstance;
        }
    }
}
