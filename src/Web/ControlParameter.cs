using System;

namespace AlraLios.Web
{
	/// <summary>
	/// Takes its value from a public property of the page control named by ControlID. When either
	/// is empty or cannot be resolved, the inherited DefaultValue is used. Neither is ever null.
	/// </summary>
	public class ControlParameter : AlraLios.Web.Parameter
	{
		private string m_ControlID = string.Empty;
		private string m_PropertyName = string.Empty;

		public ControlParameter() : base()
		{
		}

		/// <summary>
		/// Gets or sets the ControlID of the control on whose property this report parameter depends
		/// </summary>
		public virtual string ControlID
		{
			get
			{
				return m_ControlID;
			}
			set
			{
				m_ControlID = value == null ? string.Empty : value;
				OnParameterChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets or sets the name of the property on the control which provides the value of this report Parameter
		/// </summary>
		public virtual string PropertyName
		{
			get
			{
				return m_PropertyName;
			}
			set
			{
				m_PropertyName = value == null ? string.Empty : value;
				OnParameterChanged(EventArgs.Empty);
			}
		}


	}
}
