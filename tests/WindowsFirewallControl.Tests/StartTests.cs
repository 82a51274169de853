/*
 * Checks that Program.Main installs an assembly resolver that writes one Application log entry for
 * an assembly that cannot be found, however many loads fail.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace WindowsFirewallControl.Tests
{
    [Collection("Service")]
    public class StartTests
    {
        [Fact]
        public void MainsResolverLogsAMissingAssemblyOnce()
        {
            // Main is private, static and parameterless, so it is called through reflection to
            // install the resolver.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            // Both loads still fail, yet only one entry naming the missing dll may appear in the
            // log.
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("WindowsFirewallControl.Missing"));
            Assert.Throws<FileNotFoundException>(() => Assembly.Load("WindowsFirewallControl.Missing"));

            using (var log = new EventLog("Application"))
            {
                Assert.Single(log.Entries.Cast<EventLogEntry>(), e => e.InstanceId == 0x338 && e.Message.Contains("WindowsFirewallControl.Missing.dll"));
            }
        }
    }
}
