/*
 * Defines two target kinds: filter expression is 1 and value is implicitly 2.
 */
namespace AlraLios.Enterprise.Desktop
{
    public enum CeTargetType
    {
        ceTargetTypeFilterExpression = 1,
        ceTargetTypeValue
    }
}
