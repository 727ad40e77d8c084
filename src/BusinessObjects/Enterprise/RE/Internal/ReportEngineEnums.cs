/*
 * Declares three enums with explicit integer values: ReportMode, PropertiesType and SignType.
 */
using System;
using System.Security.Principal;

namespace BusinessObjects.Enterprise.RE.Internal
{
    /// <summary>
    /// Viewing is 0, so a default ReportMode is Viewing.
    /// </summary>
    public enum ReportMode
    {
        Viewing = 0,
        Analysis = 1,
    }

    /// <summary>
    /// Values run contiguously from 0 to 13, so any int in that range casts to a named member.
    /// </summary>
    public enum PropertiesType
    {
        Name = 0,
        TITLE = 1,
        Description = 2,
        AUTHOR = 3,
        KEYWORDS = 4,
        Version = 5,
        PREVIOUS_VERSION = 6,
        REFRESH_ON_OPEN = 7,
        CUSTOM1 = 8,
        CUSTOM2 = 9,
        DOCUMENT_LOCALE = 10,
        LAST_REFRESH_DATE = 11,
        LAST_REFRESH_TIME = 12,
        LAST_REFRESH_DURATION = 13,
    }

    /// <summary>
    /// Ascending is 0, so a default SignType is Ascending.
    /// </summary>
    public enum SignType
    {
        Ascending = 0,
        Descending = 1,
    }
}
