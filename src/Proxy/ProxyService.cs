/*
 * Exposes firewall, settings, registry and Security-log operations to desktop clients over WCF.
 * ServiceBehavior makes one shared instance serve every client, with calls running at the same
 * time. A client registers its callback channel with Subscribe under a session id. Changes to
 * rules or profiles, and blocked outbound connections read from the Security log, are then pushed
 * through Send to all subscribers. Most settings members pass straight through to SettingsStore.
 * Two locks guard the shared state: subscribers guards the channel map, and temporaryRules guards
 * the temporary-rule timestamps and the install-mode timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using NetFwTypeLib;
using WindowsFirewallControl.Classes;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;
using WindowsFirewallControl.Services;

namespace WindowsFirewallControl.Proxy
{
    /// <summary>
    /// Serves <see cref="IProxy"/> to the desktop client, one instance for every session, and
    /// sends the callbacks to every subscriber.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ProxyService : IProxy, IDisposable
    {
        /// <summary>
        /// The key of the programs started with Windows.
        /// </summary>
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// The name of the service's value under <see cref="RunKey"/>.
        /// </summary>
        private const string RunValue = "Windows Firewall Control";

        /// <summary>
        /// The key of the verbs shown for programs in the shell.
        /// </summary>
        private const string ShellKey = @"exefile\shell";

        /// <summary>
        /// The shell verbs that allow and block a program.
        /// </summary>
        private const string AllowVerb = "WindowsFirewallControl.Allow";

        private const string BlockVerb = "WindowsFirewallControl.Block";

        /// <summary>
        /// Each subscriber's callback channel under its session id.
        /// </summary>
        private readonly Dictionary<int, IProxyCallback> subscribers = new Dictionary<int, IProxyCallback>();

        /// <summary>
        /// When each temporary rule was created, under its Guid.
        /// </summary>
        private readonly Dictionary<Guid, DateTime> temporaryRules = new Dictionary<Guid, DateTime>();

        /// <summary>
        /// The Security log, watched for blocked connections to notify.
        /// </summary>
        private readonly EventLog securityLog;

        /// <summary>
        /// Waits for the install mode's timeout.
        /// </summary>
        private Timer installModeTimer;

        /// <summary>
        /// Set by <see cref="CancelTask"/> to stop a <see cref="GetLogConnections"/> under way.
        /// </summary>
        private volatile bool cancelled;

        /// <summary>
        /// Starts watching the Security log.
        /// </summary>
        public ProxyService()
        {
            // Opens the log named by ConnectionLog.SecurityLog on the local machine.
            securityLog = new EventLog(ConnectionLog.SecurityLog);
            // The handler is attached before raising is enabled, so no entry written after
            // enabling goes unhandled.
            securityLog.EntryWritten += OnEntryWritten;
            securityLog.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Stops watching the Security log and waiting for the install mode's timeout.
        /// </summary>
        public void Dispose()
        {
            // Raising is switched off before disposing, so OnEntryWritten is not raised on a
            // disposed log.
            securityLog.EnableRaisingEvents = false;
            securityLog.Dispose();
            installModeTimer?.Dispose();
        }

        #region subscribers

        public bool Subscribe(int sessionId)
        {
            // OperationContext.Current exists only inside a service call, so Subscribe works only
            // when a client invokes it over a duplex channel.
            IProxyCallback callback = OperationContext.Current.GetCallbackChannel<IProxyCallback>();

            lock (subscribers)
            {
                // The indexer replaces any earlier channel for the same session id, so a client
                // that subscribes again keeps a single entry.
                subscribers[sessionId] = callback;
            }

            if (GetAutoUpdate())
            {
                // Only the new subscriber gets CallbackSendUpdates, not the others.
                Send(c => c.CallbackSendUpdates(), sessionId);
            }

            return true;
        }

        public void Unsubscribe(int sessionId)
        {
            lock (subscribers)
            {
                // An unknown session id is simply ignored.
                subscribers.Remove(sessionId);
            }
        }

        /// <summary>
        /// Sends a callback to every subscriber, or to one, and drops each whose channel fails.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="sessionId">The one subscriber, or null for all.</param>
        private void Send(Action<IProxyCallback> callback, int? sessionId = null)
        {
            // The targets are copied under the lock and called outside it. A slow channel
            // therefore does not block Subscribe or Unsubscribe, and removals during the loop
            // don't disturb the enumeration.
            KeyValuePair<int, IProxyCallback>[] targets;

            lock (subscribers)
            {
                // With sessionId null every entry matches; otherwise at most one does. For
                // example, with subscribers 3 and 7 and sessionId 7, the targets are [7].
                targets = subscribers.Where(s => sessionId == null || s.Key == sessionId).ToArray();
            }

            foreach (var target in targets)
            {
                try
                {
                    callback(target.Value);
                }
                catch (Exception e) when (e is CommunicationException || e is TimeoutException || e is ObjectDisposedException)
                {
                    lock (subscribers)
                    {
                        subscribers.Remove(target.Key);
                    }
                }
            }
        }

        #endregion
        #region settings

        public string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public NotificationLevel GetNotificationLevel()
        {
            // Each getter and setter reads or writes one Settings key. Each setter returns the
            // bool that SettingsStore.Set gives.
            return SettingsStore.Get<NotificationLevel>(Settings.NotificationLevel);
        }

        public bool SetNotificationLevel(NotificationLevel notificationLevel)
        {
            return SettingsStore.Set(Settings.NotificationLevel, notificationLevel);
        }

        public List<string> GetNotificationExceptions()
        {
            return SettingsStore.Get<List<string>>(Settings.NotificationExceptions);
        }

        public bool SetNotificationExceptions(List<string> exceptions)
        {
            return SettingsStore.Set(Settings.NotificationExceptions, exceptions);
        }

        public int GetNotificationTimeout()
        {
            return SettingsStore.Get<int>(Settings.NotificationTimeout);
        }

        public bool SetNotificationTimeout(int value)
        {
            return SettingsStore.Set(Settings.NotificationTimeout, value);
        }

        public int GetTemporaryExpiration()
        {
            return SettingsStore.Get<int>(Settings.TemporaryExpiration);
        }

        public bool SetTemporaryExpiration(int value)
        {
            return SettingsStore.Set(Settings.TemporaryExpiration, value);
        }

        public bool GetNotificationTopMost()
        {
            return SettingsStore.Get<bool>(Settings.NotificationTopMost);
        }

        public bool SetNotificationTopMost(bool value)
        {
            return SettingsStore.Set(Settings.NotificationTopMost, value);
        }

        public bool GetNotificationSound()
        {
            return SettingsStore.Get<bool>(Settings.NotificationSound);
        }

        public bool SetNotificationSound(bool value)
        {
            return SettingsStore.Set(Settings.NotificationSound, value);
        }

        public string GetNotificationSoundFile()
        {
            return SettingsStore.Get<string>(Settings.NotificationSoundFile);
        }

        public bool SetNotificationSoundFile(string value)
        {
            return SettingsStore.Set(Settings.NotificationSoundFile, value);
        }

        public NotificationBehavior GetNotificationBehavior()
        {
            return SettingsStore.Get<NotificationBehavior>(Settings.NotificationBehavior);
        }

        public bool SetNotificationBehavior(NotificationBehavior notificationBehavior)
        {
            return SettingsStore.Set(Settings.NotificationBehavior, notificationBehavior);
        }

        public bool GetSecureBoot()
        {
            return SettingsStore.Get<bool>(Settings.SecureBoot);
        }

        public bool SetSecureBoot(bool value)
        {
            return SettingsStore.Set(Settings.SecureBoot, value);
        }

        public bool GetSecureRules()
        {
            // Reads and writes the key SecureRules2, not one named SecureRules.
            return SettingsStore.Get<bool>(Settings.SecureRules2);
        }

        public bool SetSecureRules(bool value)
        {
            return SettingsStore.Set(Settings.SecureRules2, value);
        }

        public List<string> GetSecureGroups()
        {
            return SettingsStore.Get<List<string>>(Settings.SecureGroups);
        }

        public bool SetSecureGroups(List<string> groups)
        {
            return SettingsStore.Set(Settings.SecureGroups, groups);
        }

        public SecureRulesMode GetSecureRulesMode()
        {
            return SettingsStore.Get<SecureRulesMode>(Settings.SecureRulesMode);
        }

        public bool SetSecureRulesMode(SecureRulesMode secureRulesMode)
        {
            return SettingsStore.Set(Settings.SecureRulesMode, secureRulesMode);
        }

        public bool GetSecureProfile()
        {
            return SettingsStore.Get<bool>(Settings.SecureProfile);
        }

        public bool SetSecureProfile(bool value)
        {
            return SettingsStore.Set(Settings.SecureProfile, value);
        }

        public Location GetLocation()
        {
            return SettingsStore.Get<Location>(Settings.Location);
        }

        public bool SetLocation(Location location)
        {
            return SettingsStore.Set(Settings.Location, location);
        }

        public RuleDirection GetDirection()
        {
            return SettingsStore.Get<RuleDirection>(Settings.Direction);
        }

        public bool SetDirection(RuleDirection direction)
        {
            return SettingsStore.Set(Settings.Direction, direction);
        }

        public bool GetAutoUpdate()
        {
            return SettingsStore.Get<bool>(Settings.AutoUpdate);
        }

        public bool SetAutoUpdate(bool value)
        {
            return SettingsStore.Set(Settings.AutoUpdate, value);
        }

        public ProxyData GetProxyConfig()
        {
            return new ProxyData
            {
                InUse = SettingsStore.Get<bool>(Settings.ProxyEnabled),
                Address = SettingsStore.Get<string>(Settings.ProxyAddress),
                Username = SettingsStore.Get<string>(Settings.ProxyUsername),
                Password = EncryptionService.Decrypt(SettingsStore.Get<string>(Settings.ProxyPassword))
            };
        }

        public bool SetProxyConfig(ProxyData proxyConfig)
        {
            // Only the result of the password Set is returned; the results of these three earlier
            // Sets are not reported.
            SettingsStore.Set(Settings.ProxyEnabled, proxyConfig.InUse);
            SettingsStore.Set(Settings.ProxyAddress, proxyConfig.Address);
            SettingsStore.Set(Settings.ProxyUsername, proxyConfig.Username);
            // Encrypt turns a blank password into "", so a blank password is stored as empty.
            return SettingsStore.Set(Settings.ProxyPassword, EncryptionService.Encrypt(proxyConfig.Password));
        }

        public bool GetLockMode()
        {
            // Lock mode is on exactly when a non-empty password hash is stored.
            return !string.IsNullOrEmpty(SettingsStore.Get<string>(Settings.LockPassword));
        }

        public bool SetLockMode(string password, bool value)
        {
            // The same hash serves both branches: it is stored when locking and compared when
            // unlocking.
            string hash = SecureStringService.HashSecureString(SecureStringService.StringToSecureString(password));

            if (value)
            {
                // Locking overwrites any stored hash without checking the old password.
                return SettingsStore.Set(Settings.LockPassword, hash);
            }

            // The && short-circuits, so on a wrong password nothing is written, false is returned
            // and the lock stays. A match stores null, which turns GetLockMode false.
            return SettingsStore.Get<string>(Settings.LockPassword) == hash && SettingsStore.Set(Settings.LockPassword, null);
        }

        public bool ExportUserSettings(List<SettingsData> settings, string filePath)
        {
            var document = new XmlDocument();
            XmlNode root = document.AppendChild(document.CreateElement("Settings"));

            // The given settings come first, followed by the Global ones read from
            // UserSettingsService. Each becomes <Setting Name Value Type Scope/> under one
            // <Settings> root, so two settings give a root with two children.
            foreach (SettingsData setting in settings.Concat(new UserSettingsService().GetSettings(SettingsScope.Global)))
            {
                XmlElement element = document.CreateElement("Setting");
                element.SetAttribute("Name", setting.Name);
                element.SetAttribute("Value", setting.Value);
                element.SetAttribute("Type", setting.Type);
                element.SetAttribute("Scope", setting.Scope.ToString());
                root.AppendChild(element);
            }

            // Save overwrites any existing file. Failures surface as exceptions, not as false.
            document.Save(filePath);
            return true;
        }

        public bool ImportUserSettings(List<SettingsData> settings)
        {
            var service = new UserSettingsService();
            bool written = true;

            // User settings are written first, then Global ones. A setting with any other scope is
            // not written.
            foreach (SettingsScope scope in new[] { SettingsScope.User, SettingsScope.Global })
            {
                // &= lets the second scope still be written after the first fails, but the result
                // stays false.
                written &= service.WriteSettings(settings.Where(s => s.Scope == scope).ToList(), scope);
            }

            return written;
        }

        public bool ResetUserSettings()
        {
            var service = new UserSettingsService();
            // Global settings are cleared only if clearing the User ones succeeds.
            return service.ClearSettings(SettingsScope.User) && service.ClearSettings(SettingsScope.Global);
        }

        public bool GetShellIntegration(ShellData shellData)
        {
            // True only when both verb keys exist under HKEY_CLASSES_ROOT\exefile\shell.
            return new[] { AllowVerb, BlockVerb }.All(verb =>
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey($@"{ShellKey}\{verb}"))
                {
                    return key != null;
                }
            });
        }

        public bool SetShellIntegration(ShellData shellData)
        {
            // CreateSubKey opens the shell key, creating it if absent, even when the verbs are
            // being removed.
            using (RegistryKey shell = Registry.ClassesRoot.CreateSubKey(ShellKey))
            {
                foreach (var verb in new[] { new { Name = AllowVerb, Caption = shellData.AllowText, Action = "allow" }, new { Name = BlockVerb, Caption = shellData.BlockText, Action = "block" } })
                {
                    if (!shellData.State)
                    {
                        // Passing false means a verb key that is already gone throws nothing.
                        shell.DeleteSubKeyTree(verb.Name, false);
                        continue;
                    }

                    using (RegistryKey key = shell.CreateSubKey(verb.Name))
                    using (RegistryKey command = key.CreateSubKey("command"))
                    {
                        // The key's default value is the caption the shell shows for the verb.
                        key.SetValue("", verb.Caption);
                        // For example, with Path C:\W\wfc.exe the block verb runs "C:\W\wfc.exe"
                        // -block "%1". The shell replaces %1 with the clicked program's path.
                        command.SetValue("", $"\"{shellData.Path}\" -{verb.Action} \"%1\"");
                    }
                }
            }

            return true;
        }

        public bool GetStartWithWindows(string path)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RunKey))
            {
                // A missing key or value yields null, which matches no non-null path. Case is
                // ignored, so C:\X.EXE matches c:\x.exe.
                return string.Equals(key?.GetValue(RunValue) as string, path, StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool SetStartWithWindows(string path, bool value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RunKey))
            {
                if (value)
                {
                    key.SetValue(RunValue, path);
                }
                else
                {
                    // Passing false means disabling when no value exists throws nothing.
                    key.DeleteValue(RunValue, false);
                }
            }

            return true;
        }

        public string GetMbamLocation()
        {
            // Registry.GetValue gives null when the App Paths entry for mbam.exe is missing, and
            // that becomes an empty string.
            return Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\mbam.exe", "", null) as string ?? string.Empty;
        }

        #endregion
        #region firewall

        public InboundMode GetInboundMode()
        {
            INetFwPolicy2 policy = Firewall.Policy;
            NET_FW_PROFILE_TYPE2_ type = Firewall.CurrentProfileType;

            // Blocking all inbound traffic wins over the default inbound action, which is read
            // only when it is off.
            if (policy.get_BlockAllInboundTraffic(type))
            {
                return InboundMode.BlockAll;
            }

            return policy.get_DefaultInboundAction(type) == NET_FW_ACTION_.NET_FW_ACTION_BLOCK ? InboundMode.Block : InboundMode.Allow;
        }

        public int GetFirewallLocation()
        {
            // A bitmask of the active profile types (domain 1, private 2, public 4). For example,
            // private and public together give 6.
            return Firewall.Policy.CurrentProfileTypes;
        }

        public Profile GetProfile()
        {
            return ProfilesService.GetProfile();
        }

        public bool SetProfile(Profile profile)
        {
            if (!ProfilesService.SetProfile(profile))
            {
                return false;
            }

            // Subscribers, including the caller, are told only when the profile was set.
            Send(c => c.CallbackFirewallSettingsChanged(profile));
            return true;
        }

        public bool RefreshFirewallState()
        {
            Profile profile = ProfilesService.GetProfile();
            // Broadcasts the profile read now, whether or not it changed.
            Send(c => c.CallbackFirewallSettingsChanged(profile));
            return true;
        }

        public bool GetRestoreActive()
        {
            return SettingsStore.Get<bool>(Settings.InstallModeActive);
        }

        public bool SetRestoreActive(bool value)
        {
            lock (temporaryRules)
            {
                // Any pending timeout is cancelled first, so at most one timer is ever armed.
                // Turning install mode off only cancels it and does not apply the restore profile.
                installModeTimer?.Dispose();
                installModeTimer = null;
                SettingsStore.Set(Settings.InstallModeActive, value);

                if (value)
                {
                    // A one-shot timer, since its period is infinite. A timeout of 30 runs
                    // EndInstallMode once, 30 minutes later, on a thread-pool thread; a timeout of
                    // 0 runs it at once.
                    installModeTimer = new Timer(_ => EndInstallMode(), null, TimeSpan.FromMinutes(GetRestoreTimeout()), Timeout.InfiniteTimeSpan);
                }
            }

            return true;
        }

        public Profile GetRestoreProfile()
        {
            return SettingsStore.Get<Profile>(Settings.InstallModeProfile);
        }

        public bool SetRestoreProfile(Profile profile)
        {
            return SettingsStore.Set(Settings.InstallModeProfile, profile);
        }

        public int GetRestoreTimeout()
        {
            return SettingsStore.Get<int>(Settings.InstallModeTimeout);
        }

        public bool SetRestoreTimeout(int value)
        {
            return SettingsStore.Set(Settings.InstallModeTimeout, value);
        }

        /// <summary>
        /// Sets the restore profile once the install mode's timeout has passed, and ends it.
        /// </summary>
        private void EndInstallMode()
        {
            // Goes through SetProfile, so subscribers hear of the change. Install mode is switched
            // off even when setting the profile fails.
            SetProfile(GetRestoreProfile());
            SettingsStore.Set(Settings.InstallModeActive, false);
        }

        public List<RuleData> GetRules()
        {
            return Firewall.GetRules();
        }

        public bool CreateRule(RuleData ruleData)
        {
            Firewall.CreateRule(ruleData);

            lock (temporaryRules)
            {
                // Every rule in the temporary group that is not yet tracked gets the current time.
                // Existing entries keep their original time, so the new rule's expiry starts now.
                foreach (RuleData rule in Firewall.GetRules().Where(r => r.Group == ProfilesService.TemporaryGroup && !temporaryRules.ContainsKey(r.Guid)))
                {
                    temporaryRules[rule.Guid] = DateTime.Now;
                }
            }

            // Firewall.CreateRule returns nothing, so the change is always reported.
            return Updated(true);
        }

        public bool ToggleRule(RuleData ruleData)
        {
            return Updated(Firewall.ToggleRule(ruleData.Guid));
        }

        public bool ModifyRule(RuleData ruleData)
        {
            return Updated(Firewall.ModifyRule(ruleData));
        }

        public bool DeleteRule(RuleData ruleData)
        {
            return Updated(Firewall.DeleteRule(ruleData.Guid));
        }

        public bool RemoveExpiredRules(bool removeAll)
        {
            // For example, with an expiration of 60 and a current time of 14:00, the cutoff is
            // 13:00. A rule tracked since 12:55 is deleted, and one tracked since 13:10 is kept.
            DateTime expired = DateTime.Now.AddMinutes(-GetTemporaryExpiration());

            lock (temporaryRules)
            {
                foreach (RuleData rule in Firewall.GetRules().Where(r => r.Group == ProfilesService.TemporaryGroup))
                {
                    // An untracked temporary rule is deleted only when removeAll is set.
                    if (removeAll || (temporaryRules.TryGetValue(rule.Guid, out DateTime created) && created <= expired))
                    {
                        Firewall.DeleteRule(rule.Guid);
                        temporaryRules.Remove(rule.Guid);
                    }
                }
            }

            // Subscribers are notified even when nothing was deleted.
            return Updated(true);
        }

        public ImportResult ImportPolicy(FileData fileData)
        {
            ImportResult result = Firewall.ImportPolicy(fileData);
            // Any result other than Error is reported to subscribers as a change.
            Updated(result != ImportResult.Error);
            return result;
        }

        public bool ExportCompletePolicy(FileData fileData)
        {
            // Null rules means the whole policy; ExportPartialPolicy passes the chosen list
            // instead.
            return Firewall.ExportPolicy(fileData, null);
        }

        public bool ExportPartialPolicy(FileData fileData, List<RuleData> rules)
        {
            return Firewall.ExportPolicy(fileData, rules);
        }

        public bool RestorePolicy()
        {
            Firewall.Policy.RestoreLocalFirewallDefaults();
            return Updated(true);
        }

        /// <summary>
        /// Tells every subscriber of a change to the rules.
        /// </summary>
        /// <param name="changed">Whether the rules changed.</param>
        /// <returns><paramref name="changed"/>.</returns>
        private bool Updated(bool changed)
        {
            if (changed)
            {
                Send(c => c.CallbackUpdate());
            }

            return changed;
        }

        #endregion
        #region connection log

        public List<RuleData> GetLogConnections(int days, int direction, int eventId)
        {
            cancelled = false;
            // The flag is reset before each read, and ConnectionLog.Read is given a delegate that
            // reads it live. A CancelTask sent before the read starts is therefore lost.
            return ConnectionLog.Read(days, direction, eventId, () => cancelled);
        }

        public void CancelTask()
        {
            cancelled = true;
        }

        public bool ClearSecurityEventLog()
        {
            // EventLog.Clear empties the entire Security log, not only its firewall entries.
            securityLog.Clear();
            return true;
        }

        public Log GetLog()
        {
            return AuditPolicy.GetLog();
        }

        public bool SetLog(Log log)
        {
            return AuditPolicy.SetLog(log);
        }

        /// <summary>
        /// Notifies every subscriber of a blocked outbound connection, unless notifications are
        /// off or the program is excepted.
        /// </summary>
        private void OnEntryWritten(object sender, EntryWrittenEventArgs e)
        {
            // Raised for every Security-log entry. The InstanceId test comes first, so the third
            // replacement string is read only for Blocked entries.
            if (e.Entry.InstanceId != ConnectionLog.Blocked || e.Entry.ReplacementStrings[2] != ConnectionLog.Outbound || GetNotificationLevel() == NotificationLevel.Disabled)
            {
                return;
            }

            RuleData ruleData = ConnectionLog.ToRuleData(e.Entry);

            // A null exception list counts as empty. The program must match an exception as a
            // whole path, ignoring case.
            if (!(GetNotificationExceptions() ?? new List<string>()).Contains(ruleData.Program, StringComparer.OrdinalIgnoreCase))
            {
                Send(c => c.CallbackNotification(ruleData));
            }
        }

        #endregion
    }
}
