/*
 * Defines a logger that can be switched on or off, writes level-tagged messages with an optional
 * exception, and names its log files.
 */
using System;
using System.Collections.Generic;

namespace DralaVio.Core.Dependency
{
    public interface ILogger
    {
        bool IsEnabled();
        void EnableLogging();
        void DisableLogging();
        string LogFile();
        List<string> LogFiles();

        void WriteLog(string level, string message, Exception ex = null);
    }
}
