using System.Web.UI.WebControls;

namespace AlraLios.Web.Components
{
    /// <summary>Visual style of the viewer's toolbar (colours, font, border, CSS class).</summary>
    public class ToolbarStyle : AlraLios.Shared.SimpleStyle
    {
    }

    /// <summary>Visual style of the viewer's group tree (colours, font, border, CSS class).</summary>
    public class GroupTreeStyle : AlraLios.Shared.SimpleStyle
    {
    }
}

namespace AlraLios.Shared
{
    /// <summary>The visual style of a viewer part that the client script applies (colours, font, border, CSS class).</summary>
    public class SimpleStyle : System.Web.UI.WebControls.Style
    {
    }
}
