/*
 * Exception type for log file reading errors that carries only a message.
 */
using System;

namespace LogViewer
{
    public class CSVReaderException : ApplicationException
    {
        public CSVReaderException(string message) : base(message) { }
    }
}
