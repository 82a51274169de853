/*
 * Tests how the service reads connection events from the Security event log, clears that log, sets
 * the audit policy, cancels a long read, notifies about blocked connections and resolves paths.
 * Each test writes events of its own through the Connection helper, then reads them back through
 * the proxy of the shared ServiceFixture. Before every test the constructor clears the recorded
 * callbacks, resets user settings, empties the Security log and subscribes. Each test therefore
 * starts with an empty log and default settings. The xUnit "Service" collection keeps these test
 * classes from running in parallel against the one service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Proxy;
using WindowsFirewallControl.Services;
using Xunit;

namespace WindowsFirewallControl.Tests
{
    [Collection("Service")]
    public class ConnectionLogTests
    {
        /// <summary>
        /// The helper writes every event under this source name; the constructor ties the name to
        /// the Security log before any event is written.
        /// </summary>
        private const string Source = "Microsoft-Windows-Security-Auditing";
        /// <summary>
        /// The helper passes one of these two strings as the event's direction field; an outbound
        /// read is expected to skip events written with Inbound.
        /// </summary>
        private const string Inbound = "%%14592";
        private const string Outbound = "%%14593";
        private readonly ServiceFixture fixture;
        private readonly Callbacks callbacks;
        private readonly IProxy proxy;

        public ConnectionLogTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            proxy = fixture.Proxy;
            callbacks = fixture.Callbacks;
            // Callbacks are cleared before subscribing, so nothing recorded during an earlier test
            // counts here.
            callbacks.Clear();
            proxy.ResetUserSettings();
            proxy.ClearSecurityEventLog();
            proxy.Subscribe(1);

            // CreateEventSource fails for a name that already exists, so the source is registered
            // only on the first run.
            if (!EventLog.SourceExists(Source))
            {
                EventLog.CreateEventSource(Source, "Security");
            }
        }

        /// <summary>
        /// Logs a connection the way Windows does.
        /// </summary>
        private static void Connection(int eventId, string application, string direction, string remotePort = "443")
        {
            // The insertion strings go in this order: process id, device path, direction, local
            // address, local port, remote address, remote port and protocol 6. The assertions on
            // first.exe check that each field maps to this position.
            EventLog.WriteEvent(Source, new EventInstance(eventId, 0), "1234", application, direction, "10.0.0.2", "50000", "10.0.0.1", remotePort, "6");
        }

        [Fact]
        public void ConnectionsAreReadNewestFirstInTheirDirection()
        {
            // Four events are written: two blocked outbound, one blocked inbound and one with id
            // 5156, which is expected to read as Allow.
            Connection(5157, @"\device\harddiskvolume2\apps\first.exe", Outbound, "80");
            Connection(5157, @"\device\harddiskvolume2\apps\second.exe", Outbound);
            Connection(5157, @"\device\harddiskvolume2\apps\inbound.exe", Inbound);
            Connection(5156, @"\device\harddiskvolume2\apps\allowed.exe", Outbound);

            List<RuleData> blocked = proxy.GetLogConnections(1, (int)RuleDirection.Out, 5157);

            // second.exe was written after first.exe, so it comes first. The volume prefix is
            // expected to become C:. inbound.exe is dropped by direction and allowed.exe by event
            // id.
            Assert.Equal(new[] { @"C:\apps\second.exe", @"C:\apps\first.exe" }, blocked.Select(r => r.Program));
            // Index 1 is first.exe, the older event, and the only one written with remote port 80
            // instead of the default 443.
            RuleData first = blocked[1];
            Assert.Equal("first.exe", first.Name);
            Assert.Equal(1234, first.ProcessId);
            Assert.Equal(RuleAction.Block, first.Action);
            Assert.Equal(RuleDirection.Out, first.Direction);
            Assert.Equal(new[] { "10.0.0.2", "50000", "10.0.0.1", "80" }, new[] { first.LocalAddresses, first.LocalPorts, first.RemoteAddresses, first.RemotePorts });
            Assert.Equal(6, first.Protocol);
            // With BothWays the inbound event joins the two outbound ones, giving 3; the 5156
            // event is still excluded.
            Assert.Equal(3, proxy.GetLogConnections(1, (int)RuleDirection.BothWays, 5157).Count);
            Assert.Equal(RuleAction.Allow, proxy.GetLogConnections(1, (int)RuleDirection.BothWays, 5156).Single().Action);
            // Given 0 instead of 1 as its first argument, the same read is expected to return
            // nothing.
            Assert.Empty(proxy.GetLogConnections(0, (int)RuleDirection.BothWays, 5157));
        }

        [Fact]
        public void ClearingTheSecurityLogEmptiesIt()
        {
            Connection(5157, @"\device\harddiskvolume2\apps\app.exe", Outbound);

            // Clearing reports true, and the event written just before is gone afterwards.
            Assert.True(proxy.ClearSecurityEventLog());

            Assert.Empty(proxy.GetLogConnections(1, (int)RuleDirection.BothWays, 5157));
        }

        [Fact]
        public void TheAuditPolicyIsSetAndRead()
        {
            // Each Log value must read back exactly as it was set; the loop ends on Log.None.
            foreach (Log log in new[] { Log.All, Log.Allowed, Log.Blocked, Log.None })
            {
                Assert.True(proxy.SetLog(log));
                Assert.Equal(log, proxy.GetLog());
            }

            // The current value is saved so that finally can put it back. The test relies on the
            // service seeing this process's environment.
            string state = Environment.GetEnvironmentVariable("AUDITPOL_STATE");

            try
            {
                // With the variable pointing at a path that does not exist, SetLog is expected to
                // report failure rather than throw.
                Environment.SetEnvironmentVariable("AUDITPOL_STATE", "/nonexistent/auditpol.state");
                Assert.False(proxy.SetLog(Log.All));
            }
            finally
            {
                // If the variable was unset, state is null, and setting null removes the variable
                // again.
                Environment.SetEnvironmentVariable("AUDITPOL_STATE", state);
            }
        }

        [Fact]
        public void CancelTaskEndsAReadWithWhatItHas()
        {
            // A thousand events make the read take long enough to be cancelled while it is still
            // running.
            for (int i = 0; i < 1000; i++)
            {
                Connection(5157, @"\device\harddiskvolume2\apps\app.exe", Outbound);
            }

            // The read runs on a worker task. After 500 ms a fresh connection from the fixture
            // sends CancelTask while the read is still busy.
            Task<List<RuleData>> read = Task.Run(() => proxy.GetLogConnections(1, (int)RuleDirection.BothWays, 5157));
            Thread.Sleep(500);
            fixture.Connect().CancelTask();

            // read.Result waits for the task to end. The count must show that some events were
            // returned, but not all 1000.
            Assert.InRange(read.Result.Count, 1, 999);
        }

        [Fact]
        public void BlockedOutboundConnectionsAreNotifiedUnlessExcepted()
        {
            // At Medium, with excepted.exe listed in its C: form, only blocked outbound events
            // from programs not on the list are expected to raise a notification.
            proxy.SetNotificationLevel(NotificationLevel.Medium);
            proxy.SetNotificationExceptions(new List<string> { @"C:\apps\excepted.exe" });

            Connection(5157, @"\device\harddiskvolume2\apps\excepted.exe", Outbound);
            Connection(5157, @"\device\harddiskvolume2\apps\inbound.exe", Inbound);
            Connection(5156, @"\device\harddiskvolume2\apps\allowed.exe", Outbound);
            Connection(5157, @"\device\harddiskvolume2\apps\notified.exe", Outbound);

            // WaitFor blocks until a RuleData callback arrives. Of the four events, only
            // notified.exe is blocked, outbound and not excepted.
            RuleData notified = callbacks.WaitFor<RuleData>();
            Assert.Equal(@"C:\apps\notified.exe", notified.Program);
            Assert.Equal("notified.exe", notified.Name);
            // Exactly one RuleData arrived, so the excepted, inbound and allowed events raised
            // nothing.
            Assert.Single(callbacks.Received<RuleData>());
        }

        [Fact]
        public void NothingIsNotifiedWhenNotificationsAreOff()
        {
            Connection(5157, @"\device\harddiskvolume2\apps\app.exe", Outbound);

            // The constructor reset the settings and this test sets no notification level. WaitFor
            // is therefore expected to time out after 1000 ms and return null.
            Assert.Null(callbacks.WaitFor<RuleData>(milliseconds: 1000));
        }

        [Fact]
        public void PathsThatAreNoDriveAreResolvedByTheirForm()
        {
            // A \device\mup\ prefix becomes a UNC path. "System" and "-" both become "System", and
            // a bare file name is kept as it is.
            Assert.Equal(@"\\server\share\app.exe", RulesService.ResolvePath(@"\device\mup\server\share\app.exe", 4));
            Assert.Equal("System", RulesService.ResolvePath("System", 4));
            Assert.Equal("System", RulesService.ResolvePath("-", 4));
            Assert.Equal("app.exe", RulesService.ResolvePath("app.exe", 4));
            Assert.Equal("NT Kernel & System", RulesService.ResolveName("System"));
        }
    }
}
