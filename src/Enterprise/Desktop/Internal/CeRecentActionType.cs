/*
 * Defines one recent-action kind, view, set to 1, so 0 has no name.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    public enum CeRecentActionType
    {
        ceRecentActionView = 1
    }
}
