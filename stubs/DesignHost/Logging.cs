// Stands in for the maker's logging library (BusinessObjects.Foundation.Logging), which the native
// package's logging wrapper writes through: loggers by name that write to System.Diagnostics.Trace.
using System;
using System.Diagnostics;

namespace BusinessObjects.Foundation.Logging
{
    public interface ILogger
    {
        bool IsDebugEnabled();
        bool IsInfoEnabled();
        bool IsWarnEnabled();
        bool IsErrorEnabled();
        bool IsFatalEnabled();
        void Debug(string msg);
        void Info(string msg);
        void Warn(string msg);
        void Error(string msg);
        void Fatal(string msg);
    }

    public static class LoggerManager
    {
        /// <summary>The switch that sets the level of every logger (default: warnings and worse).</summary>
        public static readonly TraceSwitch Level = new TraceSwitch("AlraLios", "AlraLios logging", "Warning");

        /// <summary>The native package names a provider and its configuration; Trace is the only one here.</summary>
        public static void SetProvider(string providerName, string configuration)
        {
        }

        public static ILogger GetLogger(string name) { return new TraceLogger(name); }

        public static ILogger GetLogger(Type type) { return new TraceLogger(type.FullName); }

        private class TraceLogger : ILogger
        {
            private readonly string m_name;

            public TraceLogger(string name) { m_name = name; }

            public bool IsDebugEnabled() { return Level.TraceVerbose; }
            public bool IsInfoEnabled() { return Level.TraceInfo; }
            public bool IsWarnEnabled() { return Level.TraceWarning; }
            public bool IsErrorEnabled() { return Level.TraceError; }
            public bool IsFatalEnabled() { return Level.TraceError; }
            public void Debug(string msg) { Write(IsDebugEnabled(), "DEBUG", msg); }
            public void Info(string msg) { Write(IsInfoEnabled(), "INFO", msg); }
            public void Warn(string msg) { Write(IsWarnEnabled(), "WARN", msg); }
            public void Error(string msg) { Write(IsErrorEnabled(), "ERROR", msg); }
            public void Fatal(string msg) { Write(IsFatalEnabled(), "FATAL", msg); }

            private void Write(bool enabled, string level, string msg)
            {
                if (enabled)
                    Trace.WriteLine(level + " " + m_name + ": " + msg);
            }
        }
    }
}
