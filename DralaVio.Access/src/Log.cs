using System;
using System.IO;

using Xamarin.Forms;
using DralaVio.Access.Dependencies;

namespace DralaVio.Access
{
    /// <summary>
    /// Static class to log application diagnostic information.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Folder name relative to document's folder
        /// </summary>
        private const string LOG_FOLDER = "LOG";

        private const string LVL_DBG = "DEBUG";
        private const string LVL_ERR = "ERROR";
        private const string LVL_INF = "INFO";

        /// <summary>
        /// The cached flag gates every write and LogFileName, so it must be refreshed from the
        /// logger after each enable or disable call rather than assumed.
        /// </summary>
        private static bool mIsEnabled;
        private static ILogger mLogger;

        /// <summary>
        /// Static constructor to setup logging
        /// </summary>
        static Log()
        {
            // intialize with default state assuming it was enabled and stored
            mLogger = DependencyService.Get<ILogger>();
            if (mLogger != null)
            {
                mIsEnabled = mLogger.IsEnabled();
            }
            else
            {
                mIsEnabled = false;
            }
        }

        /// <summary>
        /// Indicate if logging is enabled
        /// </summary>
        /// <returns>True if enabled, otherwise, false</returns>
        public static bool IsEnabled()
        {
            return mIsEnabled;
        }

        /// <summary>
        /// Log file name being used
        /// </summary>
        /// <returns>String of fully qualified file name</returns>
        public static string LogFileName()
        {
            string path = string.Empty;

            // Only touches mLogger while enabled; the flag can only be true once a logger was
            // resolved, so this avoids a null logger. Returns an empty string when logging is off.
            if (mIsEnabled)
            {
                path = mLogger.LogFile();
            }

            return path;
        }

        /// <summary>
        /// Enable Logging of information to device log for diagnostics.
        /// </summary>
        /// <returns>True if logging was enable, otherwise, false.</returns>
        public static bool Enable()
        {
            if (!mIsEnabled)
            {
                try
                {
                    // The logger is resolved again here because the static constructor may have
                    // found none; if it is still null the call throws a NullReferenceException,
                    // which the catch below does not handle.
                    mLogger = DependencyService.Get<ILogger>();
                    mLogger.EnableLogging();
                    // Reads the state back from the logger instead of setting true, so a platform
                    // that refused to enable reports false to the caller.
                    mIsEnabled = mLogger.IsEnabled();
                }
                catch (IOException)
                {
                }
            }

            return mIsEnabled;
        }

        /// <summary>
        /// Disable logging of information to device log
        /// </summary>
        /// <returns>True if logging was disabled, otherwise false</returns>
        public static bool Disable()
        {
            if (mIsEnabled)
            {
                try
                {
                    mLogger = DependencyService.Get<ILogger>();
                    mLogger.DisableLogging();
                    mIsEnabled = mLogger.IsEnabled();
                }
                catch (IOException)
                {
                }
            }

            // Returns the inverse of the flag, so calling Disable when already disabled also
            // reports success.
            return !mIsEnabled;
        }

        /// <summary>
        /// Write debug message to log file.
        /// </summary>
        /// <param name="message"></param>
        public static void Debug(string message)
        {
            WriteLog(LVL_DBG, message);
        }

        /// <summary>
        /// Write informational message to log file
        /// </summary>
        /// <param name="message"></param>
        public static void Info(string message)
        {
            WriteLog(LVL_INF, message);
        }

        /// <summary>
        /// Write error message to log file
        /// </summary>
        /// <param name="message"></param>
        public static void Error(string message)
        {
            WriteLog(LVL_ERR, message, null);
        }

        /// <summary>
        /// Write error message to log file
        /// </summary>
        /// <param name="message"></param>
        public static void Error(string message, Exception ex)
        {
            WriteLog(LVL_ERR, message, ex);
        }
        #region Helpers

        /// <summary>
        /// Use the platform's logger, if enabled
        /// </summary>
        /// <param name="level"></param>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        private static void WriteLog(string level, string message, Exception ex = null)
        {
            // Messages sent while logging is disabled are dropped, not buffered.
            if (mIsEnabled)
            {
                mLogger.WriteLog(level, message, ex);
            }
        }
        #endregion
        


    }
}
