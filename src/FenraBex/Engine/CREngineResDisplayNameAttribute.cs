/*
 * Provides a DisplayNameAttribute that treats its constructor argument as a CREngineRes key and
 * resolves it to the localized name lazily, on the first read of DisplayName.
 */
using System;
using System.ComponentModel;

namespace AlraLios.FenraBex.Engine
{
    [AttributeUsage(AttributeTargets.All)]
    internal class CREngineResDisplayNameAttribute : DisplayNameAttribute
    {
        private bool m_bDisplayNameSet = false;

        internal CREngineResDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }

        public override string DisplayName
        {
            get
            {
                // The lookup runs once and caches its result in DisplayNameValue; the flag is set
                // only after GetString returns, so a throwing lookup is retried on the next read.
                if (!m_bDisplayNameSet)
                {
                    DisplayNameValue = CREngineRes.GetString(base.DisplayName);
                    m_bDisplayNameSet = true;
                }
                return base.DisplayName;
            }
        }
    }
}
