namespace AlraLios.Enterprise.Desktop.Internal
{
  // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
  public interface Excel : ISExcel {}
}
