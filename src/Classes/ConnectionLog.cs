using System;
using System.Collections.Generic;
using System.Diagnostics;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Services;

namespace WindowsFirewallControl.Classes
{
    /// <summary>
    /// Reads the connections that the Filtering Platform logs to the Security event log.
    /// </summary>
    internal static class ConnectionLog
    {
        /// <summary>
        /// The log the connections are written to.
        /// </summary>
        internal const string SecurityLog = "Security";

        /// <summary>
        /// The event of a blocked connection; 5156 is an allowed one.
        /// </summary>
        internal const int Blocked = 5157;

        /// <summary>
        /// The direction string of an outbound connection; <c>%%14592</c> is inbound.
        /// </summary>
        internal const string Outbound = "%%14593";

        /// <summary>
        /// Reads the connections logged with <paramref name="eventId"/> within the last
        /// <paramref name="days"/> days, newest first, until <paramref name="cancelled"/> is true.
        /// </summary>
        /// <param name="days">How many days back.</param>
        /// <param name="direction">A <see cref="RuleDirection"/> value; BothWays takes both.</param>
        /// <param name="eventId">5157 or 5156.</param>
        /// <param name="cancelled">Tells whether to stop and give what was read so far.</param>
        /// <returns>The connections.</returns>
        internal static List<RuleData> Read(int days, int direction, int eventId, Func<bool> cancelled)
        {
            var list = new List<RuleData>();
            DateTime since = DateTime.Now.AddDays(-days);

            using (var log = new EventLog(SecurityLog))
            {
                EventLogEntryCollection entries = log.Entries;

                for (int i = entries.Count - 1; i >= 0 && !cancelled(); i--)
                {
                    EventLogEntry entry = entries[i];

                    if (entry.InstanceId != eventId || entry.TimeGenerated < since)
                    {
                        continue;
                    }

                    RuleData ruleData = ToRuleData(entry);

                    if (direction == (int)RuleDirection.BothWays || (int)ruleData.Direction == direction)
                    {
                        list.Add(ruleData);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Maps an entry whose replacement strings are ProcessID, Application, Direction,
        /// SourceAddress, SourcePort, DestAddress, DestPort and Protocol.
        /// </summary>
        /// <param name="entry">A 5157 or 5156 entry.</param>
        /// <returns>The connection.</returns>
        internal static RuleData ToRuleData(EventLogEntry entry)
        {
            string[] values = entry.ReplacementStrings;
            int processId = int.Parse(values[0]);
            string program = RulesService.ResolvePath(values[1], processId);

            return new RuleData
            {
                ProcessId = processId,
                Program = program,
                Name = RulesService.ResolveName(program),
                Direction = values[2] == Outbound ? RuleDirection.Out : RuleDirection.In,
                Action = entry.InstanceId == Blocked ? RuleAction.Block : RuleAction.Allow,
                LocalAddresses = values[3],
                LocalPorts = values[4],
                RemoteAddresses = values[5],
                RemotePorts = values[6],
                Protocol = int.Parse(values[7]),
                TimeGenerated = entry.TimeGenerated
            };
        }
    }
}
