/*
 * Tests the user settings the service stores: auto update, version, notification, secure and view
 * settings, proxy configuration, lock mode, settings import and export, shell integration, start
 * with Windows and the mbam location. The constructor resets user settings before each test, so
 * every getter starts from its default. Some tests read the stored settings directly with a new
 * UserSettingsService, to check the stored form and not only what the proxy returns. Shell
 * integration and the mbam location write to real registry keys under HKEY_CLASSES_ROOT and
 * HKEY_LOCAL_MACHINE.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Proxy;
using WindowsFirewallControl.Services;
using Xunit;

namespace WindowsFirewallControl.Tests
{
    [Collection("Service")]
    public class SettingsTests
    {
        private readonly ServiceFixture fixture;
        private readonly IProxy proxy;

        public SettingsTests(ServiceFixture fixture)
        {
            this.fixture = fixture;
            proxy = fixture.Proxy;
            proxy.ResetUserSettings();
        }

        [Fact]
        public void NewSubscriberGetsSendUpdatesOnlyWhenAutoUpdateIsOn()
        {
            var off = new Callbacks();
            // "off" subscribes before auto update is turned on, and "on" subscribes after.
            fixture.Connect(off).Subscribe(2);
            Assert.True(proxy.SetAutoUpdate(true));
            Assert.True(proxy.GetAutoUpdate());
            var on = new Callbacks();
            fixture.Connect(on).Subscribe(3);

            // Only the subscriber added while auto update was on receives CallbackSendUpdates.
            Assert.NotNull(on.WaitFor<string>(c => c == nameof(IProxyCallback.CallbackSendUpdates)));
            // With no predicate, any callback at all within 500 ms would fail this check for the
            // earlier subscriber.
            Assert.Null(off.WaitFor<string>(milliseconds: 500));
        }

        [Fact]
        public void GetVersionIsTheAssemblysVersion()
        {
            Assert.Equal(typeof(Service).Assembly.GetName().Version.ToString(), proxy.GetVersion());
        }

        [Fact]
        public void NotificationSettingsAreStoredAndUnsetOnesAreDefaults()
        {
            // After the reset, the timeout defaults to 0 and the sound file to null.
            Assert.Equal(0, proxy.GetNotificationTimeout());
            Assert.Null(proxy.GetNotificationSoundFile());

            Assert.True(proxy.SetNotificationLevel(NotificationLevel.High));
            proxy.SetNotificationExceptions(new List<string> { @"C:\a.exe", @"C:\b.exe" });
            proxy.SetNotificationTimeout(30);
            proxy.SetTemporaryExpiration(15);
            proxy.SetNotificationTopMost(true);
            proxy.SetNotificationSound(true);
            proxy.SetNotificationSoundFile(@"C:\sound.wav");
            proxy.SetNotificationBehavior(NotificationBehavior.AllowBlock);

            Assert.Equal(NotificationLevel.High, proxy.GetNotificationLevel());
            // The exception list reads back in the order it was stored.
            Assert.Equal(new[] { @"C:\a.exe", @"C:\b.exe" }, proxy.GetNotificationExceptions());
            Assert.Equal(30, proxy.GetNotificationTimeout());
            Assert.Equal(15, proxy.GetTemporaryExpiration());
            Assert.True(proxy.GetNotificationTopMost());
            Assert.True(proxy.GetNotificationSound());
            Assert.Equal(@"C:\sound.wav", proxy.GetNotificationSoundFile());
            Assert.Equal(NotificationBehavior.AllowBlock, proxy.GetNotificationBehavior());
        }

        [Fact]
        public void SecureSettingsAreStored()
        {
            proxy.SetSecureBoot(true);
            proxy.SetSecureRules(true);
            proxy.SetSecureGroups(new List<string> { "Group" });
            proxy.SetSecureRulesMode(SecureRulesMode.DisableExcept);
            proxy.SetSecureProfile(true);

            Assert.True(proxy.GetSecureBoot());
            Assert.True(proxy.GetSecureRules());
            Assert.Equal(new[] { "Group" }, proxy.GetSecureGroups());
            Assert.Equal(SecureRulesMode.DisableExcept, proxy.GetSecureRulesMode());
            Assert.True(proxy.GetSecureProfile());
            // SecureRules is stored as the global setting "SecureRules2" with value "1", which is
            // checked straight from the stored settings.
            Assert.Contains(new UserSettingsService().GetSettings(SettingsScope.Global), s => s.Name == "SecureRules2" && s.Value == "1");
        }

        [Fact]
        public void RuleViewSettingsAreStored()
        {
            proxy.SetLocation(Location.PrivatePublic);
            proxy.SetDirection(RuleDirection.BothWays);

            Assert.Equal(Location.PrivatePublic, proxy.GetLocation());
            Assert.Equal(RuleDirection.BothWays, proxy.GetDirection());
        }

        [Fact]
        public void ProxyPasswordIsStoredEncrypted()
        {
            // The read-back config must return the plain password, while the stored value must
            // differ from it.
            proxy.SetProxyConfig(new ProxyData { InUse = true, Address = "proxy:8080", Username = "user", Password = "secret" });

            ProxyData proxyData = proxy.GetProxyConfig();
            Assert.True(proxyData.InUse);
            Assert.Equal("proxy:8080", proxyData.Address);
            Assert.Equal("user", proxyData.Username);
            Assert.Equal("secret", proxyData.Password);
            string stored = new UserSettingsService().GetSettings(SettingsScope.Global).Single(s => s.Name == "ProxyPassword").Value;
            Assert.NotEqual("secret", stored);

            // The same password stored again is a different value.
            proxy.SetProxyConfig(new ProxyData { InUse = true, Address = "proxy:8080", Username = "user", Password = "secret" });
            // Comparing against the first stored value shows that storing the same password again
            // writes a different value.
            Assert.NotEqual(stored, new UserSettingsService().GetSettings(SettingsScope.Global).Single(s => s.Name == "ProxyPassword").Value);

            // A value stored before the IV was kept with it still reads.
            proxy.ImportUserSettings(new List<SettingsData> { new SettingsData { Name = "ProxyPassword", Value = "HL5DW6khcqRNTshKDFHS4w==", Type = "String", Scope = SettingsScope.Global } });
            Assert.Equal("secret", proxy.GetProxyConfig().Password);
        }

        [Fact]
        public void LockModeIsClearedOnlyWithItsPassword()
        {
            Assert.False(proxy.GetLockMode());
            Assert.True(proxy.SetLockMode("password", true));

            // A wrong password returns false and leaves lock mode on; only the password that set
            // it clears it.
            Assert.False(proxy.SetLockMode("wrong", false));
            Assert.True(proxy.GetLockMode());
            Assert.True(proxy.SetLockMode("password", false));
            Assert.False(proxy.GetLockMode());
        }

        [Fact]
        public void UserSettingsAreImportedExportedAndReset()
        {
            var imported = new SettingsData { Name = "NotificationTimeout", Value = "7", Type = "DWord", Scope = SettingsScope.Global };
            // The imported DWord setting is stored and is then returned by its normal getter as 7.
            Assert.True(proxy.ImportUserSettings(new List<SettingsData> { imported }));
            Assert.Equal(7, proxy.GetNotificationTimeout());

            string file = Path.Combine(fixture.Folder, "settings.xml");
            var given = new SettingsData { Name = "Theme", Value = "Dark", Type = "String", Scope = SettingsScope.User };
            // The file holds both the user-scope setting passed in and the global setting imported
            // above, with value and type kept as strings.
            Assert.True(proxy.ExportUserSettings(new List<SettingsData> { given }, file));
            List<SettingsData> read = new UserSettingsService().ReadSettings(file);
            Assert.Contains(read, s => s.Name == "Theme" && s.Value == "Dark" && s.Scope == SettingsScope.User);
            Assert.Contains(read, s => s.Name == "NotificationTimeout" && s.Value == "7" && s.Type == "DWord" && s.Scope == SettingsScope.Global);

            // The reset drops the imported value, so the timeout is back to its default of 0.
            Assert.True(proxy.ResetUserSettings());
            Assert.Equal(0, proxy.GetNotificationTimeout());
        }

        [Fact]
        public void ShellIntegrationAddsAndRemovesBothVerbs()
        {
            var shellData = new ShellData { Path = "/opt/wfc/client.exe", AllowText = "Allow", BlockText = "Block", State = true };
            // With State true, two verbs whose names start with WindowsFirewallControl are added
            // under HKEY_CLASSES_ROOT\exefile\shell.
            Assert.True(proxy.SetShellIntegration(shellData));
            Assert.True(proxy.GetShellIntegration(shellData));
            using (RegistryKey shell = Registry.ClassesRoot.OpenSubKey(@"exefile\shell"))
            {
                string[] verbs = shell.GetSubKeyNames().Where(n => n.StartsWith("WindowsFirewallControl", StringComparison.OrdinalIgnoreCase)).ToArray();
                Assert.Equal(2, verbs.Length);
                // One verb shows "Block" and has a command that names the client path.
                Assert.Contains(verbs, v => (string)shell.OpenSubKey(v).GetValue("") == "Block" && ((string)shell.OpenSubKey(v + @"\command").GetValue("")).Contains("/opt/wfc/client.exe"));
            }

            shellData.State = false;
            // With State false the verbs are removed, and GetShellIntegration then reports false.
            Assert.True(proxy.SetShellIntegration(shellData));
            Assert.False(proxy.GetShellIntegration(shellData));
        }

        [Fact]
        public void StartWithWindowsIsKeptForThatPath()
        {
            // The setting is checked against the given path, so a different path reads as false.
            Assert.True(proxy.SetStartWithWindows("/opt/wfc/client.exe", true));
            Assert.True(proxy.GetStartWithWindows("/opt/wfc/client.exe"));
            Assert.False(proxy.GetStartWithWindows("/opt/other.exe"));

            proxy.SetStartWithWindows("/opt/wfc/client.exe", false);
            Assert.False(proxy.GetStartWithWindows("/opt/wfc/client.exe"));
        }

        [Fact]
        public void MbamLocationIsTheAppPathOrEmpty()
        {
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\mbam.exe";
            // Passing false lets the delete succeed quietly when the key does not exist. With the
            // key gone, the location is an empty string, not null.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\mbam.exe", false);
            Assert.Equal("", proxy.GetMbamLocation());

            // Registry.SetValue creates the key and writes its default value, which is then
            // returned as the location.
            Registry.SetValue(key, "", @"C:\mbam\mbam.exe");
            Assert.Equal(@"C:\mbam\mbam.exe", proxy.GetMbamLocation());
            // The key is removed again so no other test sees it.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\mbam.exe", false);
        }
    }
}
