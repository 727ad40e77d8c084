/*
 * Adds the control ID and property name that FenraBexource uses to find a control in the naming
 * containers and read one of its properties by reflection. Both setters turn null into an empty
 * string and then raise the inherited ParameterChanged notification.
 */
using System;

namespace AlraLios.Web
{
    public class ControlParameter : Parameter
    {
        #region private fields
        private string m_ControlID = string.Empty;
        private string m_PropertyName = string.Empty;
        #endregion

        public ControlParameter()
            : base()
        {
        }

        #region public properties
        public virtual string ControlID
        {
            get
            {
                return this.m_ControlID;
            }
            set
            {
                this.m_ControlID = value == null ? string.Empty : value;
                this.OnParameterChanged(EventArgs.Empty);
            }
        }

        public virtual string PropertyName
        {
            get
            {
                return this.m_PropertyName;
            }
            set
            {
                this.m_PropertyName = value == null ? string.Empty : value;
                this.OnParameterChanged(EventArgs.Empty);
            }
        }
        #endregion
    }
}
