/*
 * Byte-backed public enum of page number button kinds; None is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
    public enum PageNumberButtonType : byte { None, LinkButton, Button }
}
