using System;
using System.ComponentModel;
using System.Collections;

namespace AlraLios.Web
{
    /// <summary>
    /// The Parameter class represents a single parameter of the report
    /// </summary>
    public class Parameter : ICloneable
    {
        /// <summary>
        /// DefaultValue, Name and ReportName turn null into an empty string, so they are never
        /// null.
        /// </summary>
        private bool m_ConvertEmptyStringToNull = false;
        private string m_DefaultValue = string.Empty;
        private string m_Name = string.Empty;
        private string m_ReportName = string.Empty;
        /// <summary>
        /// CurrentValues and HasNoValue are runtime state. FenraBexource fills them during
        /// binding and carries them across postbacks in view state, and setting them raises no
        /// ParameterChanged.
        /// </summary>
        private ArrayList m_CurrentValues;
        private bool m_HasNoValue;

        public Parameter()
        {
        }

        /// <summary>
        /// Specifies whether or not to convert empty strings to null values
        /// </summary>
        public virtual bool ConvertEmptyStringToNull
        {
            get
            {
                return m_ConvertEmptyStringToNull;
            }
            set
            {
                m_ConvertEmptyStringToNull = value;
                OnParameterChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the default value for the parameter if none is specified.
        /// </summary>
        public virtual string DefaultValue
        {
            get
            {
                return m_DefaultValue;
            }
            set
            {
                m_DefaultValue = value == null ? string.Empty : value;
                OnParameterChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the set of current values for this parameter
        /// </summary>
        internal ArrayList CurrentValues
        {
            get
            {
                // Created on first read, so readers never get null, even after null was assigned.
                if (m_CurrentValues == null) m_CurrentValues = new ArrayList();
                return m_CurrentValues;
            }
            set
            {
                m_CurrentValues = value;
            }
        }

        /// <summary>
        /// Gets or sets the whether the no value is selected for this parameter
        /// </summary>
        internal bool HasNoValue
        {
            get
            {
                return m_HasNoValue;
            }
            set
            {
                m_HasNoValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the parameter name.  This is the prompt name if the parameter is a prompt parameter, 
        /// and the internal parameter name if the parameter is a model parameter
        /// </summary>
        public virtual string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value == null ? string.Empty : value;
                OnParameterChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the parameter ReportName.  This is used to specify the report containing a model 
        /// parameter, and should be left blank for the main report and for prompt parameters.
        /// </summary>
        public virtual string ReportName
        {
            get
            {
                return m_ReportName;
            }
            set
            {
                m_ReportName = value == null ? string.Empty : value;
                OnParameterChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// A shallow copy: the clone shares the CurrentValues list with the original. Handlers are
        /// dropped so edits to the clone do not notify the original's listeners.
        /// </summary>
        public virtual object Clone()
        {
            Parameter clone = (Parameter)MemberwiseClone();
            clone.ParameterChanged = null; // unclone events
            return clone;
        }

        /// <summary>
        /// Fired when the state of the parameter is changed
        /// </summary>
        public virtual event EventHandler ParameterChanged;
        /// <summary>
        /// Raised by every public setter, even when the value is unchanged.
        /// </summary>
        protected virtual void OnParameterChanged(EventArgs e)
        {
            if (ParameterChanged != null) ParameterChanged(this, e);
        }
    }
}
