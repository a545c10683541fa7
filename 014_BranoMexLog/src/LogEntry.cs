/*
 * Defines the serializable log record, its severity kinds and static factories that build entries.
 * Every factory goes through CreateLogItem, which invokes the source delegate at once and fills in
 * message, type and details. The exception factories first flatten the exception chain into a
 * details text. Owner fields are set afterwards through the chainable SetOwner.
 */
using BranoMex.Common;
using BranoMex.Common.Extensions;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace BranoMex.Log
{
    /// <summary>
    /// The enum is a data contract, so each kind travels by name over the service contract.
    /// DefaultOutputFormatter and WindowsEventLogOutput each map these kinds to their own labels
    /// and levels.
    /// </summary>
    [DataContract]
    public enum LogEntryType
    {
        [EnumMember]
        Info,
        [EnumMember]
        Trace,
        [EnumMember]
        Warn,
        [EnumMember]
        Error,
        [EnumMember]
        Fatal,
        [EnumMember]
        Infection,
        [EnumMember]
        Debug,
        [EnumMember]
        SuccessAudit
    }

    [DataContract]
    public sealed class LogEntry
    {
        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public DateTime Time { get; set; }
        [DataMember]
        public LogEntryType Type { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string Details { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public long? Owner { get; set; }
        [DataMember]
        public long? OwnerType { get; set; }

        /// <summary>
        /// Time is stamped in local time at construction. Details starts empty, but CreateLogItem's
        /// object initializer runs after this constructor and overwrites it, so factory-built
        /// entries without details carry null.
        /// </summary>
        public LogEntry()
        {
            Time = DateTime.Now;
            Details = string.Empty;
        }

        private static string CreateDetailsFromException(Exception exception)
        {
            var builder = new StringBuilder();
            CreateDetailsFromException(builder, exception);
            return builder.ToString();
        }

        /// <summary>
        /// Walks the InnerException chain from the outermost exception inward. For each exception
        /// it writes a line with the message and runtime type, then the stack trace and a blank
        /// line. A null exception writes nothing. Example: a wrapper around one inner exception
        /// yields two such blocks, wrapper first.
        /// </summary>
        private static void CreateDetailsFromException(StringBuilder builder, Exception exception)
        {
            while (true)
            {
                if (exception == null)
                    return;

                builder.AppendFormattedLine("{0} ({1})", exception.Message, exception.GetType());
                builder.AppendLine(exception.StackTrace);
                builder.AppendLine(string.Empty);
                exception = exception.InnerException;
            }
        }

        /// <summary>
        /// Invokes source immediately, so the source name is fixed when the entry is built, not
        /// when it is written; source must be non-null.
        /// </summary>
        private static LogEntry CreateLogItem(Func<string> source, LogEntryType type, string message, string details = null)
        {
            return new LogEntry
            {
                Source = source.Invoke(),
                Message = message,
                Type = type,
                Details = details
            };
        }

        /// <summary>
        /// Stores id in Owner and entityId in OwnerType, and returns the same instance so the call
        /// can be chained after a factory.
        /// </summary>
        public LogEntry SetOwner(long id, long entityId)
        {
            Owner = id;
            OwnerType = entityId;
            return this;
        }

        public static LogEntry Debug(Func<string> logSource, string message)
        {
            return CreateLogItem(logSource, LogEntryType.Debug, message);
        }

        /// <summary>
        /// Takes the source from the logger's application name; unlike the delegate-based
        /// overloads, details comes first in the parameter list.
        /// </summary>
        public static LogEntry Debug(string details, ILogger logger, string message)
        {
            return CreateLogItem(logger.GetApplicationName, LogEntryType.Debug, message, details);
        }

        public static LogEntry Info(Func<string> logSource, string message)
        {
            return CreateLogItem(logSource, LogEntryType.Info, message);
        }

        public static LogEntry Info(string details, ILogger logger, string message)
        {
            return CreateLogItem(logger.GetApplicationName, LogEntryType.Info, message, details);
        }

        public static LogEntry Warn(Func<string> logSource, string message, string details = null)
        {
            return CreateLogItem(logSource, LogEntryType.Warn, message, details);
        }

        public static LogEntry Error(Func<string> logSource, string message)
        {
            return CreateLogItem(logSource, LogEntryType.Error, message);
        }

        public static LogEntry Fatal(Func<string> logSource, string message)
        {
            return CreateLogItem(logSource, LogEntryType.Fatal, message);
        }

        public static LogEntry Infection(Func<string> logSource, string message)
        {
            return CreateLogItem(logSource, LogEntryType.Infection, message);
        }

        public static LogEntry Trace(Func<string> logSource, string message)
        {
            return CreateLogItem(logSource, LogEntryType.Trace, message);
        }

        public static LogEntry FatalException(Func<string> logSource, Exception exception)
        {
            return Exception(logSource, exception, LogEntryType.Fatal);
        }

        /// <summary>
        /// Uses the caller's message with Warn severity; the exception still supplies the details
        /// text.
        /// </summary>
        public static LogEntry Exception(Func<string> logSource, Exception exception, string message)
        {
            return Exception(logSource, exception, LogEntryType.Warn, message);
        }

        /// <summary>
        /// Defaults to Warn and reuses the exception's own message, so exception must be non-null;
        /// FatalException routes here with Fatal.
        /// </summary>
        public static LogEntry Exception(Func<string> logSource, Exception exception, LogEntryType logEntryType = LogEntryType.Warn)
        {
            return Exception(logSource, exception, logEntryType, exception.Message);
        }

        private static LogEntry Exception(Func<string> logSource, Exception exception, LogEntryType logEntryType, string message)
        {
            string details = CreateDetailsFromException(exception);
            return CreateLogItem(logSource, logEntryType, message, details);
        }
    }
}
