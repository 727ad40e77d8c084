/*
 * Lists the two print modes, ActiveX and Pdf.
 */
namespace AlraLios.Web {
    public enum PrintMode {
        ActiveX = 1,
        Pdf = 2
    }
}
