using System;

namespace AlraLios.ReportSource.EnterpriseTakeActionService
{
  /*
   * Represents an RRI action with its display name and target link.
   */
  public class RRIAction
  {
    /// <summary>
    /// Both values are stored as given and can be null; nothing is validated.
    /// </summary>
    private String displayName;
    private String targetLink;

    public RRIAction(String displayName, String targetLink)
    {
      this.displayName = displayName;
      this.targetLink = targetLink;
    }

    public String Name
    {
      get { return displayName; }
    }
    public String TargetLink
    {
      get { return targetLink; }
    }
  }
}
