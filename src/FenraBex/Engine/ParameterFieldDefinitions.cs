/*
 * Exposes the base class's raw RasFields as parameter field definitions, wrapping each element on
 * demand through EngineObjectFactory. Elements can be reached by position, by name alone, or by
 * name together with a subreport name.
 */
namespace AlraLios.FenraBex.Engine
{
    using System;



    using System.Runtime.CompilerServices;

    using System.Security.Permissions;

    using System.Windows.Forms;

    using System.Web;

    using AlraLios.ReportAppServer.DataDefModel;

    using AlraLios.ReportAppServer.ReportDefModel;

    using AlraLios.ReportAppServer.ObjectFactory;

    using AlraLios.Shared;

    using System.Collections;
/// <summary>
/// Definition of Parameter Field.
/// </summary>
[CLSCompliant(true), AspNetHostingPermission(SecurityAction.Demand), AspNetHostingPermission(SecurityAction.InheritanceDemand)]
public class ParameterFieldDefinitions : FieldDefinitions, ICollection, IEnumerable, IEnumerator
{
        #region Protected Overloaded Functions

        /// <summary>
        /// Only ISCRParameterField elements are accepted; anything else throws ArgumentException,
        /// so each indexer below fails on a non-parameter element.
        /// </summary>
        protected override object GetElementEngineObject(
            object rasObject)
            {
            if (rasObject is ISCRParameterField)
                {
                return (ParameterFieldDefinition)EngineObjectFactory.GetEngineObject(typeof(ParameterFieldDefinition), rasObject as ISCRParameterField);
                }
            throw new System.ArgumentException ();

            }

        #endregion 

        /// <summary>
        /// Scans linearly, comparing both names case-insensitively, and returns the first match.
        /// For example, "Region" with subreport "Sales" matches "region" in "SALES". Returns null
        /// when nothing matches.
        /// </summary>
        public virtual ParameterFieldDefinition this[
            string fieldName,
            string subreportName]
            {
            get
                {
                ISCRFields fields = this.RasFields;
                for (int i = 0; i < fields.Count; i++)
                    {
                    // The direct cast throws InvalidCastException if an element is not a parameter
                    // field.
                    ISCRParameterField field = (ISCRParameterField) fields[i];
                    if ((string.Compare(field.ReportName, subreportName, true) == 0) && (string.Compare(field.Name, fieldName, true) == 0))
                        {
                        return (ParameterFieldDefinition) this.GetElementEngineObject(field);
                        }
                    }
                return null;
                }
            }
        public virtual ParameterFieldDefinition this[
            string fieldName]
            {
            get
                {
                // Resolves the display name to a position with Find, then delegates to the integer
                // indexer.
                return this[this.RasFields.Find(fieldName, CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CeLocale.ceLocaleUserDefault)];
                }
            }
        public virtual ParameterFieldDefinition this[
            int index]
            {
            get
                {
                return (ParameterFieldDefinition)this.GetElementEngineObject(this.RasFields[index]);
                }
            }


        /// <summary>
        /// Internal, so only this assembly can create the collection.
        /// </summary>
        internal ParameterFieldDefinitions()
            {
            }
        }

}
