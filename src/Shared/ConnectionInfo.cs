/*
 * Holds a table's connection settings as public fields that XmlSerializer writes out, the scalars
 * as attributes and the extra connection attributes as a nullable element, with a copy constructor
 * that duplicates them.
 */
using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// Where a table's data comes from and how to log on to it.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ConnectionInfo
    {
        /// <summary>
        /// The strings start empty rather than null, so a new instance can be read without null
        /// checks.
        /// </summary>
        [XmlAttribute] public string ServerName = string.Empty;
        [XmlAttribute] public string DatabaseName = string.Empty;
        [XmlAttribute] public string UserID = string.Empty;
        [XmlAttribute] public string Password = string.Empty;
        [XmlAttribute] public bool IntegratedSecurity;
        [XmlAttribute] public bool AllowCustomConnection;
        /// <summary>
        /// Starts as Unknown until a type is set.
        /// </summary>
        [XmlAttribute] public ConnectionInfoType Type = ConnectionInfoType.Unknown;
        [XmlElement(IsNullable = true)] public DbConnectionAttributes Attributes = new DbConnectionAttributes();

        public ConnectionInfo()
        {
        }

        /// <summary>
        /// Copies every field from info, which must not be null. Attributes gets its own copy when
        /// info has one; when info's is null, the copy keeps the empty DbConnectionAttributes it
        /// was created with, not null.
        /// </summary>
        public ConnectionInfo(ConnectionInfo info)
        {
            ServerName = info.ServerName;
            DatabaseName = info.DatabaseName;
            UserID = info.UserID;
            Password = info.Password;
            IntegratedSecurity = info.IntegratedSecurity;
            AllowCustomConnection = info.AllowCustomConnection;
            Type = info.Type;
            if (info.Attributes != null)
                Attributes = new DbConnectionAttributes(info.Attributes);
        }
    }
}
