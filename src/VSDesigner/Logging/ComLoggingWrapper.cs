/*
 * Forwards log messages and level checks from COM callers to one logger taken from LoggerManager,
 * held in a static field that all instances share. Constructing an instance sets the logging
 * provider, and Initialize then fetches the logger by name or by this type. Until Initialize runs,
 * every level check returns false and every message is dropped. A second Initialize on any
 * instance throws, so the first logger stays in place.
 */
using System;
using ILogger = BusinessObjects.Foundation.Logging.ILogger;
using LoggerManager = BusinessObjects.Foundation.Logging.LoggerManager;
using System.Runtime.InteropServices;

namespace AlraLios.VSDesigner.Logging
{
    [Guid("C0A8B741-5CA5-4587-A54C-08AFA27FF916"), ComVisible(true)]
    public class ComLoggingWrapper : CRVsPackageLib.IComLoggingWrapper
    {
        /// <summary>
        /// Static, so the first successful Initialize serves every instance; null means not yet
        /// initialized, and each member below tests it rather than throwing.
        /// </summary>
        private static ILogger logger = null;

        /// <summary>
        /// Each IsXxxEnabled property answers false before Initialize, so callers can test a level
        /// early without failing.
        /// </summary>
        public bool IsDebugEnabled
        {
            get
            {
                if (logger != null)
                {
                    return logger.IsDebugEnabled();
                }

                return false;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                if (logger != null)
                {
                    return logger.IsErrorEnabled();
                }

                return false;
            }
        }

        public bool IsFatalEnabled
        {
            get
            {
                if (logger != null)
                {
                    return logger.IsFatalEnabled();
                }

                return false;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                if (logger != null)
                {
                    return logger.IsWarnEnabled();
                }

                return false;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                if (logger != null)
                {
                    return logger.IsInfoEnabled();
                }

                return false;
            }
        }

        public bool IsInitialized
        {
            get { return (logger != null); }
        }

        public ComLoggingWrapper() 
        {
            // Runs on every construction, including ones made after the shared logger already
            // exists.
            LoggerManager.SetProvider((string)null, (string)null);
        }

        /// <summary>
        /// Succeeds only once across all instances, since IsInitialized reads the static field; a
        /// later call throws InvalidOperationException and keeps the earlier logger.
        /// </summary>
        public void Initialize(string loggerName)
        {
            if (!IsInitialized)
            {
                // Both null and "" fall back to the type-based logger, so Initialize(null) and
                // Initialize("") give the same result.
                if (loggerName != null && loggerName.Length > 0)
                {
                    logger = LoggerManager.GetLogger(loggerName);                    
                }
                else
                {
                    logger = LoggerManager.GetLogger(typeof(ComLoggingWrapper));
                }
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Messages logged before Initialize are discarded, not buffered.
        /// </summary>
        public void Debug(string msg)
        {
            if (logger != null)
            {
                logger.Debug(msg);
            }
        }

        public void Info(string msg)
        {
            if (logger != null)
            {
                logger.Info(msg);
            }
        }

        public void Warn(string msg)
        {
            if (logger != null)
            {
                logger.Warn(msg);
            }
        }

        public void Error(string msg)
        {
            if (logger != null)
            {
                logger.Error(msg);
            }
        }

        public void Fatal(string msg)
        {
            if (logger != null)
            {
                logger.Fatal(msg);
            }
        }
    }
}
