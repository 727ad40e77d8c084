namespace AlraLios.Enterprise.Auth.Internal
{
    // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
    public interface secWindowsNT : ISsecWindowsNT {}
}
