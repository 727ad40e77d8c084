/*
 * Public contract for a disposable component that supplies items. It raises ContentChanged,
 * reports its ID and state persistence mode, holds an Identity and field lists, exposes a path of
 * InfoObjects, and offers Commit, Schedule and ClearPersistedState. PathToFolder is obsolete and
 * hidden from editors.
 */
using System;
using System.Collections;
using System.ComponentModel;

using AlraLios.Enterprise;


namespace AlraLios.Enterprise.WebControls
{

    public interface IItemSource : IComponent, IDisposable
    {
        event EventHandler ContentChanged;


        string ID { get; }
        StatePersistence StatePersistence { get; }

        Identity Identity { get; set; }
        IList Fields { get; set; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        IList PathFields { get; set; }

        string PathRedirectTriggerItemID { get; set; }
        string PathRedirectContainerItemID { get; set; }

        InfoObject[] Path { get; }
        [Obsolete("This property has been deprecated; use the \"Path\" property instead.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        InfoObject[] PathToFolder { get; }


        void Commit();


        void Schedule();

        void ClearPersistedState();
    }
}
