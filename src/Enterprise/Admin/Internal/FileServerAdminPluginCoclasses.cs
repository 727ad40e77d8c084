namespace AlraLios.Enterprise.Admin.Internal
{
    // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
    public interface FRSAdminFile : ISFRSAdminFile {}
    public interface FRSAdminFiles : ISFRSAdminFiles {}
    public interface FileServerAdmin : ISFileRepositoryServerAdmin {}
}
