/*
 * Tests rule management, profiles, the restore timeout, temporary rules and policy export and
 * import through the service proxy. Before every test the constructor restores the policy and
 * resets user settings, so each test starts with no rules. The Rule helper builds an enabled
 * blocking rule with protocol 6 and remote port 443. Its Guid is left unset. Tests therefore act
 * on rules read back from GetRules, because toggle, modify and delete find their rule by Guid and
 * not by name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Proxy;
using WindowsFirewallControl.Services;
using Xunit;

namespace WindowsFirewallControl.Tests
{
    [Collection("Service")]
    public class FirewallTests
    {
        private readonly ServiceFixture fixture;
        private readonly Callbacks callbacks;
        private readonly IProxy proxy;

        public FirewallTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            proxy = fixture.Proxy;
            callbacks = fixture.Callbacks;
            callbacks.Clear();
            // Restoring the policy first removes rules left by an earlier test; after
            // RestorePolicy, GetRules is expected to be empty.
            proxy.RestorePolicy();
            proxy.ResetUserSettings();
            proxy.Subscribe(1);
        }

        private static RuleData Rule(string name, string program = @"C:\app.exe", RuleDirection direction = RuleDirection.Out, string group = "Group")
        {
            // Only the name, program, direction and group vary between calls; every other field is
            // fixed, so two rules that differ only in name count as duplicates.
            return new RuleData { Name = name, Program = program, Direction = direction, Group = group, Action = RuleAction.Block, Enabled = RuleEnabled.Yes, Location = (int)Location.All, Protocol = 6, RemotePorts = "443" };
        }

        [Fact]
        public void RulesKeepTheirGuidAndDuplicatesAreMarked()
        {
            // first and second differ only in name, and other has a different program. Only the
            // first two should be flagged IsDuplicate.
            proxy.CreateRule(Rule("first"));
            proxy.CreateRule(Rule("second"));
            proxy.CreateRule(Rule("other", @"C:\other.exe"));

            List<RuleData> rules = proxy.GetRules();
            // Two separate reads give the same Guids in the same order, and all three Guids are
            // distinct.
            Assert.Equal(rules.Select(r => r.Guid), proxy.GetRules().Select(r => r.Guid));
            Assert.Equal(3, rules.Select(r => r.Guid).Distinct().Count());
            Assert.Equal(new[] { "first", "second" }, rules.Where(r => r.IsDuplicate).Select(r => r.Name));
        }

        [Fact]
        public void RuleChangesAreMadeByGuidAndSentAsUpdates()
        {
            Assert.True(proxy.CreateRule(Rule("rule")));
            // Creating a rule pushes a CallbackUpdate to subscribers. WaitFor matches on the
            // callback's method name.
            Assert.NotNull(callbacks.WaitFor<string>(c => c == nameof(IProxyCallback.CallbackUpdate)));
            RuleData rule = proxy.GetRules().Single();

            // The rule read back carries its Guid. Toggling it flips Enabled from Yes to No.
            Assert.True(proxy.ToggleRule(rule));
            rule = proxy.GetRules().Single();
            Assert.Equal(RuleEnabled.No, rule.Enabled);

            // Only RemotePorts changes. ModifyRule finds the rule by its Guid and writes the new
            // value.
            rule.RemotePorts = "80";
            Assert.True(proxy.ModifyRule(rule));
            rule = proxy.GetRules().Single();
            Assert.Equal("80", rule.RemotePorts);

            Assert.True(proxy.DeleteRule(rule));
            Assert.Empty(proxy.GetRules());
        }

        [Fact]
        public void AGuidThatMatchesNoRuleChangesNothing()
        {
            proxy.CreateRule(Rule("rule"));
            RuleData unknown = Rule("rule");
            // A fresh Guid matches no rule, even though the name and every other field match the
            // stored one.
            unknown.Guid = Guid.NewGuid();

            Assert.False(proxy.ToggleRule(unknown));
            Assert.False(proxy.ModifyRule(unknown));
            Assert.False(proxy.DeleteRule(unknown));
            // The stored rule is still enabled, so the failed toggle changed nothing.
            Assert.Equal(RuleEnabled.Yes, proxy.GetRules().Single().Enabled);
        }

        [Fact]
        public void DeletingARuleLeavesOthersOfTheSameName()
        {
            proxy.CreateRule(Rule("same", @"C:\a.exe"));
            proxy.CreateRule(Rule("same", @"C:\b.exe"));

            // Both rules are named "same"; deleting by Guid removes only the one for b.exe.
            proxy.DeleteRule(proxy.GetRules().Single(r => r.Program == @"C:\b.exe"));

            Assert.Equal(@"C:\a.exe", proxy.GetRules().Single().Program);
        }

        /// <summary>
        /// Each case must come back with the same direction, action and location, which is stored
        /// as an int.
        /// </summary>
        [Theory]
        [InlineData(RuleDirection.Out, RuleAction.Block, Location.Private)]
        [InlineData(RuleDirection.In, RuleAction.Allow, Location.All)]
        public void DirectionActionAndLocationMapBothWays(RuleDirection direction, RuleAction action, Location location)
        {
            RuleData rule = Rule("mapped", direction: direction);
            rule.Action = action;
            rule.Location = (int)location;
            proxy.CreateRule(rule);

            RuleData read = proxy.GetRules().Single();
            Assert.Equal(direction, read.Direction);
            Assert.Equal(action, read.Action);
            Assert.Equal((int)location, read.Location);
        }

        [Fact]
        public void ARuleBothWaysIsOneRuleEachWay()
        {
            proxy.CreateRule(Rule("both", direction: RuleDirection.BothWays));

            // A BothWays rule reads back as two rules. Sorted by enum value they read "Out In", so
            // Out sorts before In.
            Assert.Equal("Out In", string.Join(" ", proxy.GetRules().Select(r => r.Direction).OrderBy(d => d)));
        }

        [Fact]
        public void ProfilesAreSetReadBackAndSent()
        {
            // Setting High adds two blocking rules in the default group, which the assertion
            // orders outbound first. Subscribers also receive High.
            Assert.True(proxy.SetProfile(Profile.High));
            Assert.Equal(Profile.High, proxy.GetProfile());
            Assert.Equal(new[] { ProfilesService.OutboundRule, ProfilesService.InboundRule }, proxy.GetRules().Where(r => r.Group == ProfilesService.DefaultGroup && r.Action == RuleAction.Block).OrderBy(r => r.Direction).Select(r => r.Name));
            Assert.Equal(Profile.High, callbacks.WaitFor<Profile?>(p => p == Profile.High));

            proxy.SetProfile(Profile.Medium);
            Assert.Equal(Profile.Medium, proxy.GetProfile());
            // Going down to Medium removes those two rules again.
            Assert.Empty(proxy.GetRules());
            proxy.SetProfile(Profile.Low);
            Assert.Equal(Profile.Low, proxy.GetProfile());
            proxy.SetProfile(Profile.Disabled);
            Assert.Equal(Profile.Disabled, proxy.GetProfile());
            // NotSet is not a profile that can be applied, so SetProfile returns false.
            Assert.False(proxy.SetProfile(Profile.NotSet));

            // Refreshing sends the current state to subscribers. The profile is still Disabled
            // from the previous step.
            Assert.True(proxy.RefreshFirewallState());
            Assert.Equal(Profile.Disabled, callbacks.WaitFor<Profile?>(p => p == Profile.Disabled));
        }

        [Fact]
        public void InboundModeAndLocationAreThePolicys()
        {
            // After RestorePolicy in the constructor, inbound mode is expected to be Block and the
            // location Private.
            Assert.Equal(InboundMode.Block, proxy.GetInboundMode());
            Assert.Equal((int)Location.Private, proxy.GetFirewallLocation());
        }

        [Fact]
        public void InstallModeSetsTheRestoreProfileOnceItsTimeoutPasses()
        {
            proxy.SetRestoreProfile(Profile.Medium);
            // A timeout of 0 lets the restore profile be applied as soon as restore is activated.
            proxy.SetRestoreTimeout(0);
            Assert.Equal(Profile.Medium, proxy.GetRestoreProfile());
            Assert.Equal(0, proxy.GetRestoreTimeout());

            Assert.True(proxy.SetRestoreActive(true));

            // Once the timeout passes, Medium is applied and sent to subscribers, and the active
            // flag is cleared.
            Assert.Equal(Profile.Medium, callbacks.WaitFor<Profile?>(p => p == Profile.Medium));
            Assert.Equal(Profile.Medium, proxy.GetProfile());
            Assert.False(proxy.GetRestoreActive());
        }

        [Fact]
        public void TemporaryRulesAreRemovedOnceExpired()
        {
            // With a 60 expiration nothing has expired yet, so both rules survive a
            // RemoveExpiredRules(false) call.
            proxy.SetTemporaryExpiration(60);
            proxy.CreateRule(Rule("temporary", group: ProfilesService.TemporaryGroup));
            proxy.CreateRule(Rule("kept", @"C:\kept.exe"));

            proxy.RemoveExpiredRules(false);
            Assert.Equal(2, proxy.GetRules().Count);

            // With expiration 0 the temporary-group rule expires, while the rule in the default
            // group stays.
            proxy.SetTemporaryExpiration(0);
            proxy.RemoveExpiredRules(false);
            Assert.Equal("kept", proxy.GetRules().Single().Name);

            proxy.SetTemporaryExpiration(60);
            proxy.CreateRule(Rule("temporary", group: ProfilesService.TemporaryGroup));
            // Passing true removes the new temporary rule even though its 60 expiration has not
            // passed.
            proxy.RemoveExpiredRules(true);
            Assert.Equal("kept", proxy.GetRules().Single().Name);
        }

        [Fact]
        public void PoliciesAreExportedImportedAndRestored()
        {
            string complete = Path.Combine(fixture.Folder, "complete.xml");
            string partial = Path.Combine(fixture.Folder, "partial.xml");
            proxy.CreateRule(Rule("first"));
            proxy.CreateRule(Rule("second", @"C:\second.exe"));
            List<RuleData> rules = proxy.GetRules();

            Assert.True(proxy.ExportCompletePolicy(new FileData { FilePath = complete }));
            // The partial export gets only the first rule and writes through TemporaryFilePath.
            // That temporary file must be gone once the export ends.
            Assert.True(proxy.ExportPartialPolicy(new FileData { FilePath = partial, TemporaryFilePath = partial + ".tmp" }, rules.Take(1).ToList()));
            Assert.False(File.Exists(partial + ".tmp"));

            Assert.True(proxy.RestorePolicy());
            Assert.Empty(proxy.GetRules());
            // "gone" is added after the restore so the complete import can be seen replacing it.
            proxy.CreateRule(Rule("gone", @"C:\gone.exe"));
            Assert.Equal(ImportResult.CompleteDone, proxy.ImportPolicy(new FileData { FilePath = complete }));
            // The complete import replaces every rule. The Guids match the exported list exactly,
            // so "gone" is removed and the original Guids survive.
            Assert.Equal(rules.Select(r => r.Guid), proxy.GetRules().Select(r => r.Guid));

            Assert.Equal(ImportResult.PartialDone, proxy.ImportPolicy(new FileData { FilePath = partial }));
            // The partial import adds its one rule to those already there rather than replacing
            // them, giving first, second, first.
            Assert.Equal(new[] { "first", "second", "first" }, proxy.GetRules().Select(r => r.Name));
        }

        [Fact]
        public void AMissingOrUnreadablePolicyIsAnError()
        {
            string unreadable = Path.Combine(fixture.Folder, "unreadable.xml");
            File.WriteAllText(unreadable, "not a policy");

            // A file holding text that is not a policy and a file that does not exist both return
            // Error.
            Assert.Equal(ImportResult.Error, proxy.ImportPolicy(new FileData { FilePath = unreadable }));
            Assert.Equal(ImportResult.Error, proxy.ImportPolicy(new FileData { FilePath = Path.Combine(fixture.Folder, "missing.xml") }));
        }
    }
}
