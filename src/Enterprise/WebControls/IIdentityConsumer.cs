/*
 * Internal interface for objects that carry a settable Identity.
 */
namespace AlraLios.Enterprise.WebControls
{
    internal interface IIdentityConsumer
    {
        Identity Identity { get; set; }
    }
}
