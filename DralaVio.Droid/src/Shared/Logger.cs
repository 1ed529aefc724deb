/*
 * Writes timestamped log lines to a dated file in a LOG folder, and logging is switched on or off
 * by whether that folder exists. IsEnabled must be called first: it checks the folder and caches
 * the day's file path and the list of recent files. WriteLog writes only while that cached flag is
 * true. EnableLogging and DisableLogging create or recursively delete the folder but do not update
 * the flag.
 */
using DralaVio.Core.Dependency;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DralaVio.Shared
{
    public class Logger : ILogger
    {
        const string LOG_FOLDER = "LOG";
        /// <summary>
        /// The path is fixed at the last IsEnabled call, so writes keep going to that day's file
        /// until IsEnabled runs again.
        /// </summary>
        string mLogFile;
        List<string> mLogs;
        bool mIsEnabled;

        public bool IsEnabled()
        {
            string path = GetLogFolder();

            mIsEnabled = Directory.Exists(path);
            if (mIsEnabled)
            {
                mLogFile = GetLogFile(path);
                mLogs = GetLogFiles(path);
            }
            return mIsEnabled;
        }

        public string LogFile()
        {
            return mLogFile ?? string.Empty;
        }

        public List<string> LogFiles()
        {
            return mLogs ?? new List<string>();
        }

        public void WriteLog(string level, string message, Exception ex = null)
        {
            try
            {
                if (mIsEnabled)
                {
                    string line = ToLogLine(level, message);
                    if (ex != null)
                    {
                        line = $"{line}{Environment.NewLine}{ex.ToString()}{Environment.NewLine}";
                    }
                    // AppendAllText creates the file on the first write, and any I/O error is
                    // dropped by the catch below.
                    File.AppendAllText(mLogFile, line);
                }
            }
            catch (Exception) { }
        }

        private string ToLogLine(string level, string message)
        {
            // The hh format uses the 12-hour clock, so 14:05:09 is written as 02:05:09.
            return $"{DateTime.Now:hh:mm:ss} - {level} - {message}{Environment.NewLine}";
        }

        private string GetLogFolder()
        {
            return Path.Combine(Core.AttachmentObj.GetLogsPath(), LOG_FOLDER);
        }

        private string GetLogFile(string path)
        {
            return Path.Combine(path, $"LSH_{DateTime.Today:yyyy_MM_dd}.log");
        }

        private List<string> GetLogFiles(string path)
        {
            int count = 3;

            var logfiles = new List<string>();
            var files = new DirectoryInfo(path).GetFiles().OrderBy(f => f.LastWriteTime).ToArray();

            // At most the newest three files are listed, newest first: for 2 files the indexes go
            // 1 then 0.
            if (files.Length > 0)
            {
                // For example, 5 files give last 2, so indexes 4, 3 and 2, the three newest files,
                // are listed.
                int last = Math.Max(0, files.Length - count);
                for (int i = files.Length - 1; i >= last; i--)
                {
                    logfiles.Add(files[i].ToString());
                }
            }
            return logfiles;
        }

        public void EnableLogging()
        {
            string path = GetLogFolder();

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public void DisableLogging()
        {
            string path = GetLogFolder();

            if (Directory.Exists(path))
            {
                // The recursive delete removes every log file along with the folder.
                Directory.Delete(path, true);
            }
        }
    }
}
