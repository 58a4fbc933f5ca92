/*
 * STAND-IN for the logging of the maker's shared library, which is not part of this project. Each
 * line written holds the time, the level, the source and the text, and the exception when one is
 * given; a line is kept only if its level reaches Log.LoggingLevel. A line written after Close
 * is appended to the last log file while that file is there.
 */
namespace Talnelio.Common
{
    using System;
    using System.IO;

    public enum LogLevel
    {
        Debug,
        Info,
        Warning,
        Error,
        Out
    }

    public enum ErrorIdentifiers
    {
        CommonError
    }

    public static class Log
    {
        private static readonly object Sync = new object();
        private static StreamWriter _writer;
        private static string _fileName;

        public static LogLevel LoggingLevel { get; set; } = LogLevel.Info;

        /// <summary>
        /// Creates the folder and writes from now on to a log file in it, closing the file written before.
        /// </summary>
        public static void InitializeLog(string folder)
        {
            Directory.CreateDirectory(folder);
            lock (Sync)
            {
                Close();
                _fileName = Path.Combine(folder, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                _writer = new StreamWriter(_fileName, true) { AutoFlush = true };
            }
        }

        public static void Close()
        {
            lock (Sync)
            {
                if (_writer != null)
                {
                    _writer.Dispose();
                    _writer = null;
                }
            }
        }

        public static void WriteLine(LogLevel level, ErrorIdentifiers identifier, string format, params object[] args)
        {
            WriteFormatted(level, identifier.ToString(), format, args);
        }

        public static void WriteLine(ErrorIdentifiers identifier, string message, Exception exception = null)
        {
            Write(LogLevel.Error, identifier.ToString(), message, exception);
        }

        public static void WriteLine(LogLevel level, object source, string format, params object[] args)
        {
            WriteFormatted(level, source, format, args);
        }

        public static void WriteLine(LogLevel level, string source, string format, params object[] args)
        {
            WriteFormatted(level, source, format, args);
        }

        public static void WriteLine(LogLevel level, string message, Exception exception)
        {
            Write(level, null, message, exception);
        }

        public static void WriteLine(LogLevel level, string format, string arg, Exception exception)
        {
            Write(level, null, string.Format(format, arg), exception);
        }

        public static void WriteLine(object source, string format, params object[] args)
        {
            WriteFormatted(LogLevel.Info, source, format, args);
        }

        public static void WriteLine(object source, string message, Exception exception)
        {
            Write(LogLevel.Error, source, message, exception);
        }

        public static void DebugWrite<T>(string source, string format, T arg)
        {
            Write(LogLevel.Debug, source, string.Format(format, arg), null);
        }

        public static void DebugWrite(string message)
        {
            Write(LogLevel.Debug, null, message, null);
        }

        /// <summary>
        /// The text is formatted with the arguments; an exception given as the last argument is
        /// written after it.
        /// </summary>
        private static void WriteFormatted(LogLevel level, object source, string format, object[] args)
        {
            if (args.Length == 0)
            {
                Write(level, source, format, null);
                return;
            }

            Write(level, source, string.Format(format, args), args[args.Length - 1] as Exception);
        }

        private static void Write(LogLevel level, object source, string text, Exception exception)
        {
            if (level < LoggingLevel)
            {
                return;
            }

            var sourceName = source == null ? string.Empty : source as string ?? source.GetType().FullName;
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, sourceName, text);
            if (exception != null)
            {
                line += Environment.NewLine + exception;
            }

            lock (Sync)
            {
                if (_writer == null && File.Exists(_fileName))
                {
                    _writer = new StreamWriter(_fileName, true) { AutoFlush = true };
                }

                if (_writer != null)
                {
                    _writer.WriteLine(line);
                }
            }
        }
    }

    /// <summary>
    /// Closes the log when the program's run is over.
    /// </summary>
    public class LogApplicationContext : IDisposable
    {
        public void Dispose()
        {
            Log.Close();
        }
    }
}
