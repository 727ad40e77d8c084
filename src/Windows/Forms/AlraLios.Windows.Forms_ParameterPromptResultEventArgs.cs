/*
 * Event data that pairs parameter fields with table log-on information. Only code in this assembly
 * can create it, through the internal constructor, and subscribers can read both values but not
 * replace them.
 */
using System;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	public class ParameterPromptResultEventArgs : EventArgs
	{
		private ParameterFields _parameterFields;
		private TableLogOnInfos _logOnInfo; 
		internal ParameterPromptResultEventArgs(ParameterFields parameterFields, TableLogOnInfos logOnInfo)
		{
            this._parameterFields = parameterFields;
			this._logOnInfo = logOnInfo; 
        }

		public ParameterFields ParameterFields
		{
			get { return this._parameterFields ; }

		}
		public TableLogOnInfos LogOnInfo
		{
			get{return this._logOnInfo;}
		}	   
	}

}
