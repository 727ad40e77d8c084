/*
 * Editor-hidden notification contract: an INotifier exposes a Notify delegate whose signature
 * takes a NotifyType, the notifier and a string key. Change is the only NotifyType.
 */
using System.ComponentModel;

namespace AlraLios.Enterprise.WebControls
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void Notify(NotifyType notifyType, INotifier notifier, string notifyKey);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum NotifyType : byte { Change }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface INotifier : IIdentifiable
    {
        Notify Notify { get; }
    }
}
