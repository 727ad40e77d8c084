/*
 * Identifies one selected report object by its section and object indexes, an optional nested
 * index, and the section and object instances it came from. Most getters read through to those two
 * instances, and ObjectPosition derives a page rectangle from their offsets. The two constructors
 * differ in how position is supplied: an explicit rectangle for nested objects, or computation
 * from offsets otherwise. Clone gives an independent holder whose only settable field is
 * UseViewContext.
 */
using AlraLios.FenraBex.ViewerObjectModel;
using System;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
  public sealed class SelectedItem : System.ICloneable
  {
    /// <summary>
    /// The explicit position is used only when nestedObjectInstanceIndex is not -1; passing -1 here
    /// discards it in favour of the computed one.
    /// </summary>
    public SelectedItem(int sectionInstanceIndex, int objectInstanceIndex, int nestedObjectInstanceIndex, bool useViewContext, ReportObjectInstance objectInstance, SectionInstance sectionInstance, TwipRect nestedObjectPosition)
    {
      this.sectionInstanceIndex = sectionInstanceIndex;
      this.objectInstanceIndex = objectInstanceIndex;
      this.nestedObjectInstanceIndex = nestedObjectInstanceIndex;
      this.useViewContext = useViewContext;
      this.objectInstance = objectInstance; 
      this.sectionInstance = sectionInstance;
      this.nestedObjectPosition = nestedObjectPosition;
    }

    public SelectedItem(int sectionInstanceIndex, int objectInstanceIndex, bool useViewContext, ReportObjectInstance objectInstance, SectionInstance sectionInstance)
    {
      this.sectionInstanceIndex = sectionInstanceIndex;
      this.objectInstanceIndex = objectInstanceIndex;
      this.nestedObjectInstanceIndex = -1; // nested index defaults to -1 if not established in constructor.
      this.useViewContext = useViewContext;
      this.objectInstance = objectInstance; 
      this.sectionInstance = sectionInstance;
      this.nestedObjectPosition = TwipRect.Empty; // the position within the page is calculated from the section and object offsets
    }

    public int SectionInstanceIndex
    {
      get
      {
        return sectionInstanceIndex;
      }
    }

    public int ObjectInstanceIndex
    {
      get
      {
        return objectInstanceIndex;
      }
    }

    public int NestedObjectInstanceIndex
    {
      get
      {
        return nestedObjectInstanceIndex;
      }
    }

    public bool UseViewContext
    {
      get
      {
        return useViewContext;
      }
      set
      {
        useViewContext = value;
      }
    }

    /// <summary>
    /// Neither constructor checks for null, so this and the other pass-through getters throw if the
    /// matching instance was null.
    /// </summary>
    public string ObjectName
    {
      get
      {
        return objectInstance.ObjectName;
      }
    }

    public TwipRect ObjectPosition
    {
      get
      {
        // For the computed case, section offset (100, 200) plus object offset (30, 40) gives a
        // top-left of (130, 240), with the object's own size.
        return nestedObjectInstanceIndex == -1 ?
                   new TwipRect(new TwipPoint(sectionInstance.OffsetInPage.X + objectInstance.Offset.X, sectionInstance.OffsetInPage.Y + objectInstance.Offset.Y), objectInstance.Size) :
                   nestedObjectPosition;
      }
    }

    public string SectionName
    {
      get
      {
        return sectionInstance.SectionName;
      }
    }

    public string SectionGroupNamePath
    {
      get
      {
        return sectionInstance.GroupNamePath;
      }
    }

    public int[] SectionGroupPath
    {
      // Returns null when either TotallerNodeID or its GroupPath is null; otherwise a copy, so
      // callers can't change the section's array.
      get
      {
        // duplicate array before returning it
        return (sectionInstance.TotallerNodeID == null ? null : sectionInstance.TotallerNodeID.GroupPath == null ? null :
                (int[])sectionInstance.TotallerNodeID.GroupPath.Clone());
      }
    }

    public string DataContext
    {
      get
      {
        return objectInstance.DataContext;
      }
    }
 
    public AreaSectionKind SectionInstanceKind
    {
      get
      {
        return sectionInstance.Kind;
      }
    }

    public ReportObjectInstanceKind ObjectInstanceKind
    {
      get
      {
        return objectInstance.Kind;
      }
    }

    public ReportObjectInstance ObjectInstance
    {
      get
      {
        return objectInstance;
      }
    }

    #region Private data members

    int sectionInstanceIndex;
    int objectInstanceIndex;
    int nestedObjectInstanceIndex;
    bool useViewContext;
    ReportObjectInstance objectInstance;
    SectionInstance sectionInstance;
    TwipRect nestedObjectPosition;
    #endregion

    /// <summary>
    /// MemberwiseClone makes a shallow copy, so the referenced section and object instances are
    /// shared rather than duplicated.
    /// </summary>
    public SelectedItem Clone()
    {
      return (SelectedItem)MemberwiseClone();
    }

    #region System.ICloneable Members
    /// <summary>
    /// Routes ICloneable callers to the typed Clone so both paths produce the same copy.
    /// </summary>
    object System.ICloneable.Clone()
    {
      return Clone();
    }
    #endregion
  }
}
