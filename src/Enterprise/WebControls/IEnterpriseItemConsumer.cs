/*
 * Three internal interfaces: two expose a settable ItemSource, typed EnterpriseItem and
 * IItemSource, and one exposes a drop-down's selected and full option lists.
 */
namespace AlraLios.Enterprise.WebControls
{
    internal interface IEnterpriseItemConsumer
    {

        EnterpriseItem ItemSource { get; set; }
    }

    internal interface IHasEditableDropDownList
    {
        System.Collections.IList SelectedDropDownListOptions { get; }

        System.Collections.IList AllDropDownListOptions { get; }
    }

    internal interface IItemSourceConsumer
    {
        IItemSource ItemSource { get; set; }
    }
}
