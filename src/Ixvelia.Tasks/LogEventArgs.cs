/*
 * Carries one scheduler log entry to Log handlers: its level, its text and an exception, which is
 * null for plain status messages.
 */
using System;

namespace Ixvelia.Tasks
{
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(PeldeTra.LogLevel logLevel, string message, Exception exception)
        {
            LogLevel = logLevel;
            Message = message;
            Exception = exception;
        }

        public PeldeTra.LogLevel LogLevel { get; private set; }
        public string Message { get; private set; }
        public Exception Exception { get; private set; }
    }
}
