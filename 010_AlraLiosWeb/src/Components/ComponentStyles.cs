using System.Web.UI.WebControls;

namespace AlraLios.Web.Components
{
    /// <summary>Visual style of the viewer's toolbar (colours, font, border, CSS class).</summary>
    public class ToolbarStyle : Style
    {
    }

    /// <summary>Visual style of the viewer's group tree (colours, font, border, CSS class).</summary>
    public class GroupTreeStyle : Style
    {
    }
}
