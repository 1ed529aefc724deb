/*
 * Static logging front end over a platform ILogger resolved through the Xamarin.Forms
 * DependencyService. The enabled flag is read once in the static constructor and then refreshed
 * only by Enable and Disable. Every write and log file query checks it first, so while it is false
 * all calls are silent no-ops returning empty results.
 */
using System;
using DralaVio.Core.Dependency;
using Xamarin.Forms;
using IO = System.IO;
using System.Collections.Generic;

namespace DralaVio.Core
{
    public static class Log
    {
        const string LOG_FOLDER = "LOG";
        const string LVL_DBG = "DEBUG";
        const string LVL_INF = "INFO";
        const string LVL_ERR = "ERROR";

        /// <summary>
        /// Cached state; only the static constructor, Enable and Disable change it.
        /// </summary>
        static bool mIsEnabled = false;
        static ILogger mLogger = null;

        static Log()
        {
            mLogger = DependencyService.Get<ILogger>();

            if (mLogger != null) {
                mIsEnabled = mLogger.IsEnabled();
            } else {
                mIsEnabled = false;
            }
        }

        /// <summary>
        /// Determines whether the logger is enabled.
        /// </summary>
        /// <returns><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</returns>
        public static bool IsEnabled()
        {
            return mIsEnabled;
        }

        public static string LogFileName()
        {
            string result = string.Empty;

            if (mIsEnabled)
            {
                result = mLogger.LogFile ();
            }

            return result;
        }

        public static List<string> LogFileNames()
        {
            List<string> result = new List<string>();

            if (mIsEnabled)
            {
                // Returns the logger's own list; when disabled, a new empty list is returned.
                result = mLogger.LogFiles ();
            }

            return result;
        }

        public static bool Enable()
        {
            // Does nothing when already enabled; the logger is resolved again here because none
            // may have been found at startup.
            if (!mIsEnabled)
            {
                try
                {
                    mLogger = DependencyService.Get<ILogger>();
                    if (mLogger != null)
                    {
                        mLogger.EnableLogging();

                        // Success is read back from the logger, so Enable can still return false,
                        // for example when an IOException is thrown and ignored before this line.
                        mIsEnabled = mLogger.IsEnabled();
                    }
                }
                catch (IO.IOException)
                {
                    // no permission
                }
            }

            return mIsEnabled;
        }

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
                catch (IO.IOException)
                {
                    // no permission
                }
            }

            // Returns true when logging ends up disabled, including when it was already off.
            return !mIsEnabled;
        }

        public static void Debug(string message)
        {
            WriteLog(LVL_DBG, message);
        }

        public static void Info(string message)
        {
            WriteLog(LVL_INF, message);
        }

        public static void Error(string message)
        {
            WriteLog(LVL_ERR, message);
        }

        public static void Error(string message, Exception ex)
        {
            WriteLog(LVL_ERR, message, ex);
        }

        private static void WriteLog(string level, string message, Exception ex = null)
        {
            // Messages, including errors, are dropped entirely when logging is disabled.
            if (mIsEnabled)
            {
                mLogger.WriteLog(level, message, ex);
            }
        }
    }
}
