/*
 * A typed list of Parameter objects that raises ParameterCollectionChanged after each insert,
 * removal, clear, indexed replacement or Add, and whenever a parameter added through Add raises
 * its own ParameterChanged.
 */
using System;
using System.Collections;

namespace AlraLios.Web
{
    public class ParameterCollection : CollectionBase
    {
        public ParameterCollection()
        {
        }

        #region public properties
        public virtual AlraLios.Web.Parameter this[int index]
        {
            get
            {
                return (AlraLios.Web.Parameter)this.InnerList[index];
            }
            set
            {
                // Writing InnerList bypasses the CollectionBase set hooks, so the event is raised
                // here once; the new item is not subscribed to.
                this.InnerList[index] = value;
                this.OnParameterCollectionChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region override methods
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            this.OnParameterCollectionChanged(EventArgs.Empty);
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            this.OnParameterCollectionChanged(EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            this.OnParameterCollectionChanged(EventArgs.Empty);
        }
        #endregion

        #region public methods
        public virtual int Add(AlraLios.Web.Parameter parameter)
        {
            // InnerList.Add skips OnInsertComplete, so the change is raised once here. The
            // parameter's own change event is then forwarded; a null parameter is stored without a
            // subscription.
            int ret = this.InnerList.Add(parameter);
            this.OnParameterCollectionChanged(EventArgs.Empty);

            if (parameter != null)
            {
                parameter.ParameterChanged += new EventHandler(OnParameterChanged);
            }

            return ret;
        }
        #endregion

        #region handler/event

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof (ParameterCollection));

        public virtual event EventHandler ParameterCollectionChanged;

        protected virtual void OnParameterCollectionChanged(EventArgs e)
        {
            if (ParameterCollectionChanged != null)
            {
                // A handler exception is logged and not rethrown, so a failing subscriber cannot
                // abort the list change that triggered it.
                try
                {
                    ParameterCollectionChanged(this, e);
                }
                catch (Exception exc)
                {
                    log.Error("Unable to handle Parameter Collection Changed event", exc);
                }
            }
        }

        protected virtual void OnParameterChanged(object s, EventArgs e)
        {
            OnParameterCollectionChanged(EventArgs.Empty);
        }
        #endregion

    }
}
