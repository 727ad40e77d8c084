/*
 * Lists the three ways a button control can be rendered.
 */
namespace AlraLios.Enterprise.WebControls
{
    public enum ButtonType
    {
        Button,
        LinkButton,
        ImageButton
    }
}
