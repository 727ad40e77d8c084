/*
 * Declares small internal interfaces that split a web control's surface into ID, client IDs,
 * visibility, enabled state and styling, command name and argument, and text. IButton combines
 * them with a ButtonType and a Click event. A ChangeApplier delegate takes a single InfoObject.
 */
using System;

namespace AlraLios.Enterprise.WebControls
{
    internal delegate void ChangeApplier(InfoObject item);


    internal interface IControl : IIdentifiable
    {
        string UniqueID { get; }
        string ClientID { get; }
        bool Visible { get; set; }
    }

    internal interface IWebControl : IControl, IIdentifiable
    {
        bool Enabled { get; set; }
        string ToolTip { get; set; }
        System.Drawing.Color ForeColor { get; set; }
        System.Web.UI.CssStyleCollection Style { get; }
        System.Web.UI.WebControls.Unit Width { get; set; }

    }


    internal interface ICommandable
    {
        string CommandName { get; set; }
        string CommandArgument { get; set; }
    }

    internal interface IText
    {
        string Text { get; set; }
    }

    internal interface IButton : IWebControl, IControl, IIdentifiable, ICommandable, IText
    {
        ButtonType ButtonType { get; }
        event EventHandler Click;
    }
}
