/*
 * Supplies a DescriptionAttribute whose constructor argument is treated as a resource key and
 * swapped for the CREngineRes string the first time Description is read.
 */
using System;
using System.ComponentModel;
namespace AlraLios.FenraBex.Engine
{
    [AttributeUsage(AttributeTargets.All)]
    internal class CREngineResDescriptionAttribute : DescriptionAttribute
    {
        private bool replaced = false;
        public CREngineResDescriptionAttribute(string description)
            : base(description)
        { }
        public override string Description
        {
            get
            {
                // The flag makes the lookup happen once; without it each read would look up the
                // already-translated text as if it were a key.
                if (!replaced)
                {
                    replaced = true;
                    DescriptionValue = CREngineRes.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
