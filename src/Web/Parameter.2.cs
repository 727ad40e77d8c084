/*
 * Describes one report parameter binding: the parameter and subreport names it targets, a default
 * value string, and whether empty strings become null. It also holds the current values and
 * no-value flag filled during binding. Each public setter stores its value and then raises
 * ParameterChanged, which ParameterCollection forwards as a collection change; the string setters
 * turn null into an empty string first.
 */
using System;
using System.Collections;

namespace AlraLios.Web
{
    public class Parameter : ICloneable
    {
        #region private fields
        private bool m_ConvertEmptyStringToNull = false;
        private string m_DefaultValue = string.Empty;
        private string m_Name = string.Empty;
        private string m_ReportName = string.Empty;
        private ArrayList m_CurrentValues;
        private bool m_HasNoValue;
        #endregion

        public Parameter()
        {
        }

        #region public properties
        public virtual bool ConvertEmptyStringToNull
        {
            get
            {
                return this.m_ConvertEmptyStringToNull;
            }
            set
            {
                this.m_ConvertEmptyStringToNull = value;
                this.OnParameterChanged(EventArgs.Empty);
            }
        }

        public virtual string DefaultValue
        {
            get
            {
                return this.m_DefaultValue;
            }
            set
            {
                this.m_DefaultValue = value == null ? string.Empty : value;
                this.OnParameterChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Created empty on first read, so the getter never returns null. The internal setter, used
        /// by view-state restore, replaces the list without raising ParameterChanged.
        /// </summary>
        internal ArrayList CurrentValues
        {
            get
            {
                if (this.m_CurrentValues == null)
                    this.m_CurrentValues = new ArrayList();
                
                return this.m_CurrentValues;

            }
            set
            {
                this.m_CurrentValues = value;
            }
        }

        /// <summary>
        /// Marks an optional prompt bound with no value; it is set during binding and view-state
        /// restore and raises no change event.
        /// </summary>
        internal bool HasNoValue
        {
            get
            {
                return this.m_HasNoValue;
            }
            set
            {
                this.m_HasNoValue = value;
            }
        }

        public virtual string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                this.m_Name = value == null ? string.Empty : value;
                this.OnParameterChanged(EventArgs.Empty);
            }
        }

        public virtual string ReportName
        {
            get
            {
                return this.m_ReportName;
            }
            set
            {
                this.m_ReportName = value == null ? string.Empty : value;
                this.OnParameterChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region public methods
        public virtual object Clone()
        {
            // Parameter doesn't have any object properties which need deep cloning
            Parameter newObj = (Parameter)this.MemberwiseClone();
            // Since ParameterChanged event is designed for ParameterCollection monitoring,
            // it is better to clear all its ivokation list here
            newObj.ParameterChanged = null;
            return newObj;
        }
        #endregion

        #region parameter changed event
        /// <summary>
        /// ParameterCollection.Add subscribes to this event.
        /// </summary>
        public virtual event EventHandler ParameterChanged;

        protected virtual void OnParameterChanged(EventArgs e)
        {
            if (this.ParameterChanged != null)
                this.ParameterChanged(this, e);
        }        
        #endregion
    }
}
