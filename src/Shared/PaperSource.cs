using System;

namespace AlraLios.Shared
{
    /// <summary>
    /// The printer bin a report prints from. The values are the printer bin numbers that
    /// ReportAppServer's PrintingConverter maps to PaperSourceKind and CrPaperSourceEnum; 12 and 13
    /// are no bin.
    /// </summary>
    [System.CLSCompliant(true)]
    public enum PaperSource
    {
        Upper = 1,
        Lower = 2,
        Middle = 3,
        Manual = 4,
        Envelope = 5,
        EnvManual = 6,
        Auto = 7,
        Tractor = 8,
        SmallFormat = 9,
        LargeFormat = 10,
        LargeCapacity = 11,
        Cassette = 14,
        FormSource = 15,
    }
}
