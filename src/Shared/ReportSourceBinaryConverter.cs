/*
 * Declares a type converter that reports no conversion support in either direction, overriding the
 * base defaults for both directions.
 */
using System;
using System.ComponentModel;

namespace AlraLios.Shared
{
    [CLSCompliant(true)]
    public class ReportSourceBinaryConverter : TypeConverter
    {
        // constructor
        public ReportSourceBinaryConverter() :
            base()
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context,
                        Type sourceType)
        {
            // Returning false also rejects InstanceDescriptor, which the base class would accept.
            return false;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context,
                                          Type destinationType)
        {
            // Returning false also rejects string, which the base class would accept.
            return false;
        }
    }
}
