using System;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommonControls
{
    /// <summary>The COM ISequentialStream interface that IStream extends.</summary>
    [ComImport, Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISequentialStream
    {
    }

    /// <summary>The enumerator of strings that the registry key and recent-files controls hand out.</summary>
    public interface IEnumBSTR
    {
    }

    /// <summary>Listener that a value grid advises; the grid hands it its notifications.</summary>
    public interface ISAValueGridListener
    {
    }

    /// <summary>A node of the tree control's node collections.</summary>
    public interface ISATreeControlNode
    {
    }

    /// <summary>An item of the item editor's collection.</summary>
    public interface IEditItem
    {
    }

    /// <summary>Where on a value grid a context menu or double click happened.</summary>
    public enum CaValueGridControlContext
    {
    }

    /// <summary>The buttons of the value grid's toolbar.</summary>
    public enum CaValueGridToolbarButtonIDEnum
    {
    }
}
