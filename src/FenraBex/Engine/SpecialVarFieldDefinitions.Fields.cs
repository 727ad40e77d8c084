using System;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// The special fields of the report (page number, print date and the like) as definitions.
    /// </summary>
    public partial class SpecialVarFieldDefinitions
    {
        internal SpecialVarFieldDefinitions()
        {
        }

        private ISCRFields RasFields
        {
            get { return (ISCRFields)RasObject; }
        }

        public override int Count
        {
            get { return RasFields.Count; }
        }

        protected override object GetElementEngineObject(object rasObject)
        {
            if (rasObject is ISCRSpecialField)
                return EngineObjectFactory.GetEngineObject(typeof(SpecialVarFieldDefinition), rasObject);
            throw new ArgumentException();
        }
    }
}
