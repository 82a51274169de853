/*
 * Defines the operations a client can request from the service over WCF. These cover profile and
 * notification settings, secure-rule options, policy import and export, rule editing and the log.
 * Most settings come as Get/Set pairs, where the setter reports its outcome as a bool. No
 * operation is marked one-way, so every call blocks the caller until the service replies or the
 * channel faults. Arguments and results are serialized, so each side works on its own copy of any
 * object passed.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WindowsFirewallControl.Data;
using WindowsFirewallControl.Enums;

namespace WindowsFirewallControl.Proxy
{
    /// <summary>
    /// SessionMode.Required makes WCF reject bindings that cannot keep a session. CallbackContract
    /// lets the service call IProxyCallback methods on the client over the same channel, which
    /// needs a duplex binding.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IProxyCallback), SessionMode = SessionMode.Required)]
    public interface IProxy
    {
        [OperationContract]
        bool Subscribe(int sessionId);

        [OperationContract]
        void Unsubscribe(int sessionId);

        [OperationContract]
        string GetVersion();

        [OperationContract]
        InboundMode GetInboundMode();

        [OperationContract]
        Profile GetProfile();

        [OperationContract]
        bool SetProfile(Profile profile);

        [OperationContract]
        bool GetRestoreActive();

        [OperationContract]
        bool SetRestoreActive(bool value);

        [OperationContract]
        Profile GetRestoreProfile();

        [OperationContract]
        bool SetRestoreProfile(Profile profile);

        [OperationContract]
        int GetRestoreTimeout();

        [OperationContract]
        bool SetRestoreTimeout(int value);

        [OperationContract]
        NotificationLevel GetNotificationLevel();

        [OperationContract]
        bool SetNotificationLevel(NotificationLevel notificationLevel);

        [OperationContract]
        List<string> GetNotificationExceptions();

        [OperationContract]
        bool SetNotificationExceptions(List<string> exceptions);

        [OperationContract]
        int GetNotificationTimeout();

        [OperationContract]
        bool SetNotificationTimeout(int value);

        [OperationContract]
        int GetTemporaryExpiration();

        [OperationContract]
        bool SetTemporaryExpiration(int value);

        [OperationContract]
        bool GetNotificationTopMost();

        [OperationContract]
        bool SetNotificationTopMost(bool value);

        [OperationContract]
        bool GetNotificationSound();

        [OperationContract]
        bool SetNotificationSound(bool value);

        [OperationContract]
        string GetNotificationSoundFile();

        [OperationContract]
        bool SetNotificationSoundFile(string value);

        [OperationContract]
        NotificationBehavior GetNotificationBehavior();

        /// <summary>
        /// The data contract serializer can send only values that name a member of this enum, so a
        /// value such as 7, which has no name, fails in transit.
        /// </summary>
        [OperationContract]
        bool SetNotificationBehavior(NotificationBehavior notificationBehavior);

        /// <summary>
        /// The ShellData argument reaches the service as a serialized copy, so anything the service
        /// writes into it does not come back to the caller. Only the bool returns.
        /// </summary>
        [OperationContract]
        bool GetShellIntegration(ShellData shellData);

        [OperationContract]
        bool SetShellIntegration(ShellData shellData);

        [OperationContract]
        bool GetStartWithWindows(string path);

        [OperationContract]
        bool SetStartWithWindows(string path, bool value);

        /// <summary>
        /// This export takes both the settings and a target path, while ImportUserSettings takes
        /// only the list.
        /// </summary>
        [OperationContract]
        bool ExportUserSettings(List<SettingsData> settings, string filePath);

        [OperationContract]
        bool ImportUserSettings(List<SettingsData> settings);

        [OperationContract]
        bool ResetUserSettings();

        [OperationContract]
        bool GetSecureBoot();

        [OperationContract]
        bool SetSecureBoot(bool value);

        [OperationContract]
        bool GetSecureRules();

        [OperationContract]
        bool SetSecureRules(bool value);

        [OperationContract]
        List<string> GetSecureGroups();

        [OperationContract]
        bool SetSecureGroups(List<string> groups);

        [OperationContract]
        SecureRulesMode GetSecureRulesMode();

        [OperationContract]
        bool SetSecureRulesMode(SecureRulesMode secureRulesMode);

        [OperationContract]
        bool GetSecureProfile();

        [OperationContract]
        bool SetSecureProfile(bool value);

        [OperationContract]
        Location GetLocation();

        [OperationContract]
        bool SetLocation(Location location);

        [OperationContract]
        RuleDirection GetDirection();

        [OperationContract]
        bool SetDirection(RuleDirection direction);

        /// <summary>
        /// Returns ImportResult rather than bool, so the caller can tell a partial import and a
        /// communication failure apart from a plain error.
        /// </summary>
        [OperationContract]
        ImportResult ImportPolicy(FileData fileData);

        [OperationContract]
        bool ExportCompletePolicy(FileData fileData);

        /// <summary>
        /// Takes an explicit list of rules, unlike ExportCompletePolicy, which takes only the file
        /// paths.
        /// </summary>
        [OperationContract]
        bool ExportPartialPolicy(FileData fileData, List<RuleData> rules);

        [OperationContract]
        bool RestorePolicy();

        [OperationContract]
        bool GetAutoUpdate();

        [OperationContract]
        bool SetAutoUpdate(bool value);

        [OperationContract]
        ProxyData GetProxyConfig();

        [OperationContract]
        bool SetProxyConfig(ProxyData proxyConfig);

        [OperationContract]
        Log GetLog();

        [OperationContract]
        bool SetLog(Log log);

        [OperationContract]
        bool GetLockMode();

        [OperationContract]
        bool SetLockMode(string password, bool value);

        /// <summary>
        /// The four rule operations each send a whole RuleData. The service receives a copy, so
        /// PropertyChanged handlers on the client object see none of the changes the service makes.
        /// </summary>
        [OperationContract]
        bool CreateRule(RuleData ruleData);

        [OperationContract]
        bool ToggleRule(RuleData ruleData);

        [OperationContract]
        bool ModifyRule(RuleData ruleData);

        [OperationContract]
        bool DeleteRule(RuleData ruleData);

        [OperationContract]
        List<RuleData> GetRules();
        
        /// <summary>
        /// Direction is passed here as an int, not as the RuleDirection enum used by GetDirection
        /// and SetDirection.
        /// </summary>
        [OperationContract]
        List<RuleData> GetLogConnections(int days, int direction, int eventId);

        [OperationContract]
        void CancelTask();

        [OperationContract]
        bool ClearSecurityEventLog();

        [OperationContract]
        bool RemoveExpiredRules(bool removeAll);
        
        [OperationContract]
        bool RefreshFirewallState();

        /// <summary>
        /// Returns a plain int, while GetLocation returns the Location enum.
        /// </summary>
        [OperationContract]
        int GetFirewallLocation();

        [OperationContract]
        string GetMbamLocation();
    }
}
