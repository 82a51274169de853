using System;
using System.Diagnostics;

namespace WindowsFirewallControl.Logger
{
    /// <summary>
    /// Writes the service's messages to the Application event log.
    /// </summary>
    internal static class Log
    {
        /// <summary>
        /// The event source the entries are written under.
        /// </summary>
        internal const string Source = "Windows Firewall Control";

        /// <summary>
        /// Writes an information entry.
        /// </summary>
        /// <param name="eventId">The event id of the entry.</param>
        /// <param name="message">The text of the entry.</param>
        internal static void Info(int eventId, string message)
        {
            Write(eventId, message, EventLogEntryType.Information);
        }

        /// <summary>
        /// Writes a warning entry.
        /// </summary>
        /// <param name="eventId">The event id of the entry.</param>
        /// <param name="message">The text of the entry.</param>
        internal static void Warning(int eventId, string message)
        {
            Write(eventId, message, EventLogEntryType.Warning);
        }

        /// <summary>
        /// Writes a warning entry with the details and the exception that caused it.
        /// </summary>
        /// <param name="eventId">The event id of the entry.</param>
        /// <param name="message">The text of the entry.</param>
        /// <param name="details">What the failed step was working on.</param>
        /// <param name="exception">The exception that was caught.</param>
        internal static void Warning(int eventId, string message, string details, Exception exception)
        {
            Write(eventId, $"{message}{Environment.NewLine}{details}{Environment.NewLine}{exception}", EventLogEntryType.Warning);
        }

        /// <summary>
        /// Writes the entry under <see cref="Source"/>.
        /// </summary>
        private static void Write(int eventId, string message, EventLogEntryType type)
        {
            EventLog.WriteEntry(Source, message, type, eventId);
        }
    }
}
