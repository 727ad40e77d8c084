/*
 * Event data that carries one arbitrary value, fixed at construction and exposed read-only through
 * Value.
 */
using System;

namespace AlraLios.Windows.Forms
{
    internal class ValueCounterEventArgs : EventArgs
    {
        private object value;

        public ValueCounterEventArgs(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get
            {
                return value;
            }
        }

    }
}
